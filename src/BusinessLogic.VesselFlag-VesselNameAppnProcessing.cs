/*
 * Builds and sends notification emails, and sometimes SMS texts, when a vessel flag record, a
 * vessel name application or a processing step on such an application is created, edited or
 * deleted. Each method first asks Utils.GetEmailSmsAddress for the email and phone tied to the
 * record's table and EntryID. When the returned email is empty, no email is sent. The first two
 * methods build an HTML body from the record's fields, add links to attachment files found on disk
 * under appDocs, and mail it together with the addresses from CommonBusinessLogic.GetUserEmail.
 * The processing method instead loads the parent application and the applicant's profile to word a
 * customer message and an SMS. The attachment links read HttpContext.Current, so these methods
 * need a live web request.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Table VesselFlag
        /// <summary>
        /// Sends the VesselFlag notice. An email goes only when GetEmailSmsAddress returns a
        /// non-empty address, and an SMS goes separately when a phone number comes back. A record
        /// may therefore trigger either, both or neither.
        /// </summary>
        public static async Task VesselFlagSendEmailAsync(VesselFlag target, Utils.CrudAction action, string emailMessage = "", bool useBcc = false)
        {
            //Send Email notifications
            string domainName = Utils.GetClientName();

            // check if there is a need to email this action
            string userEmail = "";
            // Both values start empty and are passed in to GetEmailSmsAddress, whose returned
            // tuple replaces them. An empty result turns off the matching channel.
            string smsPhone = "";

            // get the entry's email
            (userEmail, smsPhone) = await Utils.GetEmailSmsAddress(target._TableName, target.EntryID, userEmail, smsPhone);

            if (userEmail != "")
            {
                if (action == Utils.CrudAction.Create)
                {
                    // do nothing
                }

                if (action == Utils.CrudAction.Create)
                {
                    // do nothing
                }

                if (action == Utils.CrudAction.Create)
                {
                    // do nothing
                }

                var htmlMessage = @"";

                // The opening <u><b> tags are never closed in this method, so every field line
                // below renders bold and underlined.
                htmlMessage += @"<u><b>
                            <br />EntryID: " + target.EntryID.ToString() + @"<br />";

                // At most one of these three lines runs per call. For an action other than Create,
                // Edit or Delete, no user line is written.
                if (action == Utils.CrudAction.Create) htmlMessage += @"CreatedBy: " + target.CreatedBy.ToString() + @"<br />";
                if (action == Utils.CrudAction.Edit) htmlMessage += @"UpdatedBy: " + target.UpdatedBy.ToString() + @"<br />";
                if (action == Utils.CrudAction.Delete) htmlMessage += @"UpdatedBy: " + target.UpdatedBy.ToString() + @"<br />";

                htmlMessage += @"VesselFK: " + target.VesselFK.ToString() + @"<br />";
                htmlMessage += @"FlagFK: " + target.FlagFK.ToString() + @"<br />";
                // Dates print as a four-digit year, then two-digit month and day, separated by
                // slashes. The optional DateStopped appears only when it has a value.
                htmlMessage += @"DateStarted: " + target.DateStarted.ToString("yyyy/MM/dd") + @"<br />";
                if (target.DateStopped != null) htmlMessage += @"DateStopped: " + target.DateStopped.Value.ToString("yyyy/MM/dd") + @"<br />";
                // SysRef is HTML-encoded because it is free text placed inside markup. Numeric
                // keys are written as they are.
                if (target.SysRef != null) htmlMessage += @"SysRef: " + HttpUtility.HtmlEncode(target.SysRef) + @"<br />";

                // The filter string keeps attachment rows not flagged as deleted. Here it only
                // tests whether any exist; the same query runs again in the loop below.
                var fileRecs = await target.VesselFlagAttachmentVesselFlagFKs("IsDeleted = 0");
                if (fileRecs.Any())
                {
                    fileRecs = null; // not required
                    // Files are expected in one folder per client name and EntryID under
                    // /appDocs/VesselFlag, mapped to a physical path. If that folder is missing,
                    // no links are added.
                    var rootPath = HttpContext.Current.Server.MapPath("/appDocs/VesselFlag/" + domainName + "/" + target.EntryID.ToString());

                    if (Directory.Exists(rootPath))
                    {
                        htmlMessage += "<br>Uploaded Attachment(s):";

                        var serverRootPath = HttpContext.Current.Server.MapPath("~");
                        var appUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // The public URL is made by swapping the physical application root for the
                        // request's scheme and host, then turning backslashes into slashes. For
                        // example, a root of C:\site with the folder
                        // C:\site\appDocs\VesselFlag\acme\42 gives a URL ending in
                        // appDocs/VesselFlag/acme/42.
                        var fileUrl = rootPath.Replace(serverRootPath, appUrl).Replace("\\", "/");

                        foreach (var item in await target.VesselFlagAttachmentVesselFlagFKs("IsDeleted = 0"))
                        {
                            // Records whose file is not on disk are skipped, so the list holds
                            // only files that exist in the folder.
                            if (item == null || !System.IO.File.Exists(Path.Combine(rootPath, item.Filename))) { continue; }

                            // UrlEncode writes spaces as plus signs, which a URL path does not
                            // read as spaces, so they are changed to %20. For example, my file.pdf
                            // becomes my%20file.pdf.
                            var href = fileUrl + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                            htmlMessage += @"<br><a href=""" + href + @""" target=""_blank"">" + href + @"</a>";
                        }
                    }
                }

                // attempt to get email to
                var emailTo = userEmail;

                // send email notification.
                var bccEmails = await CommonBusinessLogic.GetUserEmail();
                // Sent as HTML (the true flag) to the entry's address, with the GetUserEmail
                // addresses as the second argument and the client name in upper case in the
                // subject.
                await Utils.SendMail(emailTo, bccEmails, "", "", htmlMessage, "ERP Notification - " + domainName.ToUpper() + @" - Vessel Flag", true, "");
            }

            // The SMS only points the reader to the email. It does not depend on the email branch
            // having run.
            if (smsPhone != "")
            {
                await Utils.SendSMS(smsPhone, @"Vessel Flag has been " + domainName + @". Please check your email.", "", "", "", "");
            }
        }
        #endregion Table VesselFlag

        #region Table VesselNameAppn
        /// <summary>
        /// Follows the same flow as VesselFlagSendEmailAsync for a VesselNameAppn. The body also
        /// lists the three proposed names, the optional BillDetailsFK and a table of processing
        /// actions before the attachment links.
        /// </summary>
        public static async Task VesselNameAppnSendEmailAsync(VesselNameAppn target, Utils.CrudAction action, string emailMessage = "", bool useBcc = false)
        {
            //Send Email notifications
            string domainName = Utils.GetClientName();

            // check if there is a need to email this action
            string userEmail = "";
            string smsPhone = "";

            // get the entry's email
            (userEmail, smsPhone) = await Utils.GetEmailSmsAddress(target._TableName, target.EntryID, userEmail, smsPhone);

            if (userEmail != "")
            {
                if (action == Utils.CrudAction.Create)
                {
                    // do nothing
                }

                if (action == Utils.CrudAction.Create)
                {
                    // do nothing
                }

                if (action == Utils.CrudAction.Create)
                {
                    // do nothing
                }

                var htmlMessage = @"";

                htmlMessage += @"<u><b>
                            <br />EntryID: " + target.EntryID.ToString() + @"<br />";

                if (action == Utils.CrudAction.Create) htmlMessage += @"CreatedBy: " + target.CreatedBy.ToString() + @"<br />";
                if (action == Utils.CrudAction.Edit) htmlMessage += @"UpdatedBy: " + target.UpdatedBy.ToString() + @"<br />";
                if (action == Utils.CrudAction.Delete) htmlMessage += @"UpdatedBy: " + target.UpdatedBy.ToString() + @"<br />";

                htmlMessage += @"VesselFK: " + target.VesselFK.ToString() + @"<br />";
                htmlMessage += @"ApplicantFK: " + target.ApplicantFK.ToString() + @"<br />";
                htmlMessage += @"DateSubmitted: " + target.DateSubmitted.ToString("yyyy/MM/dd") + @"<br />";
                if (target.DateCompleted != null) htmlMessage += @"DateCompleted: " + target.DateCompleted.Value.ToString("yyyy/MM/dd") + @"<br />";
                htmlMessage += @"VesselName1: " + HttpUtility.HtmlEncode(target.VesselName1) + @"<br />";
                htmlMessage += @"VesselName2: " + HttpUtility.HtmlEncode(target.VesselName2) + @"<br />";
                htmlMessage += @"VesselName3: " + HttpUtility.HtmlEncode(target.VesselName3) + @"<br />";
                // BillDetailsFK is printed with the C2 currency format, so its symbol and
                // separators follow the current culture.
                if (target.BillDetailsFK != null) htmlMessage += @"BillDetailsFK: " + target.BillDetailsFK.Value.ToString("C2") + @"<br />";
                if (target.SysRef != null) htmlMessage += @"SysRef: " + HttpUtility.HtmlEncode(target.SysRef) + @"<br />";

                // Closes the bold and underline tags opened at the top, so the history heading and
                // table below do not inherit that styling.
                htmlMessage += @"<br>
                            <br />
                            </b></u>
                            <b>Processing Action History</b><br />";

                // place related data into a list
                var relDataList = await DTO.VesselNameAppnProcessingAction("UniqueNo, CreatedDt, " +
                    "CreatedBy.CreatedBy.UserDetails.FullName as _CreatedBy, " +
                    "Action, Remarks");

                // create an anonymous list
                var drAction = from a in relDataList select new
                {
                    // Projecting to an anonymous type fixes the columns handed to
                    // HtmlTableFromList and their order: Action, Remarks, UniqueNo, CreatedBy.
                    Action = a.Action,
                    Remarks = a.Remarks,
                    UniqueNo = a.UniqueNo,
                    CreatedBy = a._CreatedBy
                };

                // convert the list to HTML Table
                htmlMessage += Utils.HtmlTableFromList(drAction, "lblFormNo", "");

                htmlMessage += "<br>";

                var fileRecs = await target.VesselNameAppnAttachmentVesselNameAppnFKs("IsDeleted = 0");

                if (fileRecs.Any())
                {
                    fileRecs = null; // not required
                    // Uses the same folder-per-client-and-entry layout as the flag notice, under
                    // /appDocs/VesselNameAppn.
                    var rootPath = HttpContext.Current.Server.MapPath("/appDocs/VesselNameAppn/" + domainName + "/" + target.EntryID.ToString());

                    if (Directory.Exists(rootPath))
                    {
                        htmlMessage += "<br>Uploaded Attachment(s):";

                        var serverRootPath = HttpContext.Current.Server.MapPath("~");
                        var appUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var fileUrl = rootPath.Replace(serverRootPath, appUrl).Replace("\\", "/");

                        foreach (var item in await target.VesselNameAppnAttachmentVesselNameAppnFKs("IsDeleted = 0"))
                        {
                            if (item == null || !System.IO.File.Exists(Path.Combine(rootPath, item.Filename))) { continue; }

                            var href = fileUrl + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                            htmlMessage += @"<br><a href=""" + href + @""" target=""_blank"">" + href + @"</a>";
                        }
                    }
                }

                // attempt to get email to
                var emailTo = userEmail;

                // send email notification.
                var bccEmails = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, bccEmails, "", "", htmlMessage, "ERP Notification - " + domainName.ToUpper() + @" - Vessel Name Appn", true, "");
            }

            if (smsPhone != "")
            {
                await Utils.SendSMS(smsPhone, @"Vessel Name Appn has been " + domainName + @". Please check your email.", "", "", "", "");
            }
        }
        #endregion Table VesselNameAppn

        #region Table VesselNameAppnProcessing
        /// <summary>
        /// Notifies the applicant when a processing action is recorded on their application. It
        /// returns without sending anything when the parent VesselNameAppn row is not found. The
        /// SMS is sent only inside the email branch, so an applicant with no email address gets
        /// neither.
        /// </summary>
        public static async Task VesselNameAppnProcessingSendEmailAsync(VesselNameAppnProcessing target, Utils.CrudAction action, string emailMessage = "", bool useBcc = false)
        {
            //Send Email notifications
            string domainName = Utils.GetClientName();

            // customer and officers will get notification.
            string emailMessageCustomer = @"";
            // The customer message invites a login to the client site, while the officer message
            // announces the update. Both carry the same application details.
            string emailMessageOfficer = @"";

            // check if there is a need to email this action
            string userEmail = "";
            string smsPhone = "";

            // get the entry's email
            (userEmail, smsPhone) = await Utils.GetEmailSmsAddress(target._TableName, target.EntryID, userEmail, smsPhone);

            // The parent application is looked up by ParentEntryID. Its row supplies the
            // applicant, the submission date, the first vessel name and the EntryID passed to the
            // SMS.
            var dtParent = await DTO.VesselNameAppn(m => m.EntryID == target.ParentEntryID);
            if (dtParent.Rows.Count == 0) return;
            var drParent = dtParent.Rows[0];

            // The applicant's profile is matched on the parent's _CreatedBy value. Its MobileNo is
            // normalised into the number used for the SMS.
            var dtCustomerMobile = await DTO.MyProfile(m => m.CreatedBy == drParent.Field<string>("_CreatedBy"));
            string mobileRaw = dtCustomerMobile.Rows[0].Field<string>("MobileNo");
            string mobile = Utils.NormalizeMalaysianMobileNo(mobileRaw);

            // The officer number comes from the profile whose EntryID is 1.
            var dtOfficerMobile = await DTO.MyProfile(m => m.EntryID == 1);
            string officerMobileRaw = dtOfficerMobile.Rows[0].Field<string>("MobileNo");
            string officerMobile = Utils.NormalizeMalaysianMobileNo(officerMobileRaw);

            // Text fields are HTML-encoded. The submission date is cast from the parent row and
            // printed day first as dd/MM/yyyy, unlike the year-first format in the other two
            // methods.
            emailMessageCustomer = @"
                            <br />Your Application has been updated. Please login to " +
                                    domainName + @"," +
                                    "<br />Application number: " + HttpUtility.HtmlEncode(target.SysRef) +
                                    "<br />Applicant: " + HttpUtility.HtmlEncode(Convert.ToString(drParent["_CreatedBy"])) +
                                    "<br />Application date: " + ((DateTime)drParent["DateSubmitted"]).ToString("dd/MM/yyyy") +
                                    "<br />Status Action: " + HttpUtility.HtmlEncode(target.Action) +
                                    "<br />Remarks: " +
                                    "<br />" + HttpUtility.HtmlEncode(target.Remarks) +
                                    @"<br />Thank you.
                            ";

            emailMessageOfficer = @"
                            <br />New Application has been updated. " +
                                    "<br />Application number: " + HttpUtility.HtmlEncode(target.SysRef) +
                                    "<br />Applicant: " + HttpUtility.HtmlEncode(Convert.ToString(drParent["_CreatedBy"])) +
                                    "<br />Application date: " + ((DateTime)drParent["DateSubmitted"]).ToString("dd/MM/yyyy") +
                                    "<br />Status Action: " + HttpUtility.HtmlEncode(target.Action) +
                                    "<br />Remarks: " +
                                    "<br />" + HttpUtility.HtmlEncode(target.Remarks) +
                                    @"<br />Thank you.
                            ";

            // On Create, CreatedDt is appended after the closing thank-you in its default string
            // form.
            if (action == Utils.CrudAction.Create)
            {
                // email customer
                emailMessageCustomer += "Submitted on: " + target.CreatedDt;
                emailMessageOfficer += "Submitted on: " + target.CreatedDt;
            }

            {
                // customer
                if (userEmail != "")
                {
                    // The customer message goes to the entry's address, along with the
                    // GetUserEmail addresses, under the same subject as the application notice.
                    await Utils.SendMail(userEmail, await CommonBusinessLogic.GetUserEmail(), "", "", emailMessageCustomer, "ERP Notification - " + domainName.ToUpper() + @" - Vessel Name Appn", true, "");

                    if (mobile != "")
                    {
                        // The SMS names the first proposed vessel name and the applicant, and
                        // passes the parent EntryID as a further argument to SendSMS.
                        await Utils.SendSMS(mobile, @"Vessel Name Appn for your vessel, for " + drParent.Field<string>("VesselName1") + " ( " + drParent["_CreatedBy"] + " ) has been updated. Please check your email.", "", drParent["EntryID"].ToString(), "", "");
                    }
                }
            }
        }
        #endregion Table VesselNameAppnProcessing
    }
}
