/*
 * Sends email and SMS notices after a registration application, one of its processing steps, or an
 * invoice item deduction is created, edited or deleted. Each overload of CreatedEmailSmsAsync
 * looks up an email address and a mobile number for the record's table and EntryID. When the email
 * address is not empty, it builds an HTML body from the record's fields and sends it from the
 * current user's email. It then sends a short SMS whenever a mobile number exists. The processing
 * overload also runs two status queries and can send a second email to the applicant. The
 * application overload reads HttpContext.Current when attachments exist, so it needs a live web
 * request.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a registration application. The email lists the record's fields, a table
        /// of processing actions and links to attachment files found on disk. The action parameter
        /// only chooses whether CreatedBy or UpdatedBy is shown.
        /// </summary>
        public static async System.Threading.Tasks.Task CreatedEmailSmsAsync(CacRegistrationAppn objData, CrudAction action = CrudAction.Create)
        {
            var clientName = Utils.GetClientName();

            // Both start empty and are replaced by the pair that GetEmailSmsAddress returns. An
            // empty email skips the whole email block, while the mobile number is tested with
            // IsNullOrEmpty further down.
            string emailTo = "", mobileNo = "";
            
            
            (emailTo, mobileNo) = await Utils.GetEmailSmsAddress(objData._TableName, objData.EntryID, emailTo, mobileNo);

            // The email is built and sent only inside this block; the SMS below does not depend on
            // it.
            if (emailTo != "")
            {
                var emailBody = "";

                emailBody = $@"
                    Dear Admin,<br />
                    <br />
                    A new <b>CAC Registration Application</b> has been received
                    ";


                emailBody += "<br />";
                emailBody += $@"<br />EntryID: {objData.EntryID}";
                // One of these three lines applies for Create, Edit or Delete, and Edit and Delete
                // both show UpdatedBy. Text fields are HtmlEncoded because the body is HTML, while
                // keys and dates are inserted as they are.
                if (action == CrudAction.Create) emailBody += $@"<br />CreatedBy: {HttpUtility.HtmlEncode(objData.CreatedBy)}";
                if (action == CrudAction.Edit) emailBody += $@"<br />UpdatedBy: {HttpUtility.HtmlEncode(objData.UpdatedBy)}";
                if (action == CrudAction.Delete) emailBody += $@"<br />UpdatedBy: {HttpUtility.HtmlEncode(objData.UpdatedBy)}";

                emailBody += $@"<br />CacNameReservationFK: {objData.CacNameReservationFK}";
                emailBody += $@"<br />ApplicantFK: {objData.ApplicantFK}";
                // Uses a two-digit day, abbreviated month, four-digit year and 12-hour time with
                // AM or PM.
                emailBody += $@"<br />DateSubmitted: {objData.DateSubmitted.ToString("dd MMM yyyy h:mm:ss tt")}";
                emailBody += $@"<br />IncorporationTypeFK: {objData.IncorporationTypeFK}";
                // Optional fields are appended only when they hold a value, so absent values add
                // no line.
                if (objData.DateCompleted.HasValue) emailBody += $@"<br />DateCompleted: {objData.DateCompleted.Value.ToString("dd MMM yyyy h:mm:ss tt")}";
                // N2 gives two decimals with group separators, for example 1234 becomes 1,234.00
                // under an English culture.
                if (objData.BillDetailsFK.HasValue) emailBody += $@"<br />BillDetailsFK: {objData.BillDetailsFK.Value.ToString("N2")}";
                if (objData.SysRef != null) emailBody += $@"<br />SysRef: {HttpUtility.HtmlEncode(objData.SysRef)}";
                emailBody += $@"<br />";

                // The call receives only a sort order and no key of this application.
                var objPList = await ErpWeb.Services.Models.DTO.CacRegistrationAppnProcessingAction("EntryID ASC");

                // Projects each action row to four columns, with EntryID turned into a string
                // before it goes into the HTML table.
                var rows = objPList.Select(r => new
                                              {
                                                  EntryID = r.EntryID.ToString(),
                                                  Name = r.Name,
                                                  SortOrder = r.SortOrder,
                                                  Notes = r.Notes
                                              });
                                             
                emailBody +=  HtmlTableFromList(rows, "List of Committees", "width: 100%; background-color: #dff2ec;");

                emailBody += $@"<br />";

                // Attachments
                ICollection<CacRegistrationAppnAttachment> attachments = await objData.CacRegistrationAppnAttachmentCacRegistrationAppnFKs("EntryID ASC");
                // This first fetch only decides whether to look for the upload folder. The list is
                // fetched again once the folder is found.
                if (attachments.Any())
                {
                    attachments = null; // Release memory

                    // The upload folder sits under the site root, one folder per client name and
                    // then per entry ID.
                    var uploadPath = HttpContext.Current.Server.MapPath($@"~/Upload/{clientName}/{objData.EntryID}");

                    if (Directory.Exists(uploadPath))
                    {
                        emailBody += $@"<br />Attachments:";

                        var basePath = HttpContext.Current.Server.MapPath("~/");
                        var baseUrl = $"{HttpContext.Current.Request.Url.Scheme}://{HttpContext.Current.Request.Url.Authority}/";
                        var parentFolderUrl = uploadPath.Replace(basePath, baseUrl).Replace(@"\", "/");
                        attachments = await objData.CacRegistrationAppnAttachmentCacRegistrationAppnFKs("EntryID ASC");
                        foreach (var attachment in attachments)
                        {
                            if (attachment == null) continue;
                            // Records whose file is not in the folder get no link, so only files
                            // present on disk are listed.
                            if (!File.Exists(Path.Combine(uploadPath, attachment.Filename))) continue;
                            {
                                // UrlEncode writes a space as '+', which is swapped for %20 so the
                                // link keeps the space, for example "a b.pdf" becomes "a%20b.pdf".
                                var attachmentUrl = $@"{parentFolderUrl}/{HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20")}";
                                emailBody += $@"<br /><br /><a href='{attachmentUrl}'>{attachmentUrl}</a>";
                            }
                        }
                    }
                }



                var emailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailFrom, "", "", emailBody, "GarriRel(eFinancials " + clientName.ToUpper() + ") - New Application Received.");
            }

            // Runs whether or not an email was sent.
            if (!string.IsNullOrEmpty(mobileNo))
            {
                await Utils.SendSMS(mobileNo, "New application received on GarriRel(eFinancials " + clientName + ").", "", "CAC", "", "");
            }
        }


        /// <summary>
        /// Notifies about a processing step on an application. The agent email carries the step's
        /// fields and two status tables. When the second status source returns a row, a separate
        /// email goes to the applicant before the agent email.
        /// </summary>
        public static async System.Threading.Tasks.Task CreatedEmailSmsAsync(CacRegistrationAppnProcessing objData, CrudAction action = CrudAction.Create, string sin = "", bool smsOnly = false)
        {
            var clientName = Utils.GetClientName();

            string emailTo = "", mobileNo = "";
            (emailTo, mobileNo) = await Utils.GetEmailSmsAddress(objData._TableName, objData.EntryID, emailTo, mobileNo);

            if (emailTo != "")
            {
                var emailBody = "";

                emailBody = $@"
                    Dear CAC Agent,<br />
                    <br />
                    A new <b>CAC Registration Application</b> has been received
                    ";


                emailBody += "<br />";
                emailBody += $@"<br />EntryID: {objData.EntryID}";
                if (action == CrudAction.Create) emailBody += $@"<br />CreatedBy: {HttpUtility.HtmlEncode(objData.CreatedBy)}";
                if (action == CrudAction.Edit) emailBody += $@"<br />UpdatedBy: {HttpUtility.HtmlEncode(objData.UpdatedBy)}";
                if (action == CrudAction.Delete) emailBody += $@"<br />UpdatedBy: {HttpUtility.HtmlEncode(objData.UpdatedBy)}";
                emailBody += $@"<br />CacRegistrationAppnFK: {objData.CacRegistrationAppnFK}";
                emailBody += $@"<br />CacRegistrationAppnProcessingActionFK: {objData.CacRegistrationAppnProcessingActionFK}";
                emailBody += $@"<br />ActionBy: {HttpUtility.HtmlEncode(objData.ActionBy)}";
                emailBody += $@"<br />DateStarted: {objData.DateStarted.ToString("dd MMM yyyy h:mm:ss tt")}";
                if (objData.DateCompleted.HasValue) emailBody += $@"<br />DateCompleted: {objData.DateCompleted.Value.ToString("dd MMM yyyy h:mm:ss tt")}";
                if (objData.Notes != null) emailBody += $@"<br />Notes: {HttpUtility.HtmlEncode(objData.Notes)}";
                if (objData.SysRef != null) emailBody += $@"<br />SysRef: {HttpUtility.HtmlEncode(objData.SysRef)}";


                // These column aliases are the keys read later from objDT2 (Company Name, Current
                // Status, Apllicant Email, Agent), so changing an alias breaks the Rows[0] lookups
                // below.
                var query = "";
                query += "SELECT ";
                query += "  CF_GetCompletionStatusByEntryID.CompanyName As 'Company Name', ";
                query += "  CF_GetCompletionStatusByEntryID.Status As 'Current Status', ";
                query += "  CF_GetCompletionStatusByEntryID.StatusDate As 'Status Date', ";
                query += "  CF_GetCompletionStatusByEntryID.CompletedActions As 'Completed Actions', ";
                query += "  CF_GetCompletionStatusByEntryID.IncompleteActions As 'Incomeplete Actions', ";
                query += "  CF_GetCompletionStatusByEntryID.ApplicantUserName As 'Apllicant Username', ";
                query += "  CF_GetCompletionStatusByEntryID.ApplicantFullName As 'Apllicant Name', ";
                query += $"  CF_GetCompletionStatusByEntryID.ApplicantEmail As 'Apllicant Email', ";
                query += $"  CF_GetCompletionStatusByEntryID.ApplicantPhoneNumber As 'Apllicant Phone#', ";
                query += $"  CF_GetCompletionStatusByEntryID.ApplicantAddress As 'Apllicant Address', ";
                query += $"  CF_GetCompletionStatusByEntryID.Agent As 'Agent' ";
                // The status function is called with the parent application's key, not with this
                // step's EntryID.
                query += "FROM CF_GetCompletionStatusByEntryID('" + objData.CacRegistrationAppnFK + "') ";

                var objDT = await Utils.GetDTAsync(query, false);

                // A null or empty result adds a "No status found." line in place of the table, and
                // the email is still sent.
                if (objDT == null || objDT.Rows.Count == 0)
                {
                    emailBody += "<br />";
                    emailBody += "<br />No status found.";
                }
                else
                {
                    emailBody += "<br />";
                    emailBody += "<br />Status:";
                    emailBody += Utils.HtmlTableFromDataTable(objDT, "width: 100%", "background-color: #dff2ec; padding: 2px");
                }

                // Reuses the same select list against a second function by swapping only the FROM
                // target, so both result tables have identical columns.
                var query2 = query.Replace("FROM CF_GetCompletionStatusByEntryID(", "FROM Erp_CF_GetCompletionStatusByEntryID(");



                var objDT2 = await Utils.GetDTAsync(query2, false);


                // Only this second result drives the applicant email. When it is empty, the
                // applicant gets nothing and the agent email says the status is unknown.
                if (objDT2 == null || objDT2.Rows.Count == 0)
                {
                    emailBody += "<br />";
                    emailBody += "<br />Status UnKnown.";
                }
                else
                {
                    emailBody += "<br />";
                    emailBody += "<br />Status:";
                    emailBody += Utils.HtmlTableFromDataTable(objDT2, "width: 100%", "background-color: #dff2ec; padding: 2px");

                    var emailBody2 = "";
                    emailBody2 += "Dear Applicant,<br />";
                    emailBody2 += $@"<br />Application: {objData.CacRegistrationAppnFK}";
                    // Only the first row of the result is read.
                    emailBody2 += $@"<br />Company Name: {HttpUtility.HtmlEncode(objDT2.Rows[0]["Company Name"]?.ToString())}";
                    emailBody2 += $@"<br />Current Status: {HttpUtility.HtmlEncode(objDT2.Rows[0]["Current Status"]?.ToString())}";
                    emailBody2 += "<br /><br />Thank you.";

                    // An empty applicant email, including a database NULL whose ToString is empty,
                    // falls back to a fixed mailbox.
                    var emailTo2 = objDT2.Rows[0]["Apllicant Email"].ToString() == "" ? "orders@mail.example" : objDT2.Rows[0]["Apllicant Email"].ToString();

                    var emailFrom = await CommonBusinessLogic.GetUserEmail();
                    // The Agent column goes in the third argument, which the other SendMail calls
                    // here leave empty. The subject ends with the current status text.
                    await Utils.SendMail(emailTo2, emailFrom, objDT2.Rows[0]["Agent"].ToString(), "", emailBody2, "GarriRel(eFinancials " + clientName.ToUpper() + ") - " + objDT2.Rows[0]["Current Status"]?.ToString(), true, null, null);
                    emailTo2 = null;
                    emailFrom = null;
                }

                // The agent email is sent after any applicant email, whatever the status queries
                // returned.
                var emailFrom2 = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailFrom2, "", "", emailBody, "GarriRel(eFinancials " + clientName.ToUpper() + ") - Application Updated.");
            }

            if (!string.IsNullOrEmpty(mobileNo))
            {
                await Utils.SendSMS(mobileNo, "Application updated on GarriRel(eFinancials " + clientName + ").", "", "CAC", "", "");
            }
        }
        /// <summary>
        /// Notifies about an invoice item deduction. The caller-supplied sin is shown HtmlEncoded
        /// in both the greeting and the body, and the subject follows the action.
        /// </summary>
        public static async System.Threading.Tasks.Task CreatedEmailSmsAsync(InvoiceItemDeduction objData, CrudAction action = CrudAction.Create, string sin= "", bool smsOnly = false)
        {
            var clientName = Utils.GetClientName();

            string emailTo = "", mobileNo = "";
            (emailTo, mobileNo) = await Utils.GetEmailSmsAddress(objData._TableName, objData.EntryID, emailTo, mobileNo);

            if (emailTo != "")
            {
                var emailSubject = "";

                // The subject defaults to the Create text. Edit and Delete overwrite it, and any
                // other action keeps the default.
                emailSubject = "New Deduction Added.";
                if (action == Utils.CrudAction.Edit) emailSubject = "Deduction Updated.";
                if (action == Utils.CrudAction.Delete) emailSubject = "Deduction Deleted.";

                var emailBody = "";

                emailBody = $@"
                    Dear CAC Agent,<br />
                    <br />
                    A <b>Deduction</b> has been received for '{HttpUtility.HtmlEncode(sin)}'
                    ";


                emailBody += "<br />";
                emailBody += $@"<br />EntryID: {objData.EntryID}";
                if (action == CrudAction.Create) emailBody += $@"<br />CreatedBy: {HttpUtility.HtmlEncode(objData.CreatedBy)}";
                if (action == CrudAction.Edit) emailBody += $@"<br />UpdatedBy: {HttpUtility.HtmlEncode(objData.UpdatedBy)}";
                if (action == CrudAction.Delete) emailBody += $@"<br />UpdatedBy: {HttpUtility.HtmlEncode(objData.UpdatedBy)}";
                emailBody += $@"<br />SIN: {HttpUtility.HtmlEncode(sin)}";
                emailBody += $@"<br />Remarks: {HttpUtility.HtmlEncode(objData.Remarks)}";

                var emailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailFrom, "", "", emailBody, "GarriRel(eFinancials " + clientName.ToUpper() + ") - " + emailSubject);
            }

            if (!string.IsNullOrEmpty(mobileNo))
            {
                // Same SMS text as for processing steps, except the client name is uppercased
                // here.
                await Utils.SendSMS(mobileNo, "Application updated on GarriRel(eFinancials " + clientName.ToUpper() + ").", "", "CAC", "", "");
            }
        }
    }
}
