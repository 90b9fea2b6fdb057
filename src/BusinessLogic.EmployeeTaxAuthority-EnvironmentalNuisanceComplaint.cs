/*
 * Sends e-mail and SMS notices when an employee tax authority, employee termination, employee
 * vehicle assignment or environmental nuisance complaint record is created, edited or deleted. All
 * four static methods follow the same path: they look up the recipients for the record's table and
 * key, build a message body by concatenating text fragments with the record's fields, send it with
 * Utils.SendMail, and then send a short SMS with Utils.SendSMS. The e-mail and SMS channels are
 * gated separately, so either, both or neither may be sent. The vehicle and complaint methods also
 * list links to attachment files, which needs an active HttpContext to map folders and read the
 * request URL.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the notice for an EmployeeTaxAuthority record; its EmployeeEmployeeFK
        /// navigation property must be loaded, because the employee's name parts are read from it
        /// without a null check.
        /// </summary>
        public async static Task NotifyDepartmentOfTax(EmployeeTaxAuthority employeeTaxAuthority, Utils.CrudAction action, string warningInfo, bool errorNotification)
        {
            var siteTitle = Utils.GetClientName();
            // Both addresses start empty and are replaced by the tuple from GetEmailSmsAddress,
            // looked up by the record's table name and EntryID; an empty string for either one
            // means that channel is skipped.
            var emailaddress = "";
            var smsAddress = "";
            (emailaddress, smsAddress) = await Utils.GetEmailSmsAddress(employeeTaxAuthority._TableName, employeeTaxAuthority.EntryID, emailaddress, smsAddress);

            // The whole e-mail body is built only when there is an e-mail recipient, so no body
            // work is done for SMS-only setups.
            if (emailaddress != "")
            {
                // The body is one string built by appending fragments, each field ending with the
                // same closing fragment that the later lines also use.
                var body = global::A.OTWB.B(3597629);
                body += global::A.OTWB.B(2951020) + employeeTaxAuthority.EntryID.ToString() + global::A.OTWB.B(1490130);
                // The action picks the user shown: CreatedBy for Create, UpdatedBy for both Edit
                // and Delete; any other CrudAction value adds no user line at all.
                if (action == Utils.CrudAction.Create) body += global::A.OTWB.B(2951041) + employeeTaxAuthority.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += global::A.OTWB.B(2951066) + employeeTaxAuthority.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += global::A.OTWB.B(2951089) + employeeTaxAuthority.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                // Free-text name parts go through HtmlEncode, so characters such as < or & in a
                // name are sent as entities rather than markup. The middle name and its trailing
                // separator appear only when MiddleName is non-null, e.g. First "Ann", Middle
                // null, Last "Lee" gives Ann, separator, Lee, with no doubled separator.
                body = body + global::A.OTWB.B(2967043) + employeeTaxAuthority.EmployeeFK.ToString() + global::A.OTWB.B(9524) + HttpUtility.HtmlEncode(employeeTaxAuthority.EmployeeEmployeeFK.FirstName) + global::A.OTWB.B(2154) + ((employeeTaxAuthority.EmployeeEmployeeFK.MiddleName != null) ? HttpUtility.HtmlEncode(employeeTaxAuthority.EmployeeEmployeeFK.MiddleName) + global::A.OTWB.B(2154) : "") + HttpUtility.HtmlEncode(employeeTaxAuthority.EmployeeEmployeeFK.LastName) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(2983949) + employeeTaxAuthority.TaxAuthorityFK.ToString() + global::A.OTWB.B(1490130);

                // Nullable foreign keys and dates are appended only when they have a value, so an
                // unset field leaves no empty line; the tax type key is formatted with its own
                // format string.
                if (employeeTaxAuthority.TaxTypeFK.HasValue)
                    body += global::A.OTWB.B(3111010) + employeeTaxAuthority.TaxTypeFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);

                // Every date in this file is formatted with the same format string, so dates look
                // alike across all four notices.
                if (employeeTaxAuthority.DateStarted.HasValue)
                    body += global::A.OTWB.B(2953706) + employeeTaxAuthority.DateStarted.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (employeeTaxAuthority.DateStopped.HasValue)
                    body += global::A.OTWB.B(2953738) + employeeTaxAuthority.DateStopped.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // Optional text fields are appended only when non-null and are HTML-encoded like
                // the name parts.
                if (employeeTaxAuthority.TaxID != null) body += global::A.OTWB.B(3575933) + HttpUtility.HtmlEncode(employeeTaxAuthority.TaxID) + global::A.OTWB.B(1490130);
                if (employeeTaxAuthority.SysRef != null) body += global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(employeeTaxAuthority.SysRef) + global::A.OTWB.B(1490130);


                var toAddress = emailaddress;
                // The value from CommonBusinessLogic.GetUserEmail is passed as the second argument
                // of SendMail, next to the looked-up recipient.
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is a fixed prefix, the client name in upper case and a suffix
                // specific to this record type. The send is awaited, so if it throws, the SMS
                // below is not sent.
                await Utils.SendMail(toAddress, userEmail, "", "", body, global::A.OTWB.B(1490557) + siteTitle.ToUpper() + global::A.OTWB.B(3597787), true, "");
                toAddress = null;
                userEmail = null;
                body = null;
            }

            // The SMS is sent whether or not an e-mail went out; its text carries only the client
            // name between two fragments, with no record details.
            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, global::A.OTWB.B(3597830) + siteTitle + global::A.OTWB.B(2951288),
                   "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Builds and sends the notice for an EmployeeTerminated record, adding a table of its
        /// post-save processing actions; the employee and termination type navigation properties
        /// must be loaded.
        /// </summary>
        public async static Task NotifyDepartmentOfTerminated(EmployeeTerminated employeeTerminated, Utils.CrudAction action, string warningInfo, bool errorNotification)
        {
            var siteTitle = Utils.GetClientName();
            var emailaddress = "";
            var smsAddress = "";
            (emailaddress, smsAddress) = await Utils.GetEmailSmsAddress(employeeTerminated._TableName, employeeTerminated.EntryID, emailaddress, smsAddress);

            if (emailaddress != "")
            {
                var body = global::A.OTWB.B(3597927);
                body = body + global::A.OTWB.B(2951020) + employeeTerminated.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body += global::A.OTWB.B(2951041) + employeeTerminated.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += global::A.OTWB.B(2951066) + employeeTerminated.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += global::A.OTWB.B(2951089) + employeeTerminated.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                body = body + global::A.OTWB.B(2967043) +employeeTerminated.EmployeeFK.ToString() + global::A.OTWB.B(9524) + HttpUtility.HtmlEncode(employeeTerminated.EmployeeEmployeeFK.FirstName) + global::A.OTWB.B(2154) + ((employeeTerminated.EmployeeEmployeeFK.MiddleName != null) ? HttpUtility.HtmlEncode(employeeTerminated.EmployeeEmployeeFK.MiddleName) + global::A.OTWB.B(2154) : "") + HttpUtility.HtmlEncode(employeeTerminated.EmployeeEmployeeFK.LastName) + global::A.OTWB.B(1490130);
                // DateTerminated is not nullable, so it is always appended, unlike the optional
                // dates in the other methods.
                body += global::A.OTWB.B(3358308) + employeeTerminated.DateTerminated.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // TerminationTypeName is read through the TerminationTypeTerminationTypeFK
                // navigation property and HTML-encoded before it is appended.
                body += global::A.OTWB.B(3598079) + HttpUtility.HtmlEncode(employeeTerminated.TerminationTypeTerminationTypeFK.TerminationTypeName) + global::A.OTWB.B(1490130);
                if (employeeTerminated.Notes != null) body += global::A.OTWB.B(2953118) + HttpUtility.HtmlEncode(employeeTerminated.Notes) + global::A.OTWB.B(1490130);
                if (employeeTerminated.SysRef != null) body += global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(employeeTerminated.SysRef) + global::A.OTWB.B(1490130);
                // An opening fragment is appended here, and a closing fragment after the
                // processing-action table, so the table sits between the two.
                body += global::A.OTWB.B(3153565);

                // The processing actions are fetched with DTO.EmployeeTerminatedProcessingAction,
                // called with a single fragment argument.
                var linqResult = await DTO.EmployeeTerminatedProcessingAction(global::A.OTWB.B(3598116));

                // The projection narrows each action to four named values (table, description,
                // entry ID and response notes) before they are rendered.
                var ProcessingActions = linqResult
                    .Select(s => new { Tablename = s.PostSaveFormOnComplete, Description = s.PostSaveProcessingActionDescription, EntryID = s.EntryID, Response = s.PostSaveProcessingActionNotes });
                linqResult = null;
                // Utils.HtmlTableFromList turns the projected list into text with two further
                // fragment arguments, and the result is appended to the body.
                body += Utils.HtmlTableFromList(ProcessingActions, global::A.OTWB.B(3153796), global::A.OTWB.B(3153895));

                body += global::A.OTWB.B(3154020);

                var toAddress = emailaddress;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // Same send sequence as the tax notice, with a subject suffix specific to
                // terminations.
                await Utils.SendMail(toAddress, userEmail, "", "", body, global::A.OTWB.B(1490557) + siteTitle.ToUpper() + global::A.OTWB.B(3598258), true, "");
                toAddress = null;
                userEmail = null;
                body = null;
                ProcessingActions = null;
            }

            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, global::A.OTWB.B(3598297) + siteTitle + global::A.OTWB.B(2951288),
                   "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Builds and sends the notice for an EmployeeVehicle assignment, with links to any
        /// attachment files found both in the database and on disk.
        /// </summary>
        public async static Task NotifyDepartmentOfVehicleAssignment(EmployeeVehicle employeeVehicle, Utils.CrudAction action, string warningInfo, bool errorNotification)
        {
            var siteTitle = Utils.GetClientName();
            var emailaddress = "";
            var smsAddress = "";
            (emailaddress, smsAddress) = await Utils.GetEmailSmsAddress(employeeVehicle._TableName, employeeVehicle.EntryID, emailaddress, smsAddress);

            if (emailaddress != "")
            {
                var body = global::A.OTWB.B(3598388);
                body = body + global::A.OTWB.B(2951020) + employeeVehicle.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body += global::A.OTWB.B(2951041) + employeeVehicle.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += global::A.OTWB.B(2951066) + employeeVehicle.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += global::A.OTWB.B(2951089) + employeeVehicle.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                // The vehicle appears only as its raw VehicleFK value; no vehicle details are
                // loaded.
                body = body + global::A.OTWB.B(2977671) + employeeVehicle.VehicleFK.ToString() + global::A.OTWB.B(1490130);
                body = body  + global::A.OTWB.B(2967043) + employeeVehicle.EmployeeFK.ToString() + global::A.OTWB.B(9524) + HttpUtility.HtmlEncode(employeeVehicle.EmployeeEmployeeFK.FirstName) + global::A.OTWB.B(2154) + ((employeeVehicle.EmployeeEmployeeFK.MiddleName != null) ? HttpUtility.HtmlEncode(employeeVehicle.EmployeeEmployeeFK.MiddleName) + global::A.OTWB.B(2154) : "") + HttpUtility.HtmlEncode(employeeVehicle.EmployeeEmployeeFK.LastName) + global::A.OTWB.B(1490130);
                // StartDate is always appended, while EndDate is added only when set, so an
                // open-ended assignment has no end line.
                body += global::A.OTWB.B(2956435) + employeeVehicle.StartDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (employeeVehicle.EndDate.HasValue)
                    body += global::A.OTWB.B(2956460) + employeeVehicle.EndDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (employeeVehicle.SysRef != null) body +=global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(employeeVehicle.SysRef) + global::A.OTWB.B(1490130);


                // The attachment records are loaded first just to test whether any exist; with
                // none, no attachment section or heading is added.
                var attachments = await employeeVehicle.EmployeeVehicleAttachmentEmployeeVehicleFKs(global::A.OTWB.B(2954852));
                if (attachments.Any())
                {
                    attachments = null;
                    // The attachment folder is mapped from a fragment, the client name, a
                    // separator and the record's EntryID. HttpContext.Current must be set here, so
                    // this step runs only within a web request.
                    var siteDir = HttpContext.Current.Server.MapPath(global::A.OTWB.B(3598534) + siteTitle + global::A.OTWB.B(9524) + employeeVehicle.EntryID.ToString());
                    // If the folder does not exist, the attachment heading is left out even though
                    // records exist, so the body never shows an empty link section.
                    if (Directory.Exists(siteDir))
                    {
                        body = body + global::A.OTWB.B(2954964);

                        var pathToBaseDir = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        // The link base is built from the current request's scheme and authority,
                        // so links point at the host that served the request which saved the
                        // record.
                        var urlBaseDir = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);

                        // The physical folder becomes a URL by replacing the mapped base-directory
                        // prefix with the request base, then swapping one separator fragment for
                        // another throughout the path.
                        var urlDir = siteDir.Replace(pathToBaseDir, urlBaseDir).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));
                        var files = await employeeVehicle.EmployeeVehicleAttachmentEmployeeVehicleFKs(global::A.OTWB.B(2954852));
                        foreach (var file in files)
                        {
                            // A record is linked only if it is non-null and its file exists in the
                            // folder, so records whose files were removed from disk are silently
                            // left out.
                            if (file != null &&
                                System.IO.File.Exists(System.IO.Path.Combine(siteDir, file.Filename)))
                            {
                                // The file name is URL-encoded and one substring of the encoded
                                // result is then replaced, before the name is joined to the folder
                                // URL.
                                var encodedUrl = urlDir + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(file.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
                                // The same encoded URL is written twice into the link fragment,
                                // once on each side of the middle fragment.
                                body = body + global::A.OTWB.B(2955077) + encodedUrl + global::A.OTWB.B(2955096) + encodedUrl + global::A.OTWB.B(2955101);
                                encodedUrl = null;
                            }
                        }
                        files = null;
                        pathToBaseDir = null;
                        urlBaseDir = null;
                        urlDir = null;
                    }
                    siteDir = null;
                }

               

                var toAddress = emailaddress;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // Same send sequence as the other notices, with a subject suffix for vehicle
                // assignments.
                await Utils.SendMail(toAddress, userEmail, "", "", body, global::A.OTWB.B(1490557) + siteTitle.ToUpper() + global::A.OTWB.B(3598633), true, "");
                toAddress = null;
                userEmail = null;
                body = null;
            }

            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, global::A.OTWB.B(3598666) + siteTitle + global::A.OTWB.B(2951288),
                   "", global::A.OTWB.B(9421), "", "");
            }
        }


        /// <summary>
        /// Builds and sends the notice for an EnvironmentalNuisanceComplaint; unlike the employee
        /// records, it is keyed by EnvironmentalNuisanceComplaintID, which is used for the
        /// recipient lookup, the ID line and the attachment folder.
        /// </summary>
        public async static Task NotifyDepartmentOfEnvironmentalNuisance(EnvironmentalNuisanceComplaint environmentalNuisanceComplaint, Utils.CrudAction action, string warningInfo, bool errorNotification)
        {
            var siteTitle = Utils.GetClientName();
            var emailaddress = "";
            var smsAddress = "";
            (emailaddress, smsAddress) = await Utils.GetEmailSmsAddress(environmentalNuisanceComplaint._TableName, environmentalNuisanceComplaint.EnvironmentalNuisanceComplaintID, emailaddress, smsAddress);

            if (emailaddress != "")
            {
                // The body starts with the record's own table name rather than a fixed fragment.
                var body = environmentalNuisanceComplaint._TableName + global::A.OTWB.B(3346435);
                body += global::A.OTWB.B(2951020) + environmentalNuisanceComplaint.EnvironmentalNuisanceComplaintID.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body += global::A.OTWB.B(2951041) + environmentalNuisanceComplaint.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += global::A.OTWB.B(2951066) + environmentalNuisanceComplaint.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += global::A.OTWB.B(2951089) + environmentalNuisanceComplaint.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                // ENCNN, Location and Consequence are appended without a null check, unlike the
                // optional SysRef below.
                body = body + global::A.OTWB.B(3429846) + HttpUtility.HtmlEncode(environmentalNuisanceComplaint.ENCNN) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3412919) + HttpUtility.HtmlEncode(environmentalNuisanceComplaint.Location) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3196309) + HttpUtility.HtmlEncode(environmentalNuisanceComplaint.Consequence) + global::A.OTWB.B(1490130);
                if (environmentalNuisanceComplaint.LetterDispatch.HasValue)
                    body += global::A.OTWB.B(3429871) + environmentalNuisanceComplaint.LetterDispatch.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (environmentalNuisanceComplaint.ResponseDate.HasValue)
                    body += global::A.OTWB.B(3429896) + environmentalNuisanceComplaint.ResponseDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (environmentalNuisanceComplaint.MeetingDate.HasValue)
                    body += global::A.OTWB.B(3429915) + environmentalNuisanceComplaint.MeetingDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (environmentalNuisanceComplaint.BSDBMeeting.HasValue)
                    body += global::A.OTWB.B(3429938) + environmentalNuisanceComplaint.BSDBMeeting.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // The four flags are written on one line, each mapped to one of two fixed
                // fragments and joined by a separator; e.g. AEC true and the other three false
                // gives the first fragment once followed by the second fragment three times.
                body = body + global::A.OTWB.B(3429973) + (environmentalNuisanceComplaint.AEC ? global::A.OTWB.B(3430003) : global::A.OTWB.B(3430010)) + global::A.OTWB.B(2967032) + (environmentalNuisanceComplaint.COApproved ? global::A.OTWB.B(3430003) : global::A.OTWB.B(3430010)) + global::A.OTWB.B(2967032) + (environmentalNuisanceComplaint.CompTrackingRep ? global::A.OTWB.B(3430003) : global::A.OTWB.B(3430010)) + global::A.OTWB.B(2967032) + (environmentalNuisanceComplaint.NRCommunication ? global::A.OTWB.B(3430003) : global::A.OTWB.B(3430010)) + global::A.OTWB.B(1490130);
                if (environmentalNuisanceComplaint.AuditDate.HasValue)
                    body += global::A.OTWB.B(3430050) + environmentalNuisanceComplaint.AuditDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // The complainant's name, number and e-mail address are always appended and
                // HTML-encoded, since they are free text typed in by users.
                body = body + global::A.OTWB.B(3429862) + HttpUtility.HtmlEncode(environmentalNuisanceComplaint.ComplainantContactName) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3430090) + HttpUtility.HtmlEncode(environmentalNuisanceComplaint.ComplainantContactNo) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3430117) + HttpUtility.HtmlEncode(environmentalNuisanceComplaint.ComplainantEmailAddress) + global::A.OTWB.B(1490130);
                if (environmentalNuisanceComplaint.SysRef != null) body += global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(environmentalNuisanceComplaint.SysRef) + global::A.OTWB.B(1490130);

                // NCADispatchNote is awaited with two fragment arguments, and its result is
                // inserted as-is between a label and the closing fragment, without HTML encoding.
                var ncaDispatchNote = await environmentalNuisanceComplaint.NCADispatchNote(global::A.OTWB.B(3346484), global::A.OTWB.B(3590594));
                body = body + global::A.OTWB.B(3346707) + ncaDispatchNote + global::A.OTWB.B(1490130);

                // The attachment handling repeats the vehicle method's steps: test that records
                // exist, map the folder, build URLs from the request, and link only the files that
                // are present on disk.
                var attachments = await environmentalNuisanceComplaint.EnvironmentalNuisanceComplaintAttachmentEnvironmentalNuisanceComplaintIDs(global::A.OTWB.B(2954852));
                if (attachments.Any())
                {
                    attachments = null;
                    var siteDir = HttpContext.Current.Server.MapPath(global::A.OTWB.B(3598534) + siteTitle + global::A.OTWB.B(9524) + environmentalNuisanceComplaint.EnvironmentalNuisanceComplaintID.ToString());
                    if (Directory.Exists(siteDir))
                    {
                        body = body + global::A.OTWB.B(2954964);

                        var pathToBaseDir = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        var urlBaseDir = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);

                        var urlDir = siteDir.Replace(pathToBaseDir, urlBaseDir).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));
                        var files = await environmentalNuisanceComplaint.EnvironmentalNuisanceComplaintAttachmentEnvironmentalNuisanceComplaintIDs(global::A.OTWB.B(2954852));
                        foreach (var file in files)
                        {
                            if (file != null &&
                                System.IO.File.Exists(System.IO.Path.Combine(siteDir, file.Filename)))
                            {
                                var encodedUrl = urlDir + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(file.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
                                body = body + global::A.OTWB.B(2955077) + encodedUrl + global::A.OTWB.B(2955096) + encodedUrl + global::A.OTWB.B(2955101);
                                encodedUrl = null;
                            }
                        }

                        files = null;
                        pathToBaseDir = null;
                        urlBaseDir = null;
                        urlDir = null;
                    }
                    siteDir = null;
                }

                

                var toAddress = emailaddress;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // Same send sequence as the other notices, with a subject suffix for nuisance
                // complaints.
                await Utils.SendMail(toAddress, userEmail, "", "", body, global::A.OTWB.B(1490557) + siteTitle.ToUpper() + global::A.OTWB.B(3598793), true, "");
                toAddress = null;
                userEmail = null;
                body = null;
            }

            if (smsAddress != "")
            {
                // As in the other methods, the SMS names only the client, so the recipient has to
                // check e-mail or the system for details.
                await Utils.SendSMS(smsAddress, global::A.OTWB.B(3598826) + siteTitle + global::A.OTWB.B(2951288),
                   "", global::A.OTWB.B(9421), "", "");
            }
        }
    }


}
