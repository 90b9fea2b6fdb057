/*
 * Builds and sends HTML email and SMS notifications for three tax-audit record types: the audit,
 * its complaint notes and its details. Each method follows the same path. It looks up the
 * recipient email and SMS addresses for the record's table and entry ID, builds the HTML body as a
 * two-column label/value table, and sends mail with a fixed alert subject. Where the record has
 * attachments, it also lists links to the files stored under the client's upload folder. The SMS
 * step runs on its own after the email step, so a record with only an SMS address still gets a
 * text.
 */
using System.Linq;
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{
    using JObject = System.Collections.IDictionary;
    using JArray = System.Collections.IList;

    public partial class BusinessLogic
    {
        #region Emails/sms

        /// <summary>
        /// Notifies the recipients of a tax audit record. Optional fields add rows only when set,
        /// and the body then adds a table of processing actions and, where files exist on disk, a
        /// list of attachment links.
        /// </summary>
        public async Task EmailTaxAudit(TaxAudit TaxAudit, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string SendRecommendationsTo, bool SendRecommendationsToEmployees)
        {
            // The client name is used three times: in the upload folder path, in the upper-cased
            // subject and at the start of the SMS text.
            string ClientName = Utils.GetClientName();
            string strEmail = "";
            string strSms = "";
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(TaxAudit._TableName, TaxAudit.EntryID, strEmail, strSms);
            // An empty string from the address lookup means there is no email recipient, so the
            // whole HTML body is skipped. The SMS branch below is checked separately.
            if (strEmail != "")
            {
                // The intro sentence names the record's descriptive noun and then closes with a
                // period. Unlike EmailTaxAuditDetail, it adds no created, edited or deleted phrase
                // here.
                string email = "<div style='font-size:12px'>Kindly note that following " + TaxAudit._DescriptiveNoun + "</br>";
                email = email + ".</div>";
                email = email + "</br>";
                email = email + "<table style = 'border-collapse:collapse; font-size:12px'>";
                email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>TaxAudit ID</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAudit.EntryID.ToString() + "</td></tr>";
                // These three checks are independent, so at most one actor row is added. Create
                // shows CreatedBy, while Edit and Delete both show UpdatedBy. A CrudAction value
                // other than these three adds no actor row.
                if (CrudAction == Utils.CrudAction.Create) { email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Created by</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAudit.CreatedBy.ToString() + "</td></tr>"; }
                if (CrudAction == Utils.CrudAction.Edit) { email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Updated by</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAudit.UpdatedBy.ToString() + "</td></tr>"; }
                if (CrudAction == Utils.CrudAction.Delete) { email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Deleted by</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAudit.UpdatedBy.ToString() + "</td></tr>"; }
                email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Tax Authority</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAudit.CustomerTaxAuthorityFK.ToString() + "</td></tr>";
                email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Audit Type</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAudit.AuditTypeFK.ToString() + "</td></tr>";
                // The "n0" format adds group separators and no decimals, so a location key of
                // 12345 shows as "12,345" under a culture that groups with commas.
                if (TaxAudit.AuditLocationFK != null) email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Audit Location</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAudit.AuditLocationFK.Value.ToString("n0") + "</td></tr>";
                email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Period Covered Start</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAudit.PeriodCoveredStart.ToString("dd-MMM-yyyy") + "</td></tr>";
                email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Period Covered End</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAudit.PeriodCoveredEnd.ToString("dd-MMM-yyyy") + "</td></tr>";
                email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Audited By (Employees)</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAudit.AssignedBy.ToString() + "</td></tr>";
                email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Audit Commencement Date</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAudit.ExpectedStartDate.ToString("dd-MMM-yyyy") + "</td></tr>";
                // The nullable dates add a row only when they hold a value. The required dates
                // above are always shown in the "dd-MMM-yyyy" form.
                if (TaxAudit.ExpectedReportDate != null) email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Audit Completion Date</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAudit.ExpectedReportDate.Value.ToString("dd-MMM-yyyy") + "</td></tr>";
                if (TaxAudit.DateAuditStarted != null) email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Date Audit Started</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAudit.DateAuditStarted.Value.ToString("dd-MMM-yyyy") + "</td></tr>";
                if (TaxAudit.DateAuditEnded != null) email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Date Audit Ended</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAudit.DateAuditEnded.Value.ToString("dd-MMM-yyyy") + "</td></tr>";
                if (TaxAudit.DateReportSubmitted != null) email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Date Report Submitted</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAudit.DateReportSubmitted.Value.ToString("dd-MMM-yyyy") + "</td></tr>";
                // Notes are HTML-encoded so characters such as < and & show as text instead of
                // breaking the table markup. SysRef below is handled the same way, but only when
                // it is not null.
                email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Audit Notes/Recommendations</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + HttpUtility.HtmlEncode(TaxAudit.Notes) + "</td></tr>";
                if (TaxAudit.SysRef != null) email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>SysRef</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + HttpUtility.HtmlEncode(TaxAudit.SysRef) + "</td></tr>";
                email = email + "</table>";
                // Keeps four fields of each processing action, in the order that matches the four
                // captions passed to HtmlTableFromList below.
                var ActionTaken = from ProcessingAction in await DTO.TaxAuditProcessingAction()
                                  select new
                                  {
                                      ProcessingAction.OfficerAssigned,
                                      ProcessingAction.OfficerActingEmail,
                                      ProcessingAction.ActionStatus,
                                      ProcessingAction.ActionDetails
                                  };
                // The pipe-separated string supplies four column captions, one for each projected
                // property. If a property is added or removed above, the caption list must change
                // in step.
                email = email + Utils.HtmlTableFromList(ActionTaken, "Audit Processing Actions", "ActionofficerAssigned|Action Officer Email|Action Status|Action Details");
                email = email + "<div style='font-size: 12px; margin-top: 10px;'>";
                // The attachment records are checked first so the file system is only touched when
                // some exist. The same collection is fetched again for the loop below.
                if ((await TaxAudit.TaxAuditAttachmentTaxAuditFKs()).Any())
                {
                    // The upload folder is keyed by entity name, client name and entry ID. For
                    // client C and entry 42, this maps the virtual path
                    // /jsControllerResources/tableuploads/TaxAudit/C/42 to a physical directory.
                    string Directory = HttpContext.Current.Server.MapPath("/jsControllerResources/tableuploads/TaxAudit/" + ClientName + "/" + TaxAudit.EntryID);
                    // If the folder is missing, the attachments heading and all links are left
                    // out, even when attachment records exist.
                    if (System.IO.Directory.Exists(Directory))
                    {
                        email = email + "<u>Audit attachments</u></br>";
                        string ServerMapPath = HttpContext.Current.Server.MapPath("~/");
                        string RootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string Uri = Directory.Replace(ServerMapPath, RootUrl).Replace("\\", "/");
                        foreach (TaxAuditAttachment AT in await TaxAudit.TaxAuditAttachmentTaxAuditFKs())
                        {
                            // Null entries in the attachment collection are skipped so that
                            // AT.Filename is not read on a null.
                            if (AT != null)
                            {
                                // A link is written only for a file that is actually present in
                                // the folder, so records whose files are gone add nothing.
                                if (System.IO.File.Exists(Path.Combine(Directory, AT.Filename)))
                                {
                                    // UrlEncode turns spaces into "+", which is then replaced with
                                    // "%20", so "audit report.pdf" becomes "audit%20report.pdf". A
                                    // literal plus sign in a name is encoded as "%2b" first, so
                                    // the replace does not affect it.
                                    string FileUri = Uri + "/" + HttpUtility.UrlEncode(AT.Filename).Replace("+", "%20");
                                    email = email + "<li><a href='" + FileUri + @"'>" + FileUri + "</a></li>";
                                }
                            }
                        }
                    }
                }

                // With a client name of "abc", the subject reads "ABC ERP TAXAUDIT ASSIGNMENT
                // ALERT". The other two methods use the same subject.
                string EmailSubject = ClientName.ToUpper() + " ERP TAXAUDIT ASSIGNMENT ALERT";

                // The current user's email address from CommonBusinessLogic is passed to SendMail
                // beside the recipient list.
                string AppAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(strEmail, AppAddress, "", "", email, EmailSubject, true, "");
            }
            // The SMS is sent whenever an SMS address was found, whatever happened in the email
            // branch. Its short text points the reader to the email for details.
            if (strSms != "")
            {
                string Message = ClientName + ": A TaxAudit has just been assigned to you. Please check your email for details.";
                await Utils.SendSMS(strSms, Message);
            }
        }

        /// <summary>
        /// Notifies the recipients of a tax audit complaint note. It uses the same lookup, table
        /// layout, attachment links and subject as EmailTaxAudit, but with complaint fields and the
        /// complaint-notes upload folder.
        /// </summary>
        public async Task EmailTaxAuditComplaintNotes(TaxAuditComplaintNotes TaxAuditComplaintNotes, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string SendRecommendationsTo, bool SendRecommendationsToEmployees)
        {
            string ClientName = Utils.GetClientName();
            string strEmail = "";
            string strSms = "";
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(TaxAuditComplaintNotes._TableName, TaxAuditComplaintNotes.EntryID, strEmail, strSms);
            if (strEmail != "")
            {
                string email = "<div style='font-size:12px'>Kindly note that following " + TaxAuditComplaintNotes._DescriptiveNoun + "</br>";
                email = email + ".</div>";
                email = email + "</br>";
                email = email + "<table style = 'border-collapse:collapse; font-size:12px'>";
                email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>TaxAuditComplaintNote ID</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAuditComplaintNotes.EntryID.ToString() + "</td></tr>";
                if (CrudAction == Utils.CrudAction.Create) { email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Created by</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAuditComplaintNotes.CreatedBy.ToString() + "</td></tr>"; }
                if (CrudAction == Utils.CrudAction.Edit) { email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Updated by</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAuditComplaintNotes.UpdatedBy.ToString() + "</td></tr>"; }
                if (CrudAction == Utils.CrudAction.Delete) { email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Deleted by</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAuditComplaintNotes.UpdatedBy.ToString() + "</td></tr>"; }
                // The complaint foreign key is written as its raw value. The title and details
                // that follow are HTML-encoded because they are free text.
                email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Complaint</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAuditComplaintNotes.TaxAuditComplaintsFK.ToString() + "</td></tr>";
                email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Complaint Title</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + HttpUtility.HtmlEncode(TaxAuditComplaintNotes.ComplaintTitle) + "</td></tr>";
                email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Complaint/Issue Details</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + HttpUtility.HtmlEncode(TaxAuditComplaintNotes.ComplaintDetails) + "</td></tr>";
                if (TaxAuditComplaintNotes.SysRef != null) email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>SysRef</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + HttpUtility.HtmlEncode(TaxAuditComplaintNotes.SysRef) + "</td></tr>";
                // Attachment links are added only when attachment records exist, the folder for
                // this entry exists and each named file is on disk.
                if ((await TaxAuditComplaintNotes.TaxAuditComplaintNotesAttachmentTaxAuditComplaintNotesFKs()).Any())
                {
                    // The path has the same shape as the audit's upload path, with
                    // TaxAuditComplaintNotes as the folder name and this note's entry ID as the
                    // last segment.
                    string Directory = HttpContext.Current.Server.MapPath("/jsControllerResources/tableuploads/TaxAuditComplaintNotes/" + ClientName + "/" + TaxAuditComplaintNotes.EntryID);
                    if (System.IO.Directory.Exists(Directory))
                    {
                        email = email + "<u>TaxAuditComplaintNote attachments</u></br>";
                        string ServerMapPath = HttpContext.Current.Server.MapPath("~/");
                        string RootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // The physical folder path is converted into a public URL base in the same
                        // way as in EmailTaxAudit.
                        string Uri = Directory.Replace(ServerMapPath, RootUrl).Replace("\\", "/");
                        foreach (TaxAuditComplaintNotesAttachment AT in await TaxAuditComplaintNotes.TaxAuditComplaintNotesAttachmentTaxAuditComplaintNotesFKs())
                        {
                            if (AT != null)
                            {
                                if (System.IO.File.Exists(Path.Combine(Directory, AT.Filename)))
                                {
                                    // Each file name is URL-encoded, with "+" changed to "%20", so
                                    // names with spaces give working links.
                                    string FileUri = Uri + "/" + HttpUtility.UrlEncode(AT.Filename).Replace("+", "%20");
                                    email = email + "<li><a href='" + FileUri + @"'>" + FileUri + "</a></li>";
                                }
                            }
                        }
                    }
                }
                // The subject text is the same as for audit and detail notifications, so
                // recipients cannot tell the record type from the subject alone.
                string EmailSubject = ClientName.ToUpper() + " ERP TAXAUDIT ASSIGNMENT ALERT";
                string AppAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(strEmail, AppAddress, "", "", email, EmailSubject, true, "");
            }
            if (strSms != "")
            {
                // This SMS names the complaint note as the record type and otherwise has the same
                // text as the audit SMS.
                string Message = ClientName + ": A TaxAuditComplaintNote has just been assigned to you. Please check your email for details.";
                await Utils.SendSMS(strSms, Message);
            }
        }

        /// <summary>
        /// Notifies the recipients of a tax audit detail record. It has no attachment section, but
        /// its intro sentence states the action taken on the record.
        /// </summary>
        public async Task EmailTaxAuditDetail(TaxAuditDetails TaxAuditDetails, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string SendRecommendationsTo, bool SendRecommendationsToEmployees)
        {
            string ClientName = Utils.GetClientName();
            string strEmail = "";
            string strSms = "";
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(TaxAuditDetails._TableName, TaxAuditDetails.EntryID, strEmail, strSms);
            if (strEmail != "")
            {
                string email = "<div style='font-size:12px'>Kindly note that following " + TaxAuditDetails._DescriptiveNoun + "</br>";
                // Only one of these phrases can match. For Create, the sentence reads
                // "...following <noun></br>has been assigned to you." Any other action leaves the
                // sentence without a verb.
                if (CrudAction == Utils.CrudAction.Create) { email = email + "has been assigned to you"; }
                if (CrudAction == Utils.CrudAction.Edit) { email = email + "has been edited"; }
                if (CrudAction == Utils.CrudAction.Delete) { email = email + "has been deleted"; }
                email = email + ".</div>";
                email = email + "</br>";
                email = email + "<table style='border-collapse:collapse; font-size:12px'>";
                email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>TaxAuditDetail ID</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAuditDetails.EntryID.ToString() + "</td></tr>";
                if (CrudAction == Utils.CrudAction.Create) { email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Created by</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAuditDetails.CreatedBy.ToString() + "</td></tr>"; }
                if (CrudAction == Utils.CrudAction.Edit) { email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Updated by</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAuditDetails.UpdatedBy.ToString() + "</td></tr>"; }
                if (CrudAction == Utils.CrudAction.Delete) { email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Deleted by</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAuditDetails.UpdatedBy.ToString() + "</td></tr>"; }
                // The tax period key is always shown. The audit type, tax agent flag and SysRef
                // rows that follow appear only when they are not null.
                email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Tax Period</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAuditDetails.TaxPeriodFK.ToString() + "</td></tr>";
                if (TaxAuditDetails.AuditTypeFK != null) email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Audit Type</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAuditDetails.AuditTypeFK.ToString() + "</td></tr>";
                // IsTaxAgent is nullable, so Value is read only after the null check.
                // bool.ToString gives "True" or "False".
                if (TaxAuditDetails.IsTaxAgent != null) email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>Tax Agent Flag</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + TaxAuditDetails.IsTaxAgent.Value.ToString() + "</td></tr>";
                if (TaxAuditDetails.SysRef != null) email = email + "<tr><td style='vertical-align:top;text-align:left;padding-right:10px;background:#f2f2f2;border: 1px #e6e6e6 solid;'><b>SysRef</b></td><td style='vertical-align:top;text-align:left;padding-right:10px;padding-left:10px;border: 1px #e6e6e6 solid;'>" + HttpUtility.HtmlEncode(TaxAuditDetails.SysRef) + "</td></tr>";
                email = email + "</table>";
                // This div wraps the area after the table. In this method nothing is placed inside
                // it before it closes.
                email = email + "<div style='font-size: 12px; margin-top: 10px;'>";

                email = email + "</div>";

                // The subject is built the same way as in the other two methods, from the
                // upper-cased client name.
                string EmailSubject = ClientName.ToUpper() + " ERP TAXAUDIT ASSIGNMENT ALERT";
                string AppAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(strEmail, AppAddress, "", "", email, EmailSubject, true, "");
            }
            if (strSms != "")
            {
                // This SMS includes the looked-up email address so the reader knows which inbox to
                // check. If no email address was found, the parentheses are empty because strEmail
                // is still "".
                string Message = ClientName + ": A TaxAuditDetail has just been assigned to you. Please check your email (" + strEmail + ") for details.";
                await Utils.SendSMS(strSms, Message);
            }
        }

        #endregion

    }
}
