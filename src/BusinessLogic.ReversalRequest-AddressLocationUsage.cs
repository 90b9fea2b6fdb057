/*
 * Builds and sends email and SMS alerts when reversal requests, their processing steps, or
 * property usage records are created, edited or deleted. Each of the three methods asks
 * MyCode.Utils.GetEmailSmsAddress for an email address and SMS number tied to the record's table
 * and EntryID. An HTML body is built only when the address is non-empty. SMS goes out only when
 * the number is non-empty. The processing alert also runs two SQL queries and can send a second
 * message to the requester before the staff alert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region Reversal

        /// <summary>
        /// Sends the alert for a reversal request. The subject notes that no processing actions
        /// exist yet. The body lists the request fields, then a table of processing action types,
        /// then links to uploaded files that still exist on disk.
        /// </summary>
        public async Task UpdateReversalRequestAlertOutstanding(ReversalRequest _ReversalRequest, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)
        {

            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string sendEmailAddress = "";
            string sendSMSNo = "";
            (sendEmailAddress, sendSMSNo) = await MyCode.Utils.GetEmailSmsAddress(_ReversalRequest._TableName, _ReversalRequest.EntryID, sendEmailAddress, sendSMSNo);

            if (sendEmailAddress != "")
            {
                #region SendEmail
                string tmpBody;

                tmpBody = "<h4>Reversal Request Details</h4>";
                tmpBody += "EntryID: " + _ReversalRequest.EntryID.ToString() + "<br />";

                // Only one of the three who-did-it lines is added, chosen by CrudAction; a delete
                // reports UpdatedBy, because the record carries no separate deleter field.
                if (CrudAction == MyCode.Utils.CrudAction.Create) tmpBody += "Created By: " + _ReversalRequest.CreatedBy.ToString() + "<br />";
                if (CrudAction == MyCode.Utils.CrudAction.Edit) tmpBody += "Updated By: " + _ReversalRequest.UpdatedBy.ToString() + "<br />";
                if (CrudAction == MyCode.Utils.CrudAction.Delete) tmpBody += "Deleted By: " + _ReversalRequest.UpdatedBy.ToString() + "<br />";
                // "N0" prints the nullable number with group separators and no decimals, so 12345
                // becomes "12,345" under an English culture.
                if (_ReversalRequest.RequestedBy != null) tmpBody += "Requested By: " + _ReversalRequest.RequestedBy.Value.ToString("N0") + "<br />";

                // Free-text fields are HTML-encoded because the body is sent as HTML; RequestNotes
                // is added even when null, whereas SysRef is skipped when null.
                tmpBody += "Request Notes: " + HttpUtility.HtmlEncode(_ReversalRequest.RequestNotes) + "<br />";
                if (_ReversalRequest.SysRef != null) tmpBody += "SysRef: " + HttpUtility.HtmlEncode(_ReversalRequest.SysRef) + "<br />";

                tmpBody += "BankTransactionFK: " + _ReversalRequest.BankTransactionFK.ToString() + "<br />";
                tmpBody += "<hr />";


                // The empty string is passed as the filter; each action type is cut down to four
                // columns, in the same order as the header cells given to HtmlTableFromList.
                var ProcessingActions = from ct in await DTO.ReversalRequestProcessingAction("") select new { ct.EntryID, ct.Title, ct.SortOrder, ct.Description };
                tmpBody += MyCode.Utils.HtmlTableFromList(ProcessingActions, "<table><tr><th>EntryID</th><th>Title</th><th>Sort Order</th><th>Description</th></tr>", "<tr><td>");
                tmpBody += "<br />";


                ICollection<ReversalRequestAttachment> _ReversalRequestAttachments = await _ReversalRequest.ReversalRequestAttachmentReversalRequestFKs("");

                // The attachment folder is checked only when the database lists attachments; a
                // missing folder drops the whole Attachments section, not just its links.
                if (_ReversalRequestAttachments.Any())
                {
                    var tmpPath = HttpContext.Current.Server.MapPath(@"~/_Repository/" + clientName + @"/Uploads/ReversalRequest/" + _ReversalRequest.EntryID.ToString());
                    if (Directory.Exists(tmpPath))
                    {
                        tmpBody += "<br /><h5>Attachments</h5><div>";
                        string clientAppRoot = HttpContext.Current.Server.MapPath(@"~/");
                        string AppRoot = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + @"/";
                        string tmpFolder = tmpPath.Replace(clientAppRoot, AppRoot).Replace(@"\", @"/");

                        // Iterates a fresh call to the attachment accessor, so the links reflect
                        // its result at this point rather than the collection tested above.
                        foreach (var file in await _ReversalRequest.ReversalRequestAttachmentReversalRequestFKs(""))
                        {
                            if (file != null)
                            {
                                // Database rows whose file is no longer on disk are skipped
                                // silently, so the email can list fewer links than there are
                                // attachments.
                                bool exists = File.Exists(Path.Combine(tmpPath, file.Filename));
                                if (exists)
                                {
                                    // UrlEncode writes spaces as "+", which browsers do not read
                                    // as a space in a path, so they are rewritten to "%20"; "my
                                    // file.pdf" becomes "my%20file.pdf".
                                    string tmpFilename = tmpFolder + @"/" + HttpUtility.UrlEncode(file.Filename).Replace(@"+", @"%20");
                                    tmpBody += @"<div><a href='" + tmpFilename + @"' target='_blank'>" + tmpFilename + @"</a></div>";
                                }
                            }
                        }
                    }
                }

                //SEND EMAIL

                string senderName = sendEmailAddress;
                // Here the looked-up address is passed as the first argument and the current
                // user's email as the second, the reverse of the other two alerts in this class.
                await ErpWeb.Services.MyCode.Utils.SendMail(senderName, await CommonBusinessLogic.GetUserEmail(), "", "", tmpBody, @"ERP-" + clientName.ToUpper() + @" Reversal Alert (No Processing actions)", true);
                #endregion
            }

            if (sendSMSNo != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(sendSMSNo, @"ERP " + clientName + @" Reversal Alert (No Processing actions).");
            }

        }


        /// <summary>
        /// Sends the alert for a processing step of a reversal request. It adds the parent request
        /// and its processing rows from SQL. When processing rows come back, it first sends a short
        /// notice built from the first row, then the full staff alert.
        /// </summary>
        public async Task UpdateReversalRequestProcessingAlert(ReversalRequestProcessing _ReversalRequestProcessing, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string To, Boolean Forwarded)
        {

            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string sendEmailAddress = "";
            string sendSMSNo = "";
            (sendEmailAddress, sendSMSNo) = await MyCode.Utils.GetEmailSmsAddress(_ReversalRequestProcessing._TableName, _ReversalRequestProcessing.EntryID, sendEmailAddress, sendSMSNo);

            if (sendEmailAddress != "")
            {
                #region SendEmail
                string tmpBody;

                tmpBody = "<h4>Reversal Request Processing Details</h4>";
                tmpBody += "EntryID: " + _ReversalRequestProcessing.EntryID.ToString() + "<br />";

                if (CrudAction == MyCode.Utils.CrudAction.Create) tmpBody += "Created By: " + _ReversalRequestProcessing.CreatedBy.ToString() + "<br />";
                if (CrudAction == MyCode.Utils.CrudAction.Edit) tmpBody += "Updated By: " + _ReversalRequestProcessing.UpdatedBy.ToString() + "<br />";
                if (CrudAction == MyCode.Utils.CrudAction.Delete) tmpBody += "Deleted By: " + _ReversalRequestProcessing.UpdatedBy.ToString() + "<br />";

                tmpBody += "Reversal Request ID: " + _ReversalRequestProcessing.ReversalRequestFK.ToString() + "<br />";
                tmpBody += "Action to take: " + _ReversalRequestProcessing.ReversalRequestProcessingActionFK.ToString() + "<br />";
                tmpBody += "Action By: " + _ReversalRequestProcessing.ActionBy.ToString() + "<br />";
                // "d MMM yy" gives the day without a leading zero, the short month name and a
                // two-digit year; DateCompleted is shown only when set.
                tmpBody += "From: " + _ReversalRequestProcessing.DateStarted.ToString("d MMM yy") + "<br />";
                if (_ReversalRequestProcessing.DateCompleted != null) tmpBody += "To: " + _ReversalRequestProcessing.DateCompleted.Value.ToString("d MMM yy") + "<br />";
                
                if (_ReversalRequestProcessing.Notes != null) tmpBody += "Notes: " + HttpUtility.HtmlEncode(_ReversalRequestProcessing.Notes) + "<br />";
                if (_ReversalRequestProcessing.SysRef != null) tmpBody += "SysRef: " + HttpUtility.HtmlEncode(_ReversalRequestProcessing.SysRef) + "<br />";


                string sql = "";
                sql += "SELECT TOP (100) PERCENT dbo.ReversalRequest.*, dbo.BankTransaction.TransactionAmount, dbo.BankTransaction.TransactionDetails, dbo.BankTransaction.TransactionDate";
                sql += " FROM dbo.ReversalRequest LEFT OUTER JOIN dbo.BankTransaction ON dbo.ReversalRequest.BankTransactionFK = dbo.BankTransaction.EntryID";
                // The request key is concatenated into the SQL text; the LEFT OUTER JOIN keeps the
                // request row even when it has no matching bank transaction.
                sql += " WHERE dbo.ReversalRequest.EntryID IN (SELECT Entryid FROM dbo.ReversalRequest WHERE EntryID=" + _ReversalRequestProcessing.ReversalRequestFK.ToString() + ")";

                DataTable dtReversalRequest = await MyCode.Utils.GetDTAsync(sql, false, "", "");

                // A null table and an empty table are handled alike, so a failed or empty lookup
                // still lets the email go out with a placeholder line.
                if (dtReversalRequest == null || dtReversalRequest.Rows.Count == 0)
                {
                    tmpBody += "Reversal Request details not found";
                }
                else
                {
                    tmpBody += "<br /><h5>Reversal Request</h5>";
                    tmpBody += MyCode.Utils.HtmlTableFromDataTable(dtReversalRequest, "<table> ", "</table>");
                }

                // Reuses the same query text and changes only the outer filter column, so the
                // second query selects ReversalRequest rows whose ReversalRequestFK is in the
                // subquery's result.
                sql = sql.Replace("ReversalRequest.EntryID IN", "ReversalRequest.ReversalRequestFK IN");

                DataTable dtReversalRequestProcessing = await MyCode.Utils.GetDTAsync(sql, false, "", "");

                if (dtReversalRequestProcessing == null || dtReversalRequestProcessing.Rows.Count == 0)
                {
                    tmpBody += "Processing details not found";
                }
                else
                {
                    tmpBody += "<br /><h5>Reversal Request Processing</h5>";
                    tmpBody += MyCode.Utils.HtmlTableFromDataTable(dtReversalRequestProcessing, "<table>", "</table>");


                    //Also send the top record
                    string forwardedBody;
                    forwardedBody = "";
                    forwardedBody += "A Reversal has been processed<br /><br />";
                    forwardedBody += "Reversal Request ID: " + _ReversalRequestProcessing.ReversalRequestFK.ToString() + "<br />";
                    // The short notice reads only row 0; with several rows, the row order returned
                    // by the query decides which one is reported.
                    forwardedBody += "Reversal#: " + dtReversalRequestProcessing.Rows[0]["ReversalRequestFK"]?.ToString() + "<br />";
                    forwardedBody += "Action: " + dtReversalRequestProcessing.Rows[0]["ActionTitle"]?.ToString() + "<br />";
                    forwardedBody += "<br /><br />";
                    // A DBNull value converts to an empty string, so both null and blank requester
                    // addresses fall back to the fixed alerts address.
                    string tmpTo = dtReversalRequestProcessing.Rows[0]["RequestedByEmail"].ToString() == "" ? "alerts@erp.example" : dtReversalRequestProcessing.Rows[0]["RequestedByEmail"].ToString();
                    string senderName = await CommonBusinessLogic.GetUserEmail();
                    // The action-by email goes in the third argument, and the subject ends with
                    // the first row's action title.
                    await ErpWeb.Services.MyCode.Utils.SendMail(tmpTo, senderName, dtReversalRequestProcessing.Rows[0]["ActionByEmail"].ToString(), "", forwardedBody, @"ERP-" + clientName.ToUpper() + @" Reversal - " + dtReversalRequestProcessing.Rows[0]["ActionTitle"]?.ToString(), true, null, null);
                }

                // The staff alert is sent whether or not the processing lookup succeeded, and
                // after the forwarded notice when that one was sent.
                string senderNameStaff = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(sendEmailAddress, senderNameStaff, "", "", tmpBody, @"ERP-" + clientName.ToUpper() + @" Reversal Processing Alert", true);
                #endregion
            }

            if (sendSMSNo != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(sendSMSNo, @"ERP " + clientName + @" Reversal processing updated.");
            }

        }


        #endregion



        #region Property Usage
        /// <summary>
        /// Sends the alert for an AddressLocationUsage record, with its fields as plain label/value
        /// lines and no database queries of its own.
        /// </summary>
        public async Task UpdatePropertyUsageAlert(AddressLocationUsage _PropertyUsage, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string To, Boolean Forwarded)
        {

            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string sendEmailAddress = "";
            string sendSMSNo = "";
            (sendEmailAddress, sendSMSNo) = await MyCode.Utils.GetEmailSmsAddress(_PropertyUsage._TableName, _PropertyUsage.EntryID, sendEmailAddress, sendSMSNo);

            if (sendEmailAddress != "")
            {
                #region SendEmail
                string tmpBody = "";

                tmpBody = "<h4>Property Usage Details</h4>";
                tmpBody += "EntryID: " + _PropertyUsage.EntryID.ToString() + "<br />";

                if (CrudAction == MyCode.Utils.CrudAction.Create) tmpBody += "Created By: " + _PropertyUsage.CreatedBy.ToString() + "<br />";
                if (CrudAction == MyCode.Utils.CrudAction.Edit) tmpBody += "Updated By: " + _PropertyUsage.UpdatedBy.ToString() + "<br />";
                if (CrudAction == MyCode.Utils.CrudAction.Delete) tmpBody += "Deleted By: " + _PropertyUsage.UpdatedBy.ToString() + "<br />";

                // Shows the raw AddressLocationFK, then the text
                // CommonBusinessLogic.GetAddressLocation returns for
                // AddressLocationAddressLocationFK, joined by a hyphen.
                tmpBody += "AddressLocationFK: " + _PropertyUsage.AddressLocationFK.ToString() + "-" + CommonBusinessLogic.GetAddressLocation(_PropertyUsage.AddressLocationAddressLocationFK) + "<br />";
                tmpBody += "PropertyUsageFK: " + _PropertyUsage.PropertyUsageFK.ToString() + "<br />";
                tmpBody += "UsageBy: " + _PropertyUsage.UsageBy.ToString() + "<br />";
                // DateStarted is nullable; the null-conditional call yields null, which
                // concatenates as empty text, so the label still appears with no date.
                tmpBody += "DateStarted: " + _PropertyUsage.DateStarted?.ToString("MMM d yyyy") + "<br />";
                if (_PropertyUsage.DateStopped != null) tmpBody += "DateStopped: " + _PropertyUsage.DateStopped.Value.ToString("MMM d yyyy") + "<br />";
                // BillDetailsFK is printed with "N0" grouping, for example 1500 as "1,500", and
                // only when it has a value.
                if (_PropertyUsage.BillDetailsFK != null) tmpBody += "BillDetailsFK: " + _PropertyUsage.BillDetailsFK.Value.ToString("N0") + "<br />";

                if (_PropertyUsage.Notes != null) tmpBody += "Notes: " + HttpUtility.HtmlEncode(_PropertyUsage.Notes) + "<br />";
                if (_PropertyUsage.SysRef != null) tmpBody += "SysRef: " + HttpUtility.HtmlEncode(_PropertyUsage.SysRef) + "<br />";
                
                await MyCode.Utils.SendMail(sendEmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", tmpBody, @"ERP-" + clientName.ToUpper() + @" Property Usage Alert", true);
                #endregion
            }

            if (sendSMSNo != "")
            {
                await MyCode.Utils.SendSMS(sendSMSNo, @"ERP " + clientName + @" Property Usage updated.");
            }

        }

        #endregion

    }
}
