/*
 * Builds and sends HTML email and SMS notices after a record of one of three kinds is created,
 * edited or deleted. Each overload first asks a shared utility for the email and SMS addresses
 * tied to the record's table name and entry id. An empty email address skips the email part, and
 * an empty SMS address skips the text message. The email body is built by string concatenation,
 * with free-text fields HTML-encoded and optional fields added only when they have a value. The
 * loan-processing overload also queries the latest processing row of the loan request, appends it
 * as tables and mails a separate progress note to the requester. The issue-report overload appends
 * links to attachment files found on disk.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Send Notifications
        /// <summary>
        /// Notifies about a change to a loan request processing row: one summary email to the
        /// configured address, one progress email to the loan requester, and an optional SMS.
        /// </summary>
        public static async Task SendEmailNotification(StaffLoanRequestProcessing _TableName, 
            MyCode.Utils.CrudAction Action)
        {
            var ClientName = MyCode.Utils.GetClientName();
            var EmailAddress = "";
            var SMSAddress = "";
            (EmailAddress, SMSAddress) = await MyCode.Utils.GetEmailSmsAddress(_TableName._TableName, _TableName.EntryID, EmailAddress, SMSAddress);
            if (EmailAddress != "")
            {
                var Message = "<p><strong>Hello!</strong></p>";
                Message += "<p>New Entry #" + _TableName.EntryID.ToString() + "</p>";
                // Action holds one value, so at most one of these three lines is added, and any
                // other action adds none. A delete is credited through UpdatedBy, the same field
                // as an edit.
                if (Action == MyCode.Utils.CrudAction.Create) Message += "<p>Created By: " + _TableName.CreatedBy.ToString() + "</p>";
                if (Action == MyCode.Utils.CrudAction.Edit) Message += "<p>Updated By: " + _TableName.UpdatedBy.ToString() + "</p>";
                if (Action == MyCode.Utils.CrudAction.Delete) Message += "<p>Deleted By: " + _TableName.UpdatedBy.ToString() + "</p>";
                Message += "<p>Staff Loan Request: " + _TableName.StaffLoanRequestFK.ToString() + "</p>";
                Message += "<p>Processing Action FK: " + _TableName.StaffLoanRequestProcessingActionFK.ToString() + "</p>";
                Message += "<p>Action By: " + _TableName.ActionBy.ToString() + "</p>";
                // The pattern gives day, month and four-digit year joined by dashes, then 24-hour
                // time with seconds.
                Message += "<p>Date Started: " + _TableName.DateStarted.ToString("dd-MM-yyyy HH:mm:ss") + "</p>";
                if (_TableName.DateCompleted.HasValue) Message += $"<p>Date Completed: {_TableName.DateCompleted.Value.ToString("dd-MM-yyyy HH:mm:ss")}</p>";
                // Notes and SysRef are HTML-encoded, so characters such as < show as text and do
                // not become markup in the mail.
                if (_TableName.Notes != null) Message += "<p>Comment: " + HttpUtility.HtmlEncode(_TableName.Notes) + "</p>";
                if (_TableName.SysRef != null) Message += "<p>Ref: " + HttpUtility.HtmlEncode(_TableName.SysRef) + "</p>";
                var SQL = "";
                // The inner query numbers the non-deleted processing rows of this one loan request
                // by id, highest first. Row = 1 keeps only the latest row, so the result has at
                // most one row.
                SQL += $" SELECT StaffLoanRequestFK ";
                SQL += $" , FirstName ";
                SQL += $" , LastName , ActionItem , Comment , Value Amount , Emailaddress ";
                SQL += $" FROM ( SELECT EntryID Id , * ";
                SQL += $" , ROW_NUMBER() OVER (PARTITION BY StaffLoanRequestFK ORDER BY id DESC) AS Row ";
                // ISNULL(_Deleted,0) = 0 treats a null flag as not deleted. The request key is
                // written into the query text as a number.
                SQL = SQL + " FROM StaffLoanRequestProcessing WHERE ISNULL(_Deleted,0) = 0 AND StaffLoanRequestFK = " + _TableName.StaffLoanRequestFK.ToString() + " ) AS t ";
                // The LEFT JOINs keep the processing row even when the request or the requesting
                // person is missing or deleted; the name and email columns then come back null.
                SQL += $" LEFT JOIN StaffLoanRequest AA ";
                SQL += $" ON t.StaffLoanRequestFK = AA.EntryID AND ISNULL(AA._Deleted,0) = 0 ";
                SQL += $" LEFT JOIN Person BB ";
                SQL += $" ON BB.PersonnelNo = AA.RequestedBy AND ISNULL(BB._Deleted,0) = 0 ";
                SQL += $" WHERE t.Row = 1 ";
                SQL += $" ORDER BY t.Id ASC ";
                var DT = await MyCode.Utils.GetDTAsync(MyCode.Utils.C + SQL);
                // A null table or an empty one adds a not-found note instead of the summary table,
                // and the email is still sent.
                if (DT == null || DT.Rows.Count == 0)
                {
                    Message += $" <p><b>The Data Parameters used was not found.</b></p>";
                }
                else
                {
                    Message += $"<p>The Summary of Item(s) below:</p>";
                    Message += MyCode.Utils.HtmlTableFromDataTable(DT, "Loan Request Items", "Loan Request");
                }
                // Replace swaps every "Value" in the query text, and the only one is the column
                // before the Amount alias. The second table therefore shows PAYROLLNO under Amount
                // and keeps all other columns.
                DT = await MyCode.Utils.GetDTAsync(MyCode.Utils.C + SQL.Replace("Value","PAYROLLNO"));
                if (DT == null || DT.Rows.Count == 0) 
                {
                    Message += $" <p><b>The Data Parameters used was not found.</b></p>";
                }
                else
                {
                    Message += $"<p>The Current Stage of the Request:</p>";
                    Message += MyCode.Utils.HtmlTableFromDataTable(DT, "Current Processing Stage", "Loan Request Processing");
                    // BODY is a separate, shorter message for the requester. It is built and sent
                    // only when this second query returns a row.
                    var BODY = "";
                    BODY += @"<!DOCTYPE html>
                                <html xmlns=""http://www.w3.org/1999/xhtml"" xmlns:v=""urn:schemas-microsoft-com:vml"" xmlns:o=""urn:schemas-microsoft-com:office:office"">
                                 <head>
                                  <meta http-equiv=""Content-Type"" content=""text/html; charset=UTF-8"">";
                    BODY = BODY + "<p><b>View progress of your Loan Request #</b>" + _TableName.StaffLoanRequestFK.ToString() + "</p>";
                    // Only the first row is read, which is the single latest processing row.
                    // Comment and ActionItem are HTML-encoded before being put in the body.
                    BODY = BODY + "<p>Comment: " + HttpUtility.HtmlEncode(DT.Rows[0]["Comment"]?.ToString()) + "</p>";
                    BODY = BODY + "<p>Current Stage: " + HttpUtility.HtmlEncode(DT.Rows[0]["ActionItem"]?.ToString()) + "</p>";
                    BODY += "<p>Log on to the Portal to see the details.</p>";
                    // A database null in Emailaddress becomes an empty string through ToString. In
                    // that case a fixed fallback address is used, so SendMail always gets a
                    // non-empty recipient.
                    string requesteremailaddress = DT.Rows[0]["Emailaddress"].ToString() == "" ? "noreply@riverbend.example" : DT.Rows[0]["Emailaddress"].ToString();
                    var senderemailaddress = await CommonBusinessLogic.GetUserEmail();
                    // The subject joins the fixed label, the client name in upper case and the
                    // current ActionItem, so the requester can see the stage without opening the
                    // mail.
                    await MyCode.Utils.SendMail(requesteremailaddress, senderemailaddress, DT.Rows[0]["FirstName"].ToString(), "", BODY, "ERP Loan System" + ClientName.ToUpper() + " notification: " + DT.Rows[0]["ActionItem"]?.ToString(), true, null, null);
                    requesteremailaddress = null;
                    senderemailaddress = null;
                    BODY = null;
                }

                // The summary goes to the address from GetEmailSmsAddress, separately from the
                // requester mail. It is sent even when both queries found nothing, and then it
                // carries the two not-found notes.
                string receipientEmailaddress = EmailAddress;
                // The sender is the email of the current user as returned by
                // CommonBusinessLogic.GetUserEmail.
                var senderEmailAdd = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(receipientEmailaddress, senderEmailAdd, "", "",
                  Message, 
                  "ERP Loan System" + ClientName.ToUpper() + " notification", true, "", new string[] { });
                receipientEmailaddress = null;
                senderEmailAdd = null;
                Message = null;
                SQL = null;
                DT = null;
            }
            // The SMS check is independent of the email branch, so a record with only an SMS
            // address still gets a text.
            if (SMSAddress != "")
            {
                await MyCode.Utils.SendSMS(SMSAddress, "Riverbend-EPR Subscription Fees Utility " + ClientName + " added an item to your inbox.", "", "SMSClient", "", "");
            }
        }

        /// <summary>
        /// Notifies about a change to a staff issue report. It lists the issue's fields and links
        /// to attachment files that exist on disk, then sends the email and an optional SMS.
        /// </summary>
        public static async Task SendEmailNotification(StaffReportIssues _TableName,
          MyCode.Utils.CrudAction Action, string Remarks, bool IsBulk)
        {
            var ClientName = MyCode.Utils.GetClientName();
            var EmailAddress = "";
            var SMSAddress = "";
            (EmailAddress, SMSAddress) = await MyCode.Utils.GetEmailSmsAddress(_TableName._TableName, _TableName.EntryID, EmailAddress, SMSAddress);
            if (EmailAddress != "")
            {
                var Message = "<p><strong>Hello!</strong></p>";
                Message += "<p>New Entry #" + _TableName.EntryID.ToString() + "</p>";
                if (Action == MyCode.Utils.CrudAction.Create) Message += "<p>Created By: " + _TableName.CreatedBy.ToString() + "</p>";
                if (Action == MyCode.Utils.CrudAction.Edit) Message += "<p>Updated By: " + _TableName.UpdatedBy.ToString() + "</p>";
                if (Action == MyCode.Utils.CrudAction.Delete) Message += "<p>Deleted By: " + _TableName.UpdatedBy.ToString() + "</p>";
                // "#,##0" prints whole numbers with group separators from the current culture;
                // under comma grouping, 12345 shows as "12,345".
                if (_TableName.ParentFK.HasValue)
                    Message += $"<p>Row#: {_TableName.ParentFK.Value.ToString("#,##0")}</p>";
                if (_TableName.StaffActivityReportFK.HasValue)
                    Message += $"<p>Staff Activity Report FK: {_TableName.StaffActivityReportFK.Value.ToString("#,##0")}</p>";
                Message += "<p>Issue Type: " + _TableName.IssueTypeFK.ToString() + "</p>";
                // IssueTopic, IssueSummary and IssueDetails are added without a null check, and
                // each is HTML-encoded.
                Message += "<p>Issue Topic: " + HttpUtility.HtmlEncode(_TableName.IssueTopic) + "</p>";
                if (_TableName.RaisedBy.HasValue)
                    Message += $"<p>Raised By: {_TableName.RaisedBy.Value.ToString("#,##0")}</p>";
                if (_TableName.CustomerAffectedFK.HasValue)
                    Message += $"<p>Customer Affected: {_TableName.CustomerAffectedFK.Value.ToString("#,##0")}</p>";
                if (_TableName.ProjectAffectedFK.HasValue)
                    Message += $"<p>Project Affected: {_TableName.ProjectAffectedFK.Value.ToString("#,##0")}</p>";
                Message += "<p>Issue Summary: " + HttpUtility.HtmlEncode(_TableName.IssueSummary) + "</p>";
                Message += "<p>Issue Details: " + HttpUtility.HtmlEncode(_TableName.IssueDetails) + "</p>";
                Message += "<p>Is Resolved?: " + _TableName.IsResolved.ToString() + "</p>";
                if (_TableName.DateResolved.HasValue)
                    Message += $"<p>Date Resolved: {_TableName.DateResolved.Value.ToString("dd-MM-yyyy HH:mm:ss")}</p>";
                if (_TableName.SysRef != null) Message += "<p>Ref: " + HttpUtility.HtmlEncode(_TableName.SysRef) + "</p>";
                if (_TableName.ReportedBy.HasValue)
                    Message += $"<p>Reported By FK: {_TableName.ReportedBy.Value.ToString("#,##0")}</p>";
                if (_TableName.BillComplaintsFK.HasValue)
                    Message += $"<p>Bill Complaints: {_TableName.BillComplaintsFK.Value.ToString("#,##0")}</p>";
                if (_TableName.EnvironmentalNuisanceComplaintFK.HasValue)
                    Message += $"<p>Environmental/Nuisance Complaint: {_TableName.EnvironmentalNuisanceComplaintFK.Value.ToString("#,##0")}</p>";
                if (_TableName.TaxAuditComplaintsFK.HasValue)
                    Message += $"<p>Tax and Audit Complaints: {_TableName.TaxAuditComplaintsFK.Value.ToString("#,##0")}</p>";

                //get attachments
                var Attachments = await _TableName.StaffReportIssuesAttachmentStaffReportIssuesFKs();
                // The attachment list only decides whether to look for files. Its reference is
                // cleared at once, and the loop below reads the list again.
                if (Attachments.Any())    //check if is not empty
                {
                    Attachments = null;    //clear memory
                    // MapPath turns the virtual folder for this client and entry id into a
                    // physical path on the server.
                    var Uploadfolder = HttpContext.Current.Server.MapPath($@"~/AppUploads/StaffReportIssuesAttachment/{ClientName}/"+_TableName.EntryID.ToString());
                    // When the folder is missing, no Attachments heading or links are added, even
                    // though attachment rows exist.
                    if (Directory.Exists(Uploadfolder))
                    {
                        Message += $"<p><b>Attachments</b></p>";

                        var stream2 = HttpContext.Current.Server.MapPath($@"~/AppUploads/");
                        var stream2a = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority
                            + "/AppUploads/";
                        var stream3 = Uploadfolder.Replace(stream2,stream2a)
                            .Replace(@"\","/");
                        // The rows are loaded a second time for the loop, because the first list
                        // reference was cleared above.
                        var UploadFolder = await _TableName.StaffReportIssuesAttachmentStaffReportIssuesFKs();
                        foreach (var UPLOAD in UploadFolder)
                        {
                            // Null rows and rows whose file is not on disk are skipped, so only
                            // existing files get a link.
                            if (UPLOAD == null) continue;
                            if (!System.IO.File.Exists(Path.Combine(Uploadfolder, UPLOAD.Filename))) continue;
                            {
                                // UrlEncode turns spaces into '+'. Mapping '+' to %20 keeps the
                                // spaces in the link, so "a b.pdf" is linked as "a%20b.pdf" and
                                // not "a+b.pdf".
                                var Attachment = stream3 + "/" + HttpUtility.UrlEncode(UPLOAD.Filename).Replace("+", @"%20");
                                // The href is attribute-encoded and the visible text is
                                // HTML-encoded. target='_blank' opens each file in a new tab.
                                Message += $"<p><a href='{HttpUtility.HtmlAttributeEncode(Attachment)}' target='_blank'>{HttpUtility.HtmlEncode(Attachment)}</a></p> <br />";
                                Attachment = null;
                            }
                        }
                        UploadFolder = null;
                        stream2 = null;
                        stream2a = null;
                        stream3 = null;
                    }
                    Uploadfolder = null;
                }

                // The email goes to the address from GetEmailSmsAddress, with the current user's
                // email as sender.
                string receipientEmailaddress = EmailAddress;
                var senderEmailAdd = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(receipientEmailaddress, senderEmailAdd, "", "",
                  Message + "", 
                  "ERP Loan System" + ClientName.ToUpper() + " notification", true, "", new string[] { });
            }
            // The SMS is sent whether or not an email was sent, as long as an SMS address was
            // returned.
            if (SMSAddress != "")
            {
                await MyCode.Utils.SendSMS(SMSAddress, $"NERP Issues Reporting " + ClientName + " added an item to your inbox.", "", "SMSClient", "", "");
            }
        }

        /// <summary>
        /// Notifies about a change to a stamp duty payment. Each optional field is added only when
        /// set, and the email and optional SMS are sent the same way as in the other overloads.
        /// </summary>
        public static async Task SendEmailNotification(StampDutyPayments _TableName,
          MyCode.Utils.CrudAction Action, string Remarks, bool IsBulk)
        {
            var ClientName = MyCode.Utils.GetClientName();
            var EmailAddress = "";
            var SMSAddress = "";
            (EmailAddress, SMSAddress) = await MyCode.Utils.GetEmailSmsAddress(_TableName._TableName, _TableName.EntryID, EmailAddress, SMSAddress);
            if (EmailAddress != "")
            {
                var Message = "<p><strong>Hello!</strong></p>";
                Message += "<p>New Entry #" + _TableName.EntryID.ToString() + "</p>";
                if (Action == MyCode.Utils.CrudAction.Create) Message += "<p>Created By: " + _TableName.CreatedBy.ToString() + "</p>";
                if (Action == MyCode.Utils.CrudAction.Edit) Message += "<p>Updated By: " + _TableName.UpdatedBy.ToString() + "</p>";
                if (Action == MyCode.Utils.CrudAction.Delete) Message += "<p>Deleted By: " + _TableName.UpdatedBy.ToString() + "</p>";
                if (_TableName.VehicleRegistrationDueFK.HasValue)
                    Message += $"<p>Vehicle Registration Due: {_TableName.VehicleRegistrationDueFK.Value.ToString("#,##0")}</p>";
                // The en-US culture is fixed, so the amount uses a comma for thousands and a point
                // for decimals on any server; 1234.5 shows as "1,234.50".
                Message += $"<p>Amount Paid: {_TableName.AmountPaid.ToString("N2", CultureInfo.GetCultureInfo("en-us"))}</p>";
                if (_TableName.DateOfPayment.HasValue)
                    Message += $"<p>Date of Payment: {_TableName.DateOfPayment.Value.ToString("dd-MM-yyyy")}</p>";
                if (_TableName.PaymentReference != null) Message += "<p>Payment Reference: " + HttpUtility.HtmlEncode(_TableName.PaymentReference) + "</p>";
                if (_TableName.PreparedBy != null) Message += "<p>Prepared By: " + HttpUtility.HtmlEncode(_TableName.PreparedBy) + "</p>";
                // PreparedDate is shown under the label "Created Date".
                if (_TableName.PreparedDate.HasValue)
                    Message += $"<p>Created Date: {_TableName.PreparedDate.Value.ToString("dd-MM-yyyy HH:mm:ss")}</p>";
                if (_TableName.AcknowledgedBy != null) Message += "<p>Acknowledged By: " + HttpUtility.HtmlEncode(_TableName.AcknowledgedBy) + "</p>";
                // Notes is shown under the acknowledgement label, next to AcknowledgedBy and
                // AcknowledgedDate.
                if (_TableName.Notes != null) Message += "<p>Acknowledged Notes/Comment: " + HttpUtility.HtmlEncode(_TableName.Notes) + "</p>";
                if (_TableName.AcknowledgedDate.HasValue)
                    Message += $"<p>Acknowledged Date: {_TableName.AcknowledgedDate.Value.ToString("dd-MM-yyyy HH:mm:ss")}</p>";
                if (_TableName.Status != null) Message += "<p>Status: " + HttpUtility.HtmlEncode(_TableName.Status) + "</p>";
                if (_TableName.ReceiptDate.HasValue)
                    Message += $"<p>Receipt Date: {_TableName.ReceiptDate.Value.ToString("dd-MM-yyyy HH:mm:ss")}</p>";

                string receipientEmailaddress = EmailAddress;
                var senderEmailAdd = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(receipientEmailaddress, senderEmailAdd, "", "",
                  Message + "",
                  "ERP Loan System" + ClientName.ToUpper() + " notification", true, "", new string[] { });
            }
            if (SMSAddress != "")
            {
                // This call passes "NERP" as the fifth SendSMS argument, where the other two
                // overloads pass an empty string.
                await MyCode.Utils.SendSMS(SMSAddress, $"NERP Stamp Duty " + ClientName + " added an item to your inbox.", "", "SMSClient", "NERP", "");
            }
        }

        #endregion Send Notifications
    }
}
