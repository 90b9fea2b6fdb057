/*
 * Builds and sends notifications for four kinds of ERP records after a create, edit or delete:
 * stamp duty payment vouchers, stock shares, stock share holdings and support knowledge base
 * tasks. Each sender follows the same path. It reads the client name and passes the record's table
 * name and entry ID to MyCode.Utils.GetEmailSmsAddress, which returns an email target and a phone
 * target. An HTML summary is mailed only when the email is non-empty, and a short SMS is sent only
 * when the phone is non-empty. The two channels are checked separately, so one record can produce
 * a mail, an SMS, both or neither, and all four senders HTML-encode free-text values through the
 * shared HtmlField helper.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the payment voucher notification. Email and Phone start as "" and are passed into
        /// the lookup, then overwritten by the tuple it returns. A target the lookup leaves as ""
        /// therefore turns that channel off.
        /// </summary>
        public static async Task ProcessEzraPaymentEmail(StampDutyPayments modification, MyCode.Utils.CrudAction ActionQuery)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string Email = "";
            string Phone = "";
            (Email, Phone) = await MyCode.Utils.GetEmailSmsAddress(modification._TableName, modification.EntryID, Email, Phone);
            // The log calls, the mail body and the mail send all sit inside this check. An empty
            // email skips every one of them, but the phone check below still runs afterwards.
            if (Email != "")
            {
                // Logging happens only on Create. Edits and deletes are mailed without a file log
                // entry or an email log entry.
                if (ActionQuery == MyCode.Utils.CrudAction.Create) MyCode.Utils.LogAction(DateTime.Now, "File", "BusinessLogic.ProcessEzraPaymentEmail(" + Email + " " + Phone + ")", "");
                if (ActionQuery == MyCode.Utils.CrudAction.Create) MyCode.Utils.Emaillog("BusinessLogic.ProcessEzraPaymentEmail(" + Email + " " + Phone + ")", "");
                string HTML = "<h2><strong><u>Drafting of  Payment Voucher <u></strong></h2>";
                HTML = HTML + "<p><strong>Entry ID: </strong>" + modification.EntryID + "</p>";
                // At most one author line is added. Create shows CreatedBy, while Edit and Delete
                // both show UpdatedBy. Any other action value leaves the mail with no author line
                // at all.
                if (ActionQuery == MyCode.Utils.CrudAction.Create) HTML = HTML + "<p><strong>Created By: </strong>" + modification.CreatedBy + "</p>";
                if (ActionQuery == MyCode.Utils.CrudAction.Edit) HTML = HTML + "<p><strong>Updated By: </strong>" + modification.UpdatedBy + "</p>";
                if (ActionQuery == MyCode.Utils.CrudAction.Delete) HTML = HTML + "<p><strong>Updated By: </strong>" + modification.UpdatedBy + "</p>";
                HTML = HTML + "<p><strong>Document Type: </strong>" + modification.StampDutyFK + "</p>";
                // "d" is the short date pattern of the server's current culture, so the same
                // TransDate can read day-first or month-first depending on where the code runs.
                HTML = HTML + "<p><strong>TransDate: </strong>" + modification.TransDate.ToString("d") + "</p>";
                // Optional values are null-checked so that an absent value drops its whole
                // paragraph instead of showing an empty label. ValueDate.Value is read only inside
                // the check.
                if (modification.ValueDate != null) { HTML = HTML + "<p><strong>ValueDate: </strong>" + modification.ValueDate.Value.ToString("d") + "</p>"; }
                HTML = HTML + "<p><strong>Bank Account: </strong>" + modification.BankAccountFK + "</p>";
                // "n2" gives two decimals with group separators in the current culture. For
                // example, an Amount of 1234.5 renders as "1,234.50" under en-US.
                HTML = HTML + "<p><strong>Amount: </strong>" + modification.Amount.ToString("n2") + "</p>";
                // PaymentRef is printed without a null check. If it is null, HtmlField turns it
                // into "", so the label appears with an empty value.
                HTML = HTML + "<p><strong>PaymentRef: </strong>" + HtmlField(modification.PaymentRef) + "</p>";
                if (modification.ReceiptRef != null) HTML = HTML + "<p><strong>ReceiptRef: </strong>" + HtmlField(modification.ReceiptRef) + "</p>";
                // The currency name is read from the CurrencyCurrencyFK navigation whenever
                // CurrencyFK is set, so that related record must be loaded along with the voucher.
                // "-&gt;" is already encoded and shows as "->", for example "3->Shilling".
                if (modification.CurrencyFK != null) HTML = HTML + "<p><strong>Currency: </strong>" + modification.CurrencyFK + "-&gt;" + HtmlField(modification.CurrencyCurrencyFK.CurrencyName) + "</p>";
                // PaidBy and PostingChartFK use the same "n2" format as Amount, so a stored value
                // of 7 prints as "7.00".
                if (modification.PaidBy != null) { HTML = HTML + "<p><strong>PaidBy: </strong>" + modification.PaidBy.Value.ToString("n2") + "</p>"; }
                if (modification.PostingChartFK != null) { HTML = HTML + "<p><strong>PostingChart: </strong>" + modification.PostingChartFK.Value.ToString("n2") + "</p>"; }
                if (modification.SysRef != null) HTML = HTML + "<p><strong>SysRef: </strong>" + HtmlField(modification.SysRef) + "</p>";

                string ActiveUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The looked-up address and the address from CommonBusinessLogic.GetUserEmail are
                // both passed to SendMail. The subject upper-cases the client name, so client
                // "Demo" gives "ERP MS - DEMO : Payment Voucher".
                await MyCode.Utils.SendMail(Email, ActiveUserEmail, "", "", HTML, "ERP MS - " + ClientName.ToUpper() + " : Payment Voucher", true);
                ActiveUserEmail = null;
                HTML = null;
            }

            // The SMS carries only the client name and no record details. It is sent whether or
            // not a mail went out.
            if (Phone != "")
            {
                await MyCode.Utils.SendSMS(Phone, "ERP: New Payment Voucher Action From " + ClientName + "", "", "254700000000");
            }
        }

        /// <summary>
        /// Sends the stock shares notification using the same lookup, Create-only logging and
        /// separate email and SMS gates as the payment voucher sender.
        /// </summary>
        public static async Task ProcessRoyalStockSharesEmail(StockShares modification, MyCode.Utils.CrudAction ActionQuery, string Notes = "", bool Notify = false)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string Email = "";
            string Phone = "";

            (Email, Phone) = await MyCode.Utils.GetEmailSmsAddress(modification._TableName, modification.EntryID, Email, Phone);

            if (Email != "")
            {
                if (ActionQuery == MyCode.Utils.CrudAction.Create) MyCode.Utils.LogAction(DateTime.Now, "File", "BusinessLogic.ProcessRoyalStockSharesEmail(" + Email + " " + Phone + ")", "");
                if (ActionQuery == MyCode.Utils.CrudAction.Create) MyCode.Utils.Emaillog("BusinessLogic.ProcessRoyalStockSharesEmail(" + Email + " " + Phone + ")", "");

                string HTML = "<h2><strong><u>Drafting of  Stock Information <u></strong></h2>";
                HTML = HTML + "<p><strong>Entry ID: </strong>" + modification.EntryID + "</p>";
                if (ActionQuery == MyCode.Utils.CrudAction.Create) HTML = HTML + "<p><strong>Created By: </strong>" + modification.CreatedBy + "</p>";
                if (ActionQuery == MyCode.Utils.CrudAction.Edit) HTML = HTML + "<p><strong>Updated By: </strong>" + modification.UpdatedBy + "</p>";
                if (ActionQuery == MyCode.Utils.CrudAction.Delete) HTML = HTML + "<p><strong>Updated By: </strong>" + modification.UpdatedBy + "</p>";
                // QuotedCompany, SecurityTpeFK and SecuritySymbol are always printed through
                // HtmlField, so a null among them shows as an empty label. SecurityName, by
                // contrast, is printed only when it is non-null.
                HTML = HTML + "<p><strong>QuotedCompany: </strong>" + HtmlField(modification.QuotedCompany) + "</p>";
                HTML = HTML + "<p><strong>Stock Type: </strong>" + HtmlField(modification.SecurityTpeFK) + "</p>";
                if (modification.SecurityName != null) HTML = HTML + "<p><strong>Stock Name: </strong>" + HtmlField(modification.SecurityName) + "</p>";
                HTML = HTML + "<p><strong>Security Abreviation: </strong>" + HtmlField(modification.SecuritySymbol) + "</p>";
                // ExchangeFK goes through "n2" like the monetary values, so a stored value of 3
                // shows as "3.00".
                if (modification.ExchangeFK != null) { HTML = HTML + "<p><strong>Exchange: </strong>" + modification.ExchangeFK.Value.ToString("n2") + "</p>"; }
                if (modification.DateIssued != null) { HTML = HTML + "<p><strong>DateIssued: </strong>" + modification.DateIssued.Value.ToString("d") + "</p>"; }
                if (modification.MaturityDate != null) { HTML = HTML + "<p><strong>MaturityDate: </strong>" + modification.MaturityDate.Value.ToString("d") + "</p>"; }
                // The Coupon value appears in the mail under the label "Dividend".
                if (modification.Coupon != null) { HTML = HTML + "<p><strong>Dividend: </strong>" + modification.Coupon.Value.ToString("n2") + "</p>"; }
                if (modification.SysRef != null) HTML = HTML + "<p><strong>SysRef: </strong>" + HtmlField(modification.SysRef) + "</p>";

                string ActiveUserEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(Email, ActiveUserEmail, "", "", HTML, "ERP MS - " + ClientName.ToUpper() + " : Stock Information", true);

                ActiveUserEmail = null;
                HTML = null;
            }

            if (Phone != "")
            {
                await MyCode.Utils.SendSMS(Phone, "ERP: New Stock Information Action From " + ClientName + "", "", "254700000000");
            }
        }


        /// <summary>
        /// Sends the stock holding notification. It has the same gating and logging as the other
        /// senders but the longest body, where almost every field after the author line is
        /// optional.
        /// </summary>
        public static async Task ProcessRoyalStockSharesHolidaysEmail(StockSharesHolding modification, MyCode.Utils.CrudAction ActionQuery, string Notes = "", bool Notify = false)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string Email = "";
            string Phone = "";

            (Email, Phone) = await MyCode.Utils.GetEmailSmsAddress(modification._TableName, modification.EntryID, Email, Phone);

            if (Email != "")
            {
                if (ActionQuery == MyCode.Utils.CrudAction.Create) MyCode.Utils.LogAction(DateTime.Now, "File", "BusinessLogic.ProcessRoyalStockSharesHolidaysEmail(" + Email + " " + Phone + ")", "");
                if (ActionQuery == MyCode.Utils.CrudAction.Create) MyCode.Utils.Emaillog("BusinessLogic.ProcessRoyalStockSharesHolidaysEmail(" + Email + " " + Phone + ")", "");

                string HTML = "<h2><strong><u>Drafting of  Stock Holding <u></strong></h2>";
                HTML = HTML + "<p><strong>Entry ID: </strong>" + modification.EntryID + "</p>";
                if (ActionQuery == MyCode.Utils.CrudAction.Create) HTML = HTML + "<p><strong>Created By: </strong>" + modification.CreatedBy + "</p>";
                if (ActionQuery == MyCode.Utils.CrudAction.Edit) HTML = HTML + "<p><strong>Updated By: </strong>" + modification.UpdatedBy + "</p>";
                if (ActionQuery == MyCode.Utils.CrudAction.Delete) HTML = HTML + "<p><strong>Updated By: </strong>" + modification.UpdatedBy + "</p>";
                // Buyer is shown under the label "Client". Buyer and Seller are each printed only
                // when present, and both are formatted with "n2".
                if (modification.Buyer != null) { HTML = HTML + "<p><strong>Client: </strong>" + modification.Buyer.Value.ToString("n2") + "</p>"; }
                if (modification.Seller != null) { HTML = HTML + "<p><strong>Seller: </strong>" + modification.Seller.Value.ToString("n2") + "</p>"; }
                HTML = HTML + "<p><strong>StockSharesFK: </strong>" + modification.StockSharesFK + "</p>";
                HTML = HTML + "<p><strong>TransDate: </strong>" + modification.TransDate.ToString("d") + "</p>";
                if (modification.TransRef != null) HTML = HTML + "<p><strong>TransRef: </strong>" + HtmlField(modification.TransRef) + "</p>";
                // Quantity is always printed through HtmlField. Convert.ToString gives its plain
                // culture text without the two-decimal grouping that TotalAmount gets below.
                HTML = HTML + "<p><strong>Quantity: </strong>" + HtmlField(modification.Quantity) + "</p>";
                if (modification.UnitPrice != null) { HTML = HTML + "<p><strong>Unit Price: </strong>" + modification.UnitPrice.Value.ToString("n2") + "</p>"; }
                if (modification.StockBrokerFK != null) { HTML = HTML + "<p><strong>Stock Broker: </strong>" + modification.StockBrokerFK.Value.ToString("n2") + "</p>"; }
                if (modification.ExchangeFK != null) { HTML = HTML + "<p><strong>Exchange: </strong>" + modification.ExchangeFK.Value.ToString("n2") + "</p>"; }
                // TotalAmount is read with no null check, unlike UnitPrice and TransactionCharges,
                // so it is printed on every holding mail.
                HTML = HTML + "<p><strong>Total Amount: </strong>" + modification.TotalAmount.ToString("n2") + "</p>";
                if (modification.TransactionCharges != null) { HTML = HTML + "<p><strong>Transaction Charges: </strong>" + modification.TransactionCharges.Value.ToString("n2") + "</p>"; }
                // This Notes is the record's own field, not the method parameter of the same name.
                if (modification.Notes != null) HTML = HTML + "<p><strong>Notes: </strong>" + HtmlField(modification.Notes) + "</p>";
                if (modification.DateExecuted != null) { HTML = HTML + "<p><strong>Date Executed: </strong>" + modification.DateExecuted.Value.ToString("d") + "</p>"; }
                if (modification.ExchangeRef != null) HTML = HTML + "<p><strong>ExchangeRef: </strong>" + HtmlField(modification.ExchangeRef) + "</p>";
                if (modification.StockBrokerRef != null) HTML = HTML + "<p><strong>StockBrokerRef: </strong>" + HtmlField(modification.StockBrokerRef) + "</p>";
                if (modification.BuyerBankAcount != null) { HTML = HTML + "<p><strong>BuyerBankAcount: </strong>" + modification.BuyerBankAcount.Value.ToString("n2") + "</p>"; }
                if (modification.SellerBankAcount != null) { HTML = HTML + "<p><strong>SellerBankAcount: </strong>" + modification.SellerBankAcount.Value.ToString("n2") + "</p>"; }
                if (modification.StockSharesSplitFK != null) { HTML = HTML + "<p><strong>StockSharesSplitFK: </strong>" + modification.StockSharesSplitFK.Value.ToString("n2") + "</p>"; }
                if (modification.StockSharesBonusFK != null) { HTML = HTML + "<p><strong>StockSharesBonusFK: </strong>" + modification.StockSharesBonusFK.Value.ToString("n2") + "</p>"; }
                if (modification.StockSharesDividendFK != null) { HTML = HTML + "<p><strong>StockSharesDividendFK: </strong>" + modification.StockSharesDividendFK.Value.ToString("n2") + "</p>"; }
                if (modification.SysRef != null) HTML = HTML + "<p><strong>SysRef: </strong>" + HtmlField(modification.SysRef) + "</p>";

                string ActiveUserEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(Email, ActiveUserEmail, "", "", HTML, "ERP MS - " + ClientName.ToUpper() + " : Stock Holiday", true);

                ActiveUserEmail = null;
                HTML = null;
            }

            if (Phone != "")
            {
                await MyCode.Utils.SendSMS(Phone, "ERP: New Stock Holding Action From " + ClientName + "", "", "254700000000");
            }
        }

        /// <summary>
        /// Sends the knowledge base task notification. Unlike the other senders, it builds one
        /// SMSMessage string up front and reuses it as the mail subject suffix. It also lists the
        /// task's attachment URLs in the body.
        /// </summary>
        public static async Task ProcessSupportKbEmail(SupportKb Task, MyCode.Utils.CrudAction ActionQuery, string Notes = "", bool Notify = false)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string Email = "";
            string Phone = "";
            // Enum ToString returns the member name. An Edit for client "Demo" therefore gives
            // "New Edit Task On SupportKb From Demo".
            string SMSMessage = "New " + ActionQuery.ToString() + " Task On SupportKb From " + ClientName;
            string HTML = "";
            (Email, Phone) = await MyCode.Utils.GetEmailSmsAddress(Task._TableName, Task.EntryID, Email, Phone);
            if (Email != "")
            {
                // Only the email log is written on Create. This sender makes no LogAction file
                // entry.
                if (ActionQuery == MyCode.Utils.CrudAction.Create) MyCode.Utils.Emaillog("BusinessLogic.ProcessSupportKbEmail(" + Email + " " + Phone + ")", "");
                HTML = "<h2><strong><u>Drafting of Knowledge Base Task<u></strong></h2>";
                HTML = HTML + "<p><strong>Entry ID: </strong>" + Task.EntryID + "</p>";
                if (ActionQuery == MyCode.Utils.CrudAction.Create) HTML = HTML + "<p><strong>Created By: </strong>" + Task.CreatedBy + "</p>";
                if (ActionQuery == MyCode.Utils.CrudAction.Edit) HTML = HTML + "<p><strong>Updated By: </strong>" + Task.UpdatedBy + "</p>";
                if (ActionQuery == MyCode.Utils.CrudAction.Delete) HTML = HTML + "<p><strong>Updated By: </strong>" + Task.UpdatedBy + "</p>";
                HTML = HTML + "<p><strong>Title: </strong>" + HtmlField(Task.Title) + "</p>";
                HTML = HTML + "<p><strong>Description: </strong>" + HtmlField(Task.Description) + "</p>";

                //Attachments
                string Attachments = "<p>Attachments:</p><p>"; bool I = false;
                // Attachments are fetched with the creator's ID cast to int plus the entry ID. The
                // fetch happens only when an email target exists, because the SMS does not list
                // attachments.
                ICollection<SupportKbAttachment> MyAttachments = await GetSupportKbAttachment((int)Task.CreatedBy, Task.EntryID);

                foreach (SupportKbAttachment Att in MyAttachments)
                {
                    I = true;
                    // Each URL is encoded and followed by a line break, so a URL holding "&"
                    // appears as "&amp;" in the source and shows correctly in the mail.
                    Attachments += HtmlField(Att.Url) + "<br />";
                }

                Attachments = Attachments + "</p>";
                if (I) HTML += Attachments;

                string ActiveUserEmail = await CommonBusinessLogic.GetUserEmail();
                // Example subject: for client "Demo" and action Create this is "ERP MS - DEMO -
                // New Create Task On SupportKb From Demo".
                await MyCode.Utils.SendMail(Email, ActiveUserEmail, "", "", HTML, "ERP MS - " + ClientName.ToUpper() + " - " + SMSMessage, true);

                ActiveUserEmail = null;
                HTML = null;

            }
            if (Phone != "")
            {
                // The SMS is plain text, so the title and table name are inserted unencoded. An
                // Edit on a task titled "Printer setup" reads "ERP: A Edit Action From Demo Was
                // Captured On Task  Printer setup -" followed by the table name.
                await MyCode.Utils.SendSMS(Phone, "ERP: A " + ActionQuery.ToString() + " Action From " + ClientName + " Was Captured On Task  " + Task.Title + " -" + Task._TableName, "", "254700000000");
            }
        }

        /// <summary>
        /// Converts any value with Convert.ToString and then HTML-encodes the result. Because the
        /// parameter is object, a null of any type becomes "". Text like "A &amp; B &lt;x&gt;"
        /// becomes "A &amp;amp; B &amp;lt;x&amp;gt;", and numbers use current-culture formatting.
        /// </summary>
        private static string HtmlField(object value)
        {
            return System.Net.WebUtility.HtmlEncode(Convert.ToString(value));
        }


    }
}
