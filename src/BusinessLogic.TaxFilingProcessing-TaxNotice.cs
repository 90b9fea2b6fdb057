/*
 * Sends e-mail and SMS notices when tax filing processing records, their assessments, their
 * payments and tax notices are created, edited or deleted. Each method first asks
 * Utils.GetEmailSmsAddress for the subscriber mail and SMS addresses tied to the record's table
 * name and EntryID. An empty mail string skips the mail block and an empty SMS string skips the
 * text; the two checks are independent. Mail bodies are plain text built line by line with CRLF
 * breaks and are sent from the current user's address, taken from
 * CommonBusinessLogic.GetUserEmail. The processing notice also queries the parent TaxFiling to add
 * HTML tables and mail a reminder to the person responsible, and the tax notice mail attaches
 * files resolved against the site root.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Sends up to two mails and one SMS. If a person responsible is found, that person's
        /// reminder is sent before the subscriber mail, which always carries the record fields plus
        /// the lookup results or marker texts.
        /// </summary>
        public async Task SendTaxFilingProcessingNotification(TaxFilingProcessing taxFilingProcessing, CrudAction crudAction)
        {
            // The client name appears upper-cased in mail subjects and unchanged in the SMS text.
            string s = Utils.GetClientName();
            string _Subs = "";
            string _Sms = "";
            (_Subs, _Sms) = await Utils.GetEmailSmsAddress(taxFilingProcessing._TableName, taxFilingProcessing.EntryID, _Subs, _Sms);
            if (_Subs != "")
            {
                string s1 = "Tax Filing Processing Notification" + "\r\n\r\n" +
                "Entry ID: " + taxFilingProcessing.EntryID + "\r\n";
                // These are separate ifs on distinct enum values, so at most one actor line
                // appears; any other CrudAction value adds none.
                if (crudAction == Utils.CrudAction.Create)
                    s1 += "Created By: " + taxFilingProcessing.CreatedBy + "\r\n";
                if (crudAction == Utils.CrudAction.Edit)
                    s1 += "Updated By: " + taxFilingProcessing.UpdatedBy + "\r\n";
                // A deletion reports the UpdatedBy field as its actor.
                if (crudAction == Utils.CrudAction.Delete)
                    s1 += "Deleted By: " + taxFilingProcessing.UpdatedBy + "\r\n";
                // The format "hh:mm tt" gives a 12-hour clock with AM/PM, so a start at 14:05
                // shows as 02:05 PM.
                s1 += "Tax Filing: " + taxFilingProcessing.TaxFilingFK + "\r\n" +
                "Tax Filing Processing Action: " + taxFilingProcessing.TaxFilingProcessingActionFK + "\r\n" +
                "Action By: " + taxFilingProcessing.ActionBy + "\r\n" +
                "Date Started: " + taxFilingProcessing.DateStarted.ToString("yyyy-MM-dd hh:mm tt") + "\r\n";
                // Optional fields are appended only when they are non-null, so a missing value
                // leaves no empty label in the mail.
                if (taxFilingProcessing.DateCompleted != null) s1 += "Date Completed: " + taxFilingProcessing.DateCompleted.Value.ToString("yyyy-MM-dd hh:mm tt") + "\r\n";
                if (taxFilingProcessing.Notes != null) s1 += "Notes: " + taxFilingProcessing.Notes + "\r\n";
                if (taxFilingProcessing.SysRef != null) s1 += "System Reference: " + taxFilingProcessing.SysRef + "\r\n";

                string str = "";

                // Fetches the parent TaxFiling row with the responsible person's name and address
                // and the currency code. The FK value is concatenated into the WHERE clause, and
                // _CommonTables is prefixed to the Currency table name.
                str += "SELECT " + "\r\n";
                str += "a.EntryID, (b.FirstName + ' ' + b.LastName) AS PersonResponsible, b.EmailAddress, " + "\r\n";
                str += "c.Currency, a.TaxPayableAmount, a.PayableDueDate, a.Notes " + "\r\n";
                str += "FROM TaxFiling AS a " + "\r\n";
                str += "LEFT JOIN Person AS b ON a.Person_PersonResponsibleFK = b.EntryID " + "\r\n";
                str += "LEFT JOIN " + _CommonTables + "Currency AS c ON a.Currency_CurrencyFK = c.EntryID " + "\r\n";
                str += "WHERE a.EntryID = " + taxFilingProcessing.TaxFilingFK + " " + "\r\n";

                DataTable _Tbl = null;
                _Tbl = await Utils.GetDTAsync(str);
                // A null or empty result does not stop the mail; a marker text takes the place of
                // the table.
                if (_Tbl == null || _Tbl.Rows.Count == 0)
                {
                    s1 += "NULL METHOD DATATABLE";
                }
                else
                {
                    s1 += "Additional Info here: " + "\r\n";
                    // The table is rendered as HTML at 450px wide under the caption "Tax Filing".
                    s1 += Utils.HtmlTableFromDataTable(_Tbl, "450px", "Tax Filing");
                }

                // Reruns the same query text with the Person join turned into an INNER join, so a
                // row returns only when a matching person exists. The Replace works only while the
                // query contains exactly "LEFT JOIN Person". The Currency join stays LEFT.
                _Tbl = await Utils.GetDTAsync(str.Replace("LEFT JOIN Person", "INNER JOIN Person"));
                // If no row returns, no person responsible was joined, so the subscriber mail
                // notes this and no reminder is sent.
                if (_Tbl == null || _Tbl.Rows.Count == 0)
                {
                    s1 += "NO PERSON RESPONSIBLE";
                }
                else
                {
                    s1 += "Person Responsible Info here: " + "\r\n";
                    s1 += Utils.HtmlTableFromDataTable(_Tbl, "100%", "Person Responsible");

                    // The reminder body reads only the first row of the INNER JOIN result.
                    string s2 = "";
                    s2 += "Tax Filing Processing Reminder" + "\r\n\r\n";
                    s2 += "Tax Filing Reference: " + taxFilingProcessing.TaxFilingFK + "\r\n";
                    s2 += "Tax Payable Amount: " + _Tbl.Rows[0]["TaxPayableAmount"]?.ToString() + "\r\n";
                    s2 += "Person Responsible: " + _Tbl.Rows[0]["PersonResponsible"]?.ToString() + "\r\n";
                    s2 += "\r\n" + "Please review this tax filing." + "\r\n";

                    // A database null converts to an empty string, so a person without an address
                    // gets the fixed fallback address as the recipient.
                    string p_EmailAddress = _Tbl.Rows[0]["EmailAddress"].ToString() == "" ? "forms@notifications.example" : _Tbl.Rows[0]["EmailAddress"].ToString();

                    string email = await CommonBusinessLogic.GetUserEmail();

                    // The filing's Notes value goes in as the third argument, and the subject
                    // names the person responsible.
                    await Utils.SendMail(p_EmailAddress, email, _Tbl.Rows[0]["Notes"].ToString(), "", s2, "" + s.ToUpper() + " - Tax Filing Processing for " + _Tbl.Rows[0]["PersonResponsible"]?.ToString(), true, null, null);

                    p_EmailAddress = null;
                    email = null;
                    s2 = null;
                }

                // The subscriber mail goes out after the reminder, so a failure in the reminder
                // send stops it from being sent.
                string _MailTo = _Subs;
                string user_email = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_MailTo, user_email, "", "", s1, "" + s.ToUpper() + " - Tax Filing Processing", true, "");
                _MailTo = null;
                user_email = null;
                s1 = null;
                str = null;
                _Tbl = null;
            }
            // The SMS runs even when there is no mail address; its text carries only the client
            // name, not the record details.
            if (_Sms != "")
                await Utils.SendSMS(_Sms, "Tax Filing Processing: " + s + " Notification", "", "9421", "", "");
        }

        /// <summary>
        /// Mails subscribers a field summary of one assessment row and texts SMS subscribers.
        /// _Message and _FormBased are accepted but not read here.
        /// </summary>
        public async Task SendTaxFilingProcessingAssessmentNotification(TaxFilingProcessingAssessment taxFilingProcessingAssessment, CrudAction crudAction, string _Message = "", bool _FormBased = false)
        {
            string s = Utils.GetClientName();
            string _Subs = "";
            string _Sms = "";
            (_Subs, _Sms) = await Utils.GetEmailSmsAddress(taxFilingProcessingAssessment._TableName, taxFilingProcessingAssessment.EntryID, _Subs, _Sms);
            if (_Subs != "")
            {
                // The body heading matches the processing notice; only the subject tells an
                // assessment mail apart.
                string s1 = "Tax Filing Processing Notification" + "\r\n\r\n" +
                "Entry ID: " + taxFilingProcessingAssessment.EntryID + "\r\n";
                if (crudAction == Utils.CrudAction.Create)
                    s1 += "Created By: " + taxFilingProcessingAssessment.CreatedBy + "\r\n";
                if (crudAction == Utils.CrudAction.Edit)
                    s1 += "Updated By: " + taxFilingProcessingAssessment.UpdatedBy + "\r\n";
                if (crudAction == Utils.CrudAction.Delete)
                    s1 += "Deleted By: " + taxFilingProcessingAssessment.UpdatedBy + "\r\n";
                s1 += "Tax Filing Processing: " + taxFilingProcessingAssessment.TaxFilingProcessingFK + "\r\n" +
                "Income Source: " + taxFilingProcessingAssessment.IncomeSourceFK + "\r\n" +
                "Taxable Item: " + taxFilingProcessingAssessment.TaxableItemFK + "\r\n";
                // The currency line joins the FK with the name from the CurrencyCurrencyFK
                // navigation, and it is built only when CurrencyFK has a value.
                if (taxFilingProcessingAssessment.CurrencyFK != null) s1 += "Currency: " + taxFilingProcessingAssessment.CurrencyFK + "-" + taxFilingProcessingAssessment.CurrencyCurrencyFK.CurrencyName + "\r\n";
                // "#,##0.00" groups thousands and keeps two decimals, so 1234.5 prints as
                // 1,234.50; the separators follow the current culture.
                s1 += "Taxable Amount: " + taxFilingProcessingAssessment.TaxableAmount.ToString("#,##0.00") + "\r\n" +
                "Tax Payable Amount: " + taxFilingProcessingAssessment.TaxPayableAmount.ToString("#,##0.00") + "\r\n" +
                "Payable Due Date: " + taxFilingProcessingAssessment.PayableDueDate.ToString("yyyy-MM-dd hh:mm tt") + "\r\n";
                // The BillDetailsFK value is printed in the same two-decimal number format as the
                // amounts.
                if (taxFilingProcessingAssessment.BillDetailsFK != null) s1 += "Bill Details: " + taxFilingProcessingAssessment.BillDetailsFK.Value.ToString("#,##0.00") + "\r\n";
                if (taxFilingProcessingAssessment.SysRef != null) s1 += "System Reference: " + taxFilingProcessingAssessment.SysRef + "\r\n";

                string _Emails = _Subs;
                string email = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_Emails, email, "", "", s1, "" + s.ToUpper() + " - Tax Filing Processing Assessment", true, "");

                _Emails = null;
                email = null;
                s1 = null;
            }
            if (_Sms != "")
                await Utils.SendSMS(_Sms, "Tax Filing Processing Assessment: " + s + " Notification", "", "9421", "", "");
        }

        /// <summary>
        /// Works like the assessment notice, with a Payment subject and SMS text. _Message and
        /// _FormBased are not read.
        /// </summary>
        public async Task SendTaxFilingProcessingPaymentsNotification(TaxFilingProcessingPayments taxFilingProcessingPayments, CrudAction crudAction, string _Message = "", bool _FormBased = false)
        {
            string s = Utils.GetClientName();
            string _Subs = "";
            string _Sms = "";
            (_Subs, _Sms) = await Utils.GetEmailSmsAddress(taxFilingProcessingPayments._TableName, taxFilingProcessingPayments.EntryID, _Subs, _Sms);
            if (_Subs != "")
            {
                string s1 = "Tax Filing Processing Notification" + "\r\n\r\n" +
                "Entry ID: " + taxFilingProcessingPayments.EntryID + "\r\n";
                if (crudAction == Utils.CrudAction.Create)
                    s1 += "Created By: " + taxFilingProcessingPayments.CreatedBy + "\r\n";
                if (crudAction == Utils.CrudAction.Edit)
                    s1 += "Updated By: " + taxFilingProcessingPayments.UpdatedBy + "\r\n";
                if (crudAction == Utils.CrudAction.Delete)
                    s1 += "Deleted By: " + taxFilingProcessingPayments.UpdatedBy + "\r\n";
                // Unlike the assessment body, Notes is always written, so a null value leaves an
                // empty "Notes:" line.
                s1 += "Tax Filing Processing: " + taxFilingProcessingPayments.TaxFilingProcessingFK + "\r\n" +
                "Income Source: " + taxFilingProcessingPayments.IncomeSourceFK + "\r\n" +
                "Taxable Item: " + taxFilingProcessingPayments.TaxableItemFK + "\r\n";
                if (taxFilingProcessingPayments.CurrencyFK != null) s1 += "Currency: " + taxFilingProcessingPayments.CurrencyFK + "-" + taxFilingProcessingPayments.CurrencyCurrencyFK.CurrencyName + "\r\n";
                s1 += "Taxable Amount: " + taxFilingProcessingPayments.TaxableAmount.ToString("#,##0.00") + "\r\n" +
                "Tax Payable Amount: " + taxFilingProcessingPayments.TaxPayableAmount.ToString("#,##0.00") + "\r\n" +
                "Payable Due Date: " + taxFilingProcessingPayments.PayableDueDate.ToString("yyyy-MM-dd hh:mm tt") + "\r\n" +
                "Notes: " + taxFilingProcessingPayments.Notes + "\r\n";
                if (taxFilingProcessingPayments.BillDetailsFK != null) s1 += "Bill Details: " + taxFilingProcessingPayments.BillDetailsFK.Value.ToString("#,##0.00") + "\r\n";
                if (taxFilingProcessingPayments.SysRef != null) s1 += "System Reference: " + taxFilingProcessingPayments.SysRef + "\r\n";

                string _Emails = _Subs;
                string email = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_Emails, email, "", "", s1, "" + s.ToUpper() + " - Tax Filing Processing Payment", true, "");

                _Emails = null;
                email = null;
                s1 = null;
            }
            if (_Sms != "")
                await Utils.SendSMS(_Sms, "Tax Filing Processing Payment: " + s + " Notification", "", "9421", "", "");
        }

        /// <summary>
        /// Mails subscribers the notice details with every attachment file attached, then texts SMS
        /// subscribers. _Message and _FormBased are not read.
        /// </summary>
        public async Task SendTaxNoticeNotification(TaxNotice taxNotice, CrudAction crudAction, string _Message = "", bool _FormBased = false)
        {
            string s = Utils.GetClientName();
            string _Subs = "";
            string _Sms = "";
            (_Subs, _Sms) = await Utils.GetEmailSmsAddress(taxNotice._TableName, taxNotice.EntryID, _Subs, _Sms);
            if (_Subs != "")
            {
                // The heading carries the upper-cased client name. Every field here is written
                // even when it is empty; only Date_Issued and SysRef are conditional below.
                string s1 = "Tax Notice Details - " + s.ToUpper() + "\r\n\r\n" +
                "Notice Stage: " + taxNotice.NoticeStageFK + "\r\n" +
                "Notice Number: " + taxNotice.NoticeNumber + "\r\n" +
                "Billing Entity: " + taxNotice.BillingEntity + "\r\n" +
                "Filing Period: " + taxNotice.FilingPeriod + "\r\n" +
                "Outstanding Amount: " + taxNotice.OutstandingAmount.ToString("#,##0.00") + "\r\n" +
                "Payable Due Date: " + taxNotice.PayableDueDate.ToString("yyyy-MM-dd hh:mm tt") + "\r\n" +
                "Notes: " + taxNotice.Notes + "\r\n" +
                "Location: " + taxNotice.Location + "\r\n" +
                "Description: " + taxNotice.Description + "\r\n" +
                "Imposed Fine: " + taxNotice.ImposedFine.ToString("#,##0.00") + "\r\n" +
                "Interest Cost: " + taxNotice.InterestCost.ToString("#,##0.00") + "\r\n" +
                "Total Amount Payable: " + taxNotice.TotalAmountPayable.ToString("#,##0.00") + "\r\n";
                if (taxNotice.Date_Issued != null) s1 += "Date Issued: " + taxNotice.Date_Issued.Value.ToString("yyyy-MM-dd hh:mm tt") + "\r\n";
                s1 += "Tax Officer: " + taxNotice.TaxOfficer + "\r\n" +
                "Status: " + taxNotice.StatusFK + "\r\n";
                if (taxNotice.SysRef != null) s1 += "System Reference: " + taxNotice.SysRef + "\r\n";
                // The current user's address becomes the sender of the notice mail.
                string prepared_by = await CommonBusinessLogic.GetUserEmail();

                // Loads the attachments stored against this notice's EntryID.
                ICollection<TaxNoticeAttachment> listAttachment = await TaxNoticeAttachmentCRUDController.GetTaxNoticeAttachmentByTaxNoticeFK(taxNotice.EntryID);
                // Despite its name, this list holds file system paths, which are passed to
                // SendMail as the attachment array.
                List<string> emails = new List<string>();
                if (listAttachment.Count > 0)
                {
                    string filePath = "";
                    foreach (TaxNoticeAttachment item in listAttachment)
                    {
                        // Server.MapPath("~") resolves the application root through
                        // HttpContext.Current, so this loop needs a live request context.
                        string projectPath = HttpContext.Current.Server.MapPath("~");
                        filePath = item.DocumentAttachmentName;
                        // Path.Combine returns the stored name alone when that name is already
                        // rooted; otherwise the name is taken as relative to the site root.
                        string path = Path.Combine(projectPath, filePath);
                        emails.Add(path);
                    }
                }

                // Recipients for the notice mail come from _Subs, as in the other notices.
                string _Emails = _Subs;
                string email = prepared_by;
                // With no attachments the array is empty, and the mail is sent without files.
                await Utils.SendMail(_Emails, email, "", "", s1, "" + s.ToUpper() + " Notice", true, "", emails.ToArray());

                _Emails = null;
                email = null;
                s1 = null;
            }
            // The SMS text names only the client and carries no notice number or amount.
            if (_Sms != "")
                await Utils.SendSMS(_Sms, "" + s + " Tax Notice Notification", "", "9421", "", "");
        }
    }
}
