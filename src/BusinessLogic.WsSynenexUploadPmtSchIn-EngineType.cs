/*
 * Sends email and SMS notifications after a record of one of four entity types is created, edited
 * or deleted. Each handler follows the same path: read the client name, look up the mail and SMS
 * addresses for the record's table and EntryID, build and send an HTML table of the record's
 * fields if a mail address came back, then send a short text if an SMS address came back. Nullable
 * fields are listed only when they hold a value, and free text is HTML-encoded before it enters
 * the table. The progress handler also adds links to attachment files found on disk under the
 * site's TempFiles folder for that entry.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

#pragma warning disable IDE1006 // Naming Styles

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region WsSynenexUploadPmtSchIn

        /// <summary>
        /// Runs after a CRUD action on an uploaded payment-schedule line. crudAction decides which
        /// audit row appears (CreatedBy, UpdatedBy or DeletedBy); every other row depends only on
        /// the record's own values. Email and SMS are handled independently, so either, both or
        /// neither may be sent.
        /// </summary>
        public async Task AfterCrudWsSynenexUploadPmtSchIn(WsSynenexUploadPmtSchIn iWsSynenexUploadPmtSchIn, Utils.CrudAction crudAction)
        {
            // The client name feeds both the mail subject, where it is upper-cased, and the SMS
            // text, where it is used as given.
            var companyName = Utils.GetClientName();
            string clientMail = "", clientSMS = "";

            (clientMail, clientSMS) = await Utils.GetEmailSmsAddress(iWsSynenexUploadPmtSchIn._TableName, iWsSynenexUploadPmtSchIn.EntryID, clientMail, clientSMS);
            // The lookup is keyed by the record's table name and EntryID and returns both
            // addresses. The email section runs only when the mail address is not the empty
            // string; otherwise control falls through to the SMS check.
            if (clientMail != "")
            {

                if (crudAction == Utils.CrudAction.Create) { }
;
                if (crudAction == Utils.CrudAction.Create) { }
;
                if (crudAction == Utils.CrudAction.Create) { }
;

                // The body is built by plain string concatenation into a bordered two-column
                // table. Each row holds one field, with its label on the left and its value on the
                // right.
                var body = "<table border=1>";

                body = body + "<tr><td colspan=2 >" + iWsSynenexUploadPmtSchIn._TableName + " Previous details: </td></tr>";

                // Text and key values pass through HttpUtility.HtmlEncode, so characters such as <
                // or & in stored data show as text instead of changing the table markup.
                body = body + "<tr><td>EntryID: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.EntryID) + "</td></tr>";

                // At most one of these three audit rows is added for a given crudAction; any other
                // action value adds none of them.
                if (crudAction == Utils.CrudAction.Create) body = body + "<tr><td>CreatedBy: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.CreatedBy) + "</td></tr>";

                if (crudAction == Utils.CrudAction.Edit) body = body + "<tr><td>UpdatedBy: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.UpdatedBy) + "</td></tr>";

                if (crudAction == Utils.CrudAction.Delete) body = body + "<tr><td>DeletedBy: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.UpdatedBy) + "</td></tr>";

                body = body + "<tr><td>WsSynenexUploadPmtSchHdrFK: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.WsSynenexUploadPmtSchHdrFK) + "</td></tr>";

                body = body + "<tr><td>Beneficiary: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.Beneficiary) + "</td></tr>";

                // Amount is formatted with N0, which adds group separators and no decimal places
                // under the current culture. For example, 1234567 prints as 1,234,567 where the
                // culture groups with commas. Numeric output is not HTML-encoded.
                body = body + "<tr><td>Amount: </td><td>" + iWsSynenexUploadPmtSchIn.Amount.ToString("N0") + "</td></tr>";

                body = body + "<tr><td>AccountNumber: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.AccountNumber) + "</td></tr>";

                body = body + "<tr><td>SortCode: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.SortCode) + "</td></tr>";

                body = body + "<tr><td>Narration: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.Narration) + "</td></tr>";

                // Nullable fields are tested first, and a null value leaves out the whole row
                // rather than printing an empty cell.
                if (iWsSynenexUploadPmtSchIn.Status != null) body = body + "<tr><td>Status: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.Status) + "</td></tr>";

                if (iWsSynenexUploadPmtSchIn.ErrorReason != null) body = body + "<tr><td>ErrorReason: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.ErrorReason) + "</td></tr>";

                body = body + "<tr><td>TransactionId: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.TransactionId) + "</td></tr>";

                body = body + "<tr><td>Beneficiary: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.BeneficiaryFK) + "</td></tr>";

                if (iWsSynenexUploadPmtSchIn.SysRef != null) body = body + "<tr><td>SysRef: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.SysRef) + "</td></tr>";

                // Nullable numeric keys are unwrapped with .Value only after the null test, which
                // keeps .Value from throwing when the key is missing.
                if (iWsSynenexUploadPmtSchIn.PayHistoryFK != null) body = body + "<tr><td>PayHistoryFK: </td><td>" + iWsSynenexUploadPmtSchIn.PayHistoryFK.Value.ToString("N0") + "</td></tr>";

                if (iWsSynenexUploadPmtSchIn.EmployeeNetPayFK != null) body = body + "<tr><td>EmployeeNetPayFK: </td><td>" + iWsSynenexUploadPmtSchIn.EmployeeNetPayFK.Value.ToString("N0") + "</td></tr>";

                if (iWsSynenexUploadPmtSchIn.SelectionRowsFK != null) body = body + "<tr><td>SelectionRowsFK: </td><td>" + iWsSynenexUploadPmtSchIn.SelectionRowsFK.Value.ToString("N0") + "</td></tr>";

                if (iWsSynenexUploadPmtSchIn.IcePaymentFK != null) body = body + "<tr><td>IcePaymentFK: </td><td>" + iWsSynenexUploadPmtSchIn.IcePaymentFK.Value.ToString("N0") + "</td></tr>";

                if (iWsSynenexUploadPmtSchIn.Allatia != null) body = body + "<tr><td>Allatia: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.Allatia) + "</td></tr>";

                // The timestamp uses a 12-hour clock with the tt AM/PM designator after the day,
                // abbreviated month and year. A time of 14:07:09 therefore prints as 02:07:09 PM.
                if (iWsSynenexUploadPmtSchIn.SynenexPostedDate != null) body = body + "<tr><td>SynenexPostedDate: </td><td>" + iWsSynenexUploadPmtSchIn.SynenexPostedDate.Value.ToString("dd MMM yyyy hh:mm:ss tt") + "</td></tr>";

                if (iWsSynenexUploadPmtSchIn.ObjectsFK != null) body = body + "<tr><td>ObjectsFK: </td><td>" + iWsSynenexUploadPmtSchIn.ObjectsFK.Value.ToString("N0") + "</td></tr>";

                if (iWsSynenexUploadPmtSchIn.Eid != null) body = body + "<tr><td>Eid: </td><td>" + iWsSynenexUploadPmtSchIn.Eid.Value.ToString("N0") + "</td></tr>";

                if (iWsSynenexUploadPmtSchIn.AdditionalStatus != null) body = body + "<tr><td>AdditionalStatus: </td><td>" + HttpUtility.HtmlEncode(iWsSynenexUploadPmtSchIn.AdditionalStatus) + "</td></tr>";

                // The sender passed to SendMail is the address returned by the lookup.
                var fromMail = clientMail;

                // This value is fetched only when an email will actually go out, and it is passed
                // as the second argument of SendMail.
                var fromMailPwd = await CommonBusinessLogic.GetUserEmail();

                // The two empty strings fill the positions between that value and the body. The
                // subject ends with the entity name, so messages from different handlers can be
                // told apart.
                await Utils.SendMail(fromMail, fromMailPwd, "", "", body, "NOTIFICATION FROM " + companyName.ToUpper() + " - WsSynenexUploadPmtSchIn");

                // The locals are cleared after sending; nothing later in the method reads them.
                fromMail = null; fromMailPwd = null; body = null;
            }

            // This check is separate from the mail address check, so an SMS still goes out when no
            // mail address was found.
            if (clientSMS != "")
            {
                // The message text is fixed apart from the client name and includes no record
                // fields.
                await Utils.SendSMS(clientSMS, "Kindly note that an NT Payment Schedule line has been uploaded into the " + companyName + " treasury.", "", "ZENREMEX ERP", "", "");
            }

        }

        #endregion

        #region StaffIssueAssignment

        /// <summary>
        /// Applies the same notification flow to an assignment record, with the assignment's keys,
        /// dates and completion fields in the table.
        /// </summary>
        public async Task AfterCrudStaffIssueAssignment(StaffIssueAssignment iStaffIssueAssignment, Utils.CrudAction crudAction, string rmdStr = null, bool sendReminder = false)
        {
            var companyName = Utils.GetClientName();
            string clientMail = "", clientSMS = "";

            (clientMail, clientSMS) = await Utils.GetEmailSmsAddress(iStaffIssueAssignment._TableName, iStaffIssueAssignment.EntryID, clientMail, clientSMS);
            if (clientMail != "")
            {

                if (crudAction == Utils.CrudAction.Create) { }
;
                if (crudAction == Utils.CrudAction.Create) { }
;
                if (crudAction == Utils.CrudAction.Create) { }
;

                var body = "<table border=1>";

                body = body + "<tr><td colspan=2 >" + iStaffIssueAssignment._TableName + " Previous details: </td></tr>";

                body = body + "<tr><td>EntryID: </td><td>" + HttpUtility.HtmlEncode(iStaffIssueAssignment.EntryID) + "</td></tr>";

                if (crudAction == Utils.CrudAction.Create) body = body + "<tr><td>CreatedBy: </td><td>" + HttpUtility.HtmlEncode(iStaffIssueAssignment.CreatedBy) + "</td></tr>";

                if (crudAction == Utils.CrudAction.Edit) body = body + "<tr><td>UpdatedBy: </td><td>" + HttpUtility.HtmlEncode(iStaffIssueAssignment.UpdatedBy) + "</td></tr>";

                if (crudAction == Utils.CrudAction.Delete) body = body + "<tr><td>DeletedBy: </td><td>" + HttpUtility.HtmlEncode(iStaffIssueAssignment.UpdatedBy) + "</td></tr>";

                body = body + "<tr><td>StaffReportIssuesFK: </td><td>" + HttpUtility.HtmlEncode(iStaffIssueAssignment.StaffReportIssuesFK) + "</td></tr>";

                body = body + "<tr><td>AssignedPersonFK: </td><td>" + HttpUtility.HtmlEncode(iStaffIssueAssignment.AssignedPersonFK) + "</td></tr>";

                // AssignedTaskFK is optional and is printed with N0 grouping when present, while
                // the two keys above are always listed.
                if (iStaffIssueAssignment.AssignedTaskFK != null) body = body + "<tr><td>AssignedTaskFK: </td><td>" + iStaffIssueAssignment.AssignedTaskFK.Value.ToString("N0") + "</td></tr>";

                // DateAssigned is not nullable, so it is formatted directly and always appears.
                body = body + "<tr><td>DateAssigned: </td><td>" + iStaffIssueAssignment.DateAssigned.ToString("dd MMM yyyy hh:mm:ss tt") + "</td></tr>";

                // DateLeft uses the date-only pattern dd-MMM-yyyy: day, abbreviated month name and
                // four-digit year joined by hyphens, with no time part, unlike the other date rows
                // here.
                if (iStaffIssueAssignment.DateLeft != null) body = body + "<tr><td>DateLeft: </td><td>" + iStaffIssueAssignment.DateLeft.Value.ToString("dd-MMM-yyyy") + "</td></tr>";

                if (iStaffIssueAssignment.TargetCompletionDate != null) body = body + "<tr><td>TargetCompletionDate: </td><td>" + iStaffIssueAssignment.TargetCompletionDate.Value.ToString("dd MMM yyyy hh:mm:ss tt") + "</td></tr>";

                if (iStaffIssueAssignment.ActualCompletionDate != null) body = body + "<tr><td>ActualCompletionDate: </td><td>" + iStaffIssueAssignment.ActualCompletionDate.Value.ToString("dd MMM yyyy hh:mm:ss tt") + "</td></tr>";

                if (iStaffIssueAssignment.SysRef != null) body = body + "<tr><td>SysRef: </td><td>" + HttpUtility.HtmlEncode(iStaffIssueAssignment.SysRef) + "</td></tr>";

                var fromMail = clientMail;

                var fromMailPwd = await CommonBusinessLogic.GetUserEmail();

                // The subject suffix identifies the assignment handler.
                await Utils.SendMail(fromMail, fromMailPwd, "", "", body, "NOTIFICATION FROM " + companyName.ToUpper() + " - StaffIssueAssignment");

                fromMail = null; fromMailPwd = null; body = null;
            }

            if (clientSMS != "")
            {
                // The SMS text carries only the client name and no record fields.
                await Utils.SendSMS(clientSMS, "Assignment to " + companyName + " treasury.", "", "ZENREMEX ERP", "", "");
            }

        }

        #endregion

        #region StaffIssueProgress

        /// <summary>
        /// Applies the same flow to a progress entry, with an extra step that appends links to
        /// attachment files stored on disk for this entry.
        /// </summary>
        public async Task AfterCrudStaffIssueProgress(StaffIssueProgress iStaffIssueProgress, Utils.CrudAction crudAction, string rmdStr = null, bool sendReminder = false)
        {
            var companyName = Utils.GetClientName();
            string clientMail = "", clientSMS = "";

            (clientMail, clientSMS) = await Utils.GetEmailSmsAddress(iStaffIssueProgress._TableName, iStaffIssueProgress.EntryID, clientMail, clientSMS);
            if (clientMail != "")
            {

                if (crudAction == Utils.CrudAction.Create) { }
;
                if (crudAction == Utils.CrudAction.Create) { }
;
                if (crudAction == Utils.CrudAction.Create) { }
;
                var body = "<table border=1>";

                body = body + "<tr><td colspan=2 >" + iStaffIssueProgress._TableName + " Previous details: </td></tr>";

                body = body + "<tr><td>EntryID: </td><td>" + HttpUtility.HtmlEncode(iStaffIssueProgress.EntryID) + "</td></tr>";

                if (crudAction == Utils.CrudAction.Create) body = body + "<tr><td>CreatedBy: </td><td>" + HttpUtility.HtmlEncode(iStaffIssueProgress.CreatedBy) + "</td></tr>";

                if (crudAction == Utils.CrudAction.Edit) body = body + "<tr><td>UpdatedBy: </td><td>" + HttpUtility.HtmlEncode(iStaffIssueProgress.UpdatedBy) + "</td></tr>";

                if (crudAction == Utils.CrudAction.Delete) body = body + "<tr><td>DeletedBy: </td><td>" + HttpUtility.HtmlEncode(iStaffIssueProgress.UpdatedBy) + "</td></tr>";

                body = body + "<tr><td>StaffIssueAssignmentFK: </td><td>" + HttpUtility.HtmlEncode(iStaffIssueProgress.StaffIssueAssignmentFK) + "</td></tr>";

                // ActionCount, DaysUsed and HoursUsed are each optional and print as grouped whole
                // numbers, because N0 shows no fractional digits.
                if (iStaffIssueProgress.ActionCount != null) body = body + "<tr><td>ActionCount: </td><td>" + iStaffIssueProgress.ActionCount.Value.ToString("N0") + "</td></tr>";

                body = body + "<tr><td>ActionTaken: </td><td>" + HttpUtility.HtmlEncode(iStaffIssueProgress.ActionTaken) + "</td></tr>";

                if (iStaffIssueProgress.DateActionCompleted != null) body = body + "<tr><td>DateActionCompleted: </td><td>" + iStaffIssueProgress.DateActionCompleted.Value.ToString("dd MMM yyyy hh:mm:ss tt") + "</td></tr>";

                if (iStaffIssueProgress.DaysUsed != null) body = body + "<tr><td>DaysUsed: </td><td>" + iStaffIssueProgress.DaysUsed.Value.ToString("N0") + "</td></tr>";

                if (iStaffIssueProgress.HoursUsed != null) body = body + "<tr><td>HoursUsed: </td><td>" + iStaffIssueProgress.HoursUsed.Value.ToString("N0") + "</td></tr>";

                if (iStaffIssueProgress.NextActionDate != null) body = body + "<tr><td>NextActionDate: </td><td>" + iStaffIssueProgress.NextActionDate.Value.ToString("dd MMM yyyy hh:mm:ss tt") + "</td></tr>";

                if (iStaffIssueProgress.SysRef != null) body = body + "<tr><td>SysRef: </td><td>" + HttpUtility.HtmlEncode(iStaffIssueProgress.SysRef) + "</td></tr>";

                // Attachment records are loaded through the entry's related-records call, with the
                // context name passed as a string. This first load only decides whether the
                // attachment section is considered.
                var attachments = await iStaffIssueProgress.StaffIssueProgressAttachmentStaffIssueProgressFKs("ErpWebCompContext");

                if (attachments.Any())
                {
                    // The list is released here; the loop below calls the same method again to get
                    // the records it iterates.
                    attachments = null;

                    // Files are looked for in a folder under the site's TempFiles root, named by
                    // the client and then the EntryID, and mapped to a physical server path.
                    var savedTempFilesPath = HttpContext.Current.Server.MapPath("/TempFiles/" + companyName + "/" + iStaffIssueProgress.EntryID);

                    // If the folder is missing, no ATTACHMENTS row is added even when attachment
                    // records exist.
                    if (System.IO.Directory.Exists(savedTempFilesPath))
                    {
                        body = body + "<tr><td>ATTACHMENTS </td><td>";

                        // Both values come from the current HTTP request, so this step needs
                        // HttpContext.Current and a live request.
                        var serverPath = HttpContext.Current.Server.MapPath("/TempFiles");
                        // serverUrl is the request's scheme and authority followed by /TempFiles,
                        // the public counterpart of serverPath.
                        var serverUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/TempFiles";
                        // This turns the physical folder path into a web address. The /TempFiles
                        // physical root is replaced with the site's scheme, host and /TempFiles path, and Windows
                        // backslashes become forward slashes so the result can be used as a URL
                        // path.
                        var webPath = savedTempFilesPath.Replace(serverPath, serverUrl).Replace(@"\", "/");

                        // Each attachment record becomes one link line inside the same table cell.
                        foreach (var attachment in await iStaffIssueProgress.StaffIssueProgressAttachmentStaffIssueProgressFKs("ErpWebCompContext"))
                        {
                            // A null record, or one whose Filename has no matching file in the
                            // folder, is skipped. The cell can therefore end up with fewer links
                            // than records, or none at all.
                            if (attachment == null || !System.IO.File.Exists(System.IO.Path.Combine(savedTempFilesPath, attachment.Filename)))
                                continue;

                            // The filename is URL-encoded and its plus signs are turned into %20,
                            // because UrlEncode writes spaces as +. For example, my file.pdf
                            // becomes my+file.pdf and then my%20file.pdf.
                            var attachmentUrl = webPath + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+","%20");

                            // The URL is attribute-encoded inside href and HTML-encoded as the
                            // visible link text, and each link is followed by a line break.
                            body = body + "<a href=\"" + HttpUtility.HtmlAttributeEncode(attachmentUrl) + "\">" + HttpUtility.HtmlEncode(attachmentUrl) + "</a>" + "<br />";

                            attachmentUrl = null;
                        }

                        // These values are cleared once the loop finishes; none of them are used
                        // afterwards.
                        serverPath = null; serverUrl = null; webPath = null;

                        savedTempFilesPath = null;
                    }
                }

                var fromMail = clientMail;

                var fromMailPwd = await CommonBusinessLogic.GetUserEmail();

                // The subject suffix identifies the progress handler.
                await Utils.SendMail(fromMail, fromMailPwd, "", "", body, "NOTIFICATION FROM " + companyName.ToUpper() + " - StaffIssueProgress");

                fromMail = null; fromMailPwd = null; body = null;
            }

            if (clientSMS != "")
            {
                // As with the other handlers, the SMS includes the client name but no record
                // fields.
                await Utils.SendSMS(clientSMS, "Assignment Progress from " + companyName + " treasury.", "", "ZENREMEX ERP", "", "");
            }

        }

        #endregion

        #region EngineType

        /// <summary>
        /// Applies the same flow to an engine type, whose table carries only the audit row and the
        /// engine name.
        /// </summary>
        public async Task AfterCrudEngineType(EngineType iEngineType, Utils.CrudAction crudAction, string rmdStr = null, bool sendReminder = false)
        {
            var companyName = Utils.GetClientName();
            string clientMail = "", clientSMS = "";

            (clientMail, clientSMS) = await Utils.GetEmailSmsAddress(iEngineType._TableName, iEngineType.EntryID, clientMail, clientSMS);
            if (clientMail != "")
            {

                if (crudAction == Utils.CrudAction.Create) { }
;
                if (crudAction == Utils.CrudAction.Create) { }
;
                if (crudAction == Utils.CrudAction.Create) { }
;

                var body = "<table border=1>";

                body = body + "<tr><td colspan=2 >" + iEngineType._TableName + " Previous details: </td></tr>";

                body = body + "<tr><td>EntryID: </td><td>" + HttpUtility.HtmlEncode(iEngineType.EntryID) + "</td></tr>";

                if (crudAction == Utils.CrudAction.Create) body = body + "<tr><td>CreatedBy: </td><td>" + HttpUtility.HtmlEncode(iEngineType.CreatedBy) + "</td></tr>";

                if (crudAction == Utils.CrudAction.Edit) body = body + "<tr><td>UpdatedBy: </td><td>" + HttpUtility.HtmlEncode(iEngineType.UpdatedBy) + "</td></tr>";

                if (crudAction == Utils.CrudAction.Delete) body = body + "<tr><td>DeletedBy: </td><td>" + HttpUtility.HtmlEncode(iEngineType.UpdatedBy) + "</td></tr>";

                // EngineName is the only data field listed after the audit row.
                body = body + "<tr><td>EngineName: </td><td>" + HttpUtility.HtmlEncode(iEngineType.EngineName) + "</td></tr>";

                var fromMail = clientMail;

                var fromMailPwd = await CommonBusinessLogic.GetUserEmail();

                // Unlike the other handlers, the subject here is only the upper-cased client name,
                // with no entity suffix.
                await Utils.SendMail(fromMail, fromMailPwd, "", "", body, "NOTIFICATION FROM " + companyName.ToUpper());

                fromMail = null; fromMailPwd = null; body = null;
            }

            if (clientSMS != "")
            {
                // The SMS body is a fixed label and includes neither the client name nor any
                // record field.
                await Utils.SendSMS(clientSMS, "ZENREMEX ERP", "", "ZENREMEX ERP", "", "");
            }

        }

        #endregion

    }
}
