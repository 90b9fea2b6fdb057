/*
 * Builds and sends notification emails and SMS messages for three record kinds: vacancy processing
 * entries, VAT filings and VAT-in entries. Each public method reads the client name, looks up an
 * email and SMS address keyed by the record's table name and entry ID, and, when an address is
 * non-empty, builds an HTML body from the record's fields and passes it to the shared mail or SMS
 * helper. The sender of each email is the current user's address from
 * CommonBusinessLogic.GetUserEmail. The vacancy method also runs a SQL query for related rows and
 * sends a second message to a per-action user address. The VAT filing method appends links to
 * attachment files it finds on disk under the web root.
 */
using System;
using System.Data;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using DocumentFormat.OpenXml;
using System.Data.Entity;
using System.Security.Cryptography;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Web.Helpers;
using System.Net.Mail;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;
using static ErpWeb.Services.MyCode.Utils;
using System.Web.Mvc;
using System.Linq;
using System.Web;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using System.IO;
using System.Data.SqlClient;
using System.Linq.Expressions;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.Web.Http;
using DocumentFormat.OpenXml.Office.CustomUI;
using System.Web.Http.Filters;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Contains business logic.
    /// </summary>
    public partial class BusinessLogic
    {
        #region Email Functions

        /// <summary>
        /// Handle emailing of CRUD actions
        /// </summary>
        /// <param name="vacancyProcessing"></param>
        /// <param name="crudAction"></param>
        /// <returns></returns>
        public async Task VacancyProcessingNotification(VacancyProcessing vacancyProcessing, MyCode.Utils.CrudAction crudAction)
        {
            //Get client name
            string ClientName = MyCode.Utils.GetClientName();

            //Get emailsms address of the receipient of the email / sms
            string recepientAddress = "", smsAddress = "";
            (recepientAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(vacancyProcessing._TableName,
                                                  vacancyProcessing.EntryID,
                                                  recepientAddress,
                                                  smsAddress);

            // An empty string means no email recipient is set for this record; the whole email
            // block is then skipped, including the lookup query and the second message to the
            // action's user, but the SMS branch below still runs on its own.
            if (recepientAddress != "")
            {
                // The body is HTML because SendMail gets true for its HTML flag below; free-text
                // fields such as Notes and SysRef are HTML-encoded, while keys and dates are
                // concatenated as they are.
                string bodyMsg = "<h3 style='color: #13B5EA; '>Vacancy Processing</h3>";
                bodyMsg = bodyMsg + "<b>ID</b>: " + vacancyProcessing.EntryID.ToString() + "<br />";
                // At most one of these three lines matches, so the body names CreatedBy on Create
                // and UpdatedBy on Edit or Delete; any other CrudAction value adds no actor line.
                if (crudAction == MyCode.Utils.CrudAction.Create) bodyMsg = bodyMsg + "<b>Created by</b>: " + vacancyProcessing.CreatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Edit) bodyMsg = bodyMsg + "<b>Edited by</b>: " + vacancyProcessing.UpdatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Delete) bodyMsg = bodyMsg + "<b>Deleted by</b>: " + vacancyProcessing.UpdatedBy.ToString() + "<br />";
                // Vacancy and action appear only as raw key values here; readable names come from
                // the query tables appended further down.
                bodyMsg = bodyMsg + "<b>Vacancy</b>: " + vacancyProcessing.VacancyFK.ToString() + "<br />";
                bodyMsg = bodyMsg + "<b>Vacancy Processing Action</b>: " + vacancyProcessing.VacancyProcessingActionFK.ToString() + "<br />";
                bodyMsg = bodyMsg + "<b>Action By</b>: " + vacancyProcessing.ActionBy.ToString() + "<br />";
                // The "dd MMM yyyy" pattern gives a two-digit day, an abbreviated month name from
                // the current culture and a four-digit year.
                bodyMsg = bodyMsg + "<b>Date Started</b>: " + vacancyProcessing.DateStarted.ToString("dd MMM yyyy") + "<br />";
                // DateCompleted is nullable, so the line is left out entirely rather than printed
                // empty while the step is still open.
                if (vacancyProcessing.DateCompleted != null) bodyMsg = bodyMsg + "<b>Date Completed</b>: " + vacancyProcessing.DateCompleted.Value.ToString("dd MMM yyyy") + "<br />";
                if (vacancyProcessing.Notes != null) bodyMsg = bodyMsg + "<b>Notes</b>: " + HttpUtility.HtmlEncode(vacancyProcessing.Notes) + "<br />";
                if (vacancyProcessing.SysRef != null) bodyMsg = bodyMsg + "<b>SysRef</b>: " + HttpUtility.HtmlEncode(vacancyProcessing.SysRef) + "<br />";

                //Getting data to send to user
                StringBuilder strSQL = new StringBuilder();
                //vacancy
                strSQL.Append("SELECT [OrganisationFK]                                           AS [Organisation] ");
                strSQL.Append("      , [VacancyTitle]                                                             ");
                strSQL.Append("FROM   [Vacancy]                                                                   ");
                // The key's ToString() text is placed straight into the WHERE clause; the second
                // SELECT appended after it has no WHERE, so it covers every row of
                // VacancyProcessingAction.
                strSQL.Append("WHERE  [VacancyID] = " + vacancyProcessing.VacancyFK.ToString() + "                ");
                //vacancyProcessingAction
                strSQL.Append("SELECT [VacancyProcessingActionName]                              AS [Action]      ");
                strSQL.Append("      , [VacancyProcessingActionEmailMessage]                     AS [EmailMessage]");
                strSQL.Append("      , [VacancyProcessingActionSMSMessage]                       AS [SMSMessage]  ");
                strSQL.Append("      , [VacancyProcessingActionEmailAlertToUser]                 AS [EmailAlertToUser]");
                strSQL.Append("      , [VacancyProcessingActionUserEmailAddress]                 AS [UserEmailAddress]");
                strSQL.Append("FROM   [VacancyProcessingAction]                                                   ");

                // Both SELECT statements go to GetDTAsync as one command text, and whatever table
                // it returns is what gets rendered below.
                DataTable dt = await MyCode.Utils.GetDTAsync(strSQL.ToString());

                // A null table is treated the same as one with zero rows, so the admin email still
                // goes out and simply states that nothing related was found.
                if (dt == null || dt.Rows.Count == 0)
                {
                    bodyMsg = bodyMsg + "<br /><br />No Associated Records";
                }
                else
                {
                    bodyMsg = bodyMsg + "<br /><br />Associated Records<br />";
                    // HtmlTableFromDataTable renders the rows as an HTML table appended after the
                    // record details.
                    bodyMsg = bodyMsg + MyCode.Utils.HtmlTableFromDataTable(dt);
                }

                //To the user for reminder
                dt = await MyCode.Utils.GetDTAsync(strSQL.ToString().Replace("vacancyProcessingActionID", "vacancyProcessingActionID"));

                // This second result feeds the message to the action's user; when it is null or
                // empty, the admin body records the error and no user message is sent.
                if (dt == null || dt.Rows.Count == 0)
                {
                    bodyMsg = bodyMsg + "<br /><br />ERROR: Could not send email to user. No record";
                }
                else
                {
                    bodyMsg = bodyMsg + "<br /><br />Email to the User: ";
                    bodyMsg = bodyMsg + MyCode.Utils.HtmlTableFromDataTable(dt);

                    // The user message repeats the vacancy key and adds Organisation and
                    // VacancyTitle from the first row only; any further rows are ignored here.
                    string emailMsgToUser = "New Vacancy Processing on Vacancy<br />";
                    emailMsgToUser = emailMsgToUser + "<b>Vacancy</b>: " + vacancyProcessing.VacancyFK.ToString() + "<br />";
                    // A database null in these columns is DBNull rather than null, and its
                    // ToString() gives empty text, so the line still appears with no value.
                    emailMsgToUser = emailMsgToUser + "<b>Organisation</b>: " + HttpUtility.HtmlEncode(dt.Rows[0]["Organisation"]?.ToString()) + "<br />";
                    emailMsgToUser = emailMsgToUser + "<b>Vacancy Title</b>: " + HttpUtility.HtmlEncode(dt.Rows[0]["VacancyTitle"]?.ToString()) + "<br />";
                    emailMsgToUser += "<br />";

                    // An empty UserEmailAddress, which is also what a DBNull converts to, falls
                    // back to a fixed address, so SendMail always gets a non-empty recipient.
                    string userEmailAddress = dt.Rows[0]["UserEmailAddress"].ToString() == "" ? "noreply@example.com" : dt.Rows[0]["UserEmailAddress"].ToString();

                    // The current user is the sender, passed as the second argument to SendMail,
                    // as in the admin message below.
                    var userEmail = await CommonBusinessLogic.GetUserEmail();

                    // The subject is the upper-cased client name plus the vacancy title from the
                    // first row; this call passes two extra null arguments that the admin call
                    // below leaves out.
                    await MyCode.Utils.SendMail(userEmailAddress, userEmail, "", "", emailMsgToUser, ClientName.ToUpper() + " - Vacancy: " + dt.Rows[0]["VacancyTitle"]?.ToString(), true, null, null);
                }

                string mailTo = recepientAddress;

                var myUserEmail = await CommonBusinessLogic.GetUserEmail();

                // The admin message is sent last, so it carries any error text or user-message
                // table added above; its subject is the upper-cased client name followed by " -
                // ERP".
                await MyCode.Utils.SendMail(mailTo, myUserEmail, "", "", bodyMsg, ClientName.ToUpper() + " - ERP", true);

            }

            // SMS sending is independent of the email branch: it runs whenever an SMS address
            // exists and sends a fixed text naming the client, with the configured sender ID.
            if (smsAddress != "")
            {
                await MyCode.Utils.SendSMS(smsAddress,
                                    "New Vacancy Processing On Your " + ClientName,
                                    "",
                                    WebConfig.SmsSenderId,
                                    "",
                                    "");
            }
        }

        /// <summary>
        /// Handles emailing for vat filing notification upon action's triggering
        /// </summary>
        /// <param name="vatFiling"></param>
        /// <param name="crudAction"></param>
        /// <param name="reference"></param>
        /// <param name="isBulk"></param>
        /// <returns></returns>
        public async Task VatFilingNotification(VatFiling vatFiling, MyCode.Utils.CrudAction crudAction, string reference = "", bool isBulk = false)
        {
            //Get client name
            string ClientName = MyCode.Utils.GetClientName();

            //Get emailsms address of the receipient of the email / sms
            string recepientAddress = "", smsAddress = "";
            (recepientAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(vatFiling._TableName,
                                                  vatFiling.EntryID,
                                                  recepientAddress,
                                                  smsAddress);
            // As in the vacancy method, an empty recipient skips the body, the attachment links
            // and the email, while the SMS check further down still runs.
            if (recepientAddress != "")
            {
                string bodyMsg = "<h3 style='color: #13B5EA; '>Vat Filing</h3>";
                bodyMsg = bodyMsg + "<b>ID</b>: " + vatFiling.EntryID.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Create) bodyMsg = bodyMsg + "<b>Created by</b>: " + vatFiling.CreatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Edit) bodyMsg = bodyMsg + "<b>Edited by</b>: " + vatFiling.UpdatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Delete) bodyMsg = bodyMsg + "<b>Deleted by</b>: " + vatFiling.UpdatedBy.ToString() + "<br />";
                bodyMsg = bodyMsg + "<b>Customer Tax Authority</b>: " + vatFiling.CustomerTaxAuthorityFK.ToString() + "<br />";
                bodyMsg = bodyMsg + "<b>Period Starts</b>: " + vatFiling.PeriodCoveredStart.ToString("dd MMM yyyy") + "<br />";
                bodyMsg = bodyMsg + "<b>Period Ends</b>: " + vatFiling.PeriodCoveredEnd.ToString("dd MMM yyyy") + "<br />";
                bodyMsg = bodyMsg + "<b>Filing Date</b>: " + vatFiling.FilingDate.ToString("dd MMM yyyy") + "<br />";
                // When CurrencyFK has a value, the key and the CurrencyName of CurrencyCurrencyFK
                // are shown joined by a slash.
                if (vatFiling.CurrencyFK.HasValue) bodyMsg = bodyMsg + "<b>Currency</b>: " + vatFiling.CurrencyFK.ToString() + "/" + vatFiling.CurrencyCurrencyFK.CurrencyName + "<br />";
                // N2 gives two decimals and culture group separators, so 1234.5 prints as
                // "1,234.50" under a culture that groups with commas; each optional amount is
                // printed only when it has a value.
                if (vatFiling.VatInFromSales.HasValue) bodyMsg = bodyMsg + "<b>VAT In From Sales</b>: " + vatFiling.VatInFromSales.Value.ToString("N2") + "<br />";
                if (vatFiling.VatOutFromPurchases.HasValue) bodyMsg = bodyMsg + "<b>VAT Out From Purchases</b>: " + vatFiling.VatOutFromPurchases.Value.ToString("N2") + "<br />";
                if (vatFiling.VatBillDetailsFK.HasValue) bodyMsg = bodyMsg + "<b>VAT Bill Details</b>: " + vatFiling.VatBillDetailsFK.Value.ToString("N2") + "<br />";
                if (vatFiling.SalesTaxBillDetailsFK.HasValue) bodyMsg = bodyMsg + "<b>Sales Tax Bill Details</b>: " + vatFiling.SalesTaxBillDetailsFK.Value.ToString("N2") + "<br />";
                if (vatFiling.SysRef != null) bodyMsg = bodyMsg + "<b>SysRef</b>: " + HttpUtility.HtmlEncode(vatFiling.SysRef) + "<br />";

                //attachment links
                var vatFilingAttachments = await vatFiling.VatFilingAttachmentVatFilingFKs();

                // The attachment records only decide whether to look for files; the links
                // themselves come from files that actually exist in the folder.
                if (vatFilingAttachments.Any())
                {
                    vatFilingAttachments = null;

                    // Files are expected under ~/files/{client}/{entry ID}; MapPath turns that
                    // into a physical folder and needs a current HTTP request, because
                    // HttpContext.Current is used.
                    string basePath = System.Web.HttpContext.Current.Server.MapPath($"~/files/{ClientName}/{vatFiling.EntryID}");

                    if (Directory.Exists(basePath))
                    {
                        bodyMsg += "<br/>";

                        //this is needed because standard mapping works only for root urls
                        string rootFolder = System.Web.HttpContext.Current.Server.MapPath("~/");
                        // rootUrl is the scheme plus the host and port of the current request,
                        // ending in a slash.
                        string rootUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";

                        // Swapping the physical root for the URL root and backslashes for slashes
                        // turns the folder path into a URL: with root R and basePath R +
                        // "files\X\42", baseUrl becomes rootUrl + "files/X/42". This depends on
                        // basePath starting with the exact text of rootFolder.
                        string baseUrl = basePath.Replace(rootFolder, rootUrl).Replace(@"\", @"/");

                        // The attachment list is fetched again here, and it is this second list
                        // that gets enumerated for links.
                        var vatFilingAttachments2 = await vatFiling.VatFilingAttachmentVatFilingFKs();

                        foreach (var vatFilingAttachment in vatFilingAttachments2)
                        {
                            // Null entries and attachments whose file is not in the folder are
                            // skipped without notice, so the email lists only files present on
                            // disk.
                            if (vatFilingAttachment == null || !File.Exists(Path.Combine(basePath, vatFilingAttachment.Filename)))
                                continue;

                            // UrlEncode turns spaces into "+", which is then rewritten as "%20"; a
                            // literal plus is already encoded as "%2B", so "my report.pdf" becomes
                            // "my%20report.pdf" and a plus sign in a name survives.
                            var fileUrl = baseUrl + "/" + HttpUtility.UrlEncode(vatFilingAttachment.Filename).Replace("+", "%20");

                            // The same URL serves as both the href and the visible link text.
                            bodyMsg += $@"<a href=""{fileUrl}"">{fileUrl}</a><br/>";
                        }
                    }
                }

                //To
                string mailTo = recepientAddress;

                var userEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject is the upper-cased client name followed by " - Organisation Vat
                // Filing".
                await MyCode.Utils.SendMail(mailTo, userEmail, "", "", bodyMsg, ClientName.ToUpper() + " - Organisation Vat Filing", true);
            }

            // This SMS goes out whenever an SMS address exists, whether or not an email was sent.
            if (smsAddress != "")
            {
                await MyCode.Utils.SendSMS(smsAddress,
                                    "New Vat Filing On " + ClientName,
                                    "",
                                    WebConfig.SmsSenderId,
                                    "",
                                    "");
            }
        }

        /// <summary>
        /// Handles emailing for vat in notification upon action's triggering
        /// </summary>
        /// <param name="vatIn"></param>
        /// <param name="crudAction"></param>
        /// <param name="reference"></param>
        /// <param name="isBulk"></param>
        /// <returns></returns>
        public async Task VatInNotification(VatIn vatIn, MyCode.Utils.CrudAction crudAction, string reference = "", bool isBulk = false)
        {
            //Get client name
            string ClientName = MyCode.Utils.GetClientName();

            //Get emailsms address of the receipient of the email / sms
            string recepientAddress = "", smsAddress = "";
            (recepientAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(vatIn._TableName,
                                                  vatIn.EntryID,
                                                  recepientAddress,
                                                  smsAddress);

            if (recepientAddress != "")
            {
                // The subject text serves only as the heading; if none of the three actions
                // matches, it stays empty and the heading is blank.
                string emailSubject = "";
                if (crudAction == MyCode.Utils.CrudAction.Create) emailSubject += "New Record";
                if (crudAction == MyCode.Utils.CrudAction.Edit) emailSubject += "Edited Record";
                if (crudAction == MyCode.Utils.CrudAction.Delete) emailSubject += "Deleted Record";

                string bodyMsg = "<h3 style='color: #13B5EA; '>" + emailSubject + "</h3>";
                bodyMsg = bodyMsg + "<b>ID</b>: " + vatIn.EntryID.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Create) bodyMsg = bodyMsg + "<b>Created by</b>: " + vatIn.CreatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Edit) bodyMsg = bodyMsg + "<b>Edited by</b>: " + vatIn.UpdatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Delete) bodyMsg = bodyMsg + "<b>Deleted by</b>: " + vatIn.UpdatedBy.ToString() + "<br />";
                bodyMsg = bodyMsg + "<b>Organisation</b>: " + vatIn.OrganisationFK.ToString() + "<br />";
                // These two amounts are non-nullable on VatIn, so they are always printed with N2,
                // unlike the optional amounts on VatFiling.
                bodyMsg = bodyMsg + "<b>VAT-IN Sales</b>: " + vatIn.VatInFromSales.ToString("N2") + "<br />";
                bodyMsg = bodyMsg + "<b>VAT-In PurchasesS</b>: " + vatIn.VatOutFromPurchases.ToString("N2") + "<br />";
                // Period is optional and is left out when null.
                if (vatIn.Period != null) bodyMsg = bodyMsg + "<b>Period</b>: " + vatIn.Period.Value.ToString("dd MMM yyyy") + "<br />";
                if (vatIn.Notes != null) bodyMsg = bodyMsg + "<b>Notes</b>: " + HttpUtility.HtmlEncode(vatIn.Notes) + "<br />";
                if (vatIn.SysRef != null) bodyMsg = bodyMsg + "<b>SysRef</b>: " + HttpUtility.HtmlEncode(vatIn.SysRef) + "<br />";

                var myUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The recipient comes from the address lookup and the sender is the current user;
                // the subject is the upper-cased client name followed by " - Organisation Vat In".
                await MyCode.Utils.SendMail(recepientAddress, myUserEmail, "", "", bodyMsg, ClientName.ToUpper() + " - Organisation Vat In", true);

                // Unlike the two methods above, this SMS check sits inside the email branch, so an
                // SMS is sent only when an email address was also found.
                if (smsAddress != "")
                {
                    await MyCode.Utils.SendSMS(smsAddress,
                                        "New Vat In On Your " + ClientName,
                                        "",
                                        WebConfig.SmsSenderId,
                                        "",
                                        "");
                }
            }
        }
        #endregion Email Functions
    }

}
