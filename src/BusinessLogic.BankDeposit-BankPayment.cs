/*
 * Sends notices after bank deposit, bank name and bank payment records are saved. Each method gets
 * the e-mail and mobile lists set up for the record's table and entry from
 * MyCode.Utils.GetEmailSmsAddress. It then builds an HTML body of bold labels and values, always
 * including the mandatory fields and including optional ones only when set. It mails that body
 * with the current user's address in the copy position and, separately, sends a fixed SMS. Numbers
 * mostly go through "n0", so they carry the current culture's group separators, and several lines
 * read navigation properties that must be loaded.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The heading, subject and SMS all say a record was added whatever oCrudAction is; the
        /// action changes only the by-line.
        /// </summary>
        public async static Task InsertionHTMLBankDeposit(BankDeposit oBankDeposit, MyCode.Utils.CrudAction oCrudAction)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string UserEmail = "";
            // UserMobie holds the SMS number list; both locals start empty and are replaced by the
            // tuple the lookup returns.
            string UserMobie = "";

            (UserEmail, UserMobie) = await MyCode.Utils.GetEmailSmsAddress(oBankDeposit._TableName, oBankDeposit.EntryID, UserEmail, UserMobie);

            if (UserEmail != "")
            {
                string body = null;
                string recipient = null;

                // body starts as null, and C# string concatenation treats null as empty, so this
                // first += leaves just the heading text.
                body += "A new BankDeposit record has been ADDED" + "<br /><br />";
                body += "<b>Entry ID: </b>" + oBankDeposit.EntryID + "<br />";
                if (oCrudAction == MyCode.Utils.CrudAction.Create) body += "<b>Created By User ID: </b>" + oBankDeposit.CreatedBy + "<br />";
                // Edit and Delete both read UpdatedBy; only the label tells them apart.
                if (oCrudAction == MyCode.Utils.CrudAction.Edit) body += "<b>Updated By User ID: </b>" + oBankDeposit.UpdatedBy + "<br />";
                if (oCrudAction == MyCode.Utils.CrudAction.Delete) body += "<b>Deleted By User ID: </b>" + oBankDeposit.UpdatedBy + "<br />";

                // The receiving account key, transaction date, reference and amount are always
                // printed; TransDate is not nullable here, so ToString is called on it directly,
                // with the day first and two digits each for day and month.
                body += "<b>Receiving Bank Account ID: </b>" + oBankDeposit.ReceivingBankAccountFK + "<br />";
                body += "<b>Trans Date: </b>" + oBankDeposit.TransDate.ToString("dd-MM-yyyy") + "<br />";
                body += "<b>Trans Ref: </b>" + oBankDeposit.TransRef + "<br />";

                // The "n0" format rounds to a whole number and inserts the current culture's group
                // separators, so a JobFK of 12345 prints as 12,345 under an English culture.
                if (oBankDeposit.JobFK != null) body += "<b>Job ID: </b>" + oBankDeposit.JobFK.Value.ToString("n0") + "<br />";

                // Amount is rounded to whole units by "n0", so 1234567.89 shows as 1,234,568; the
                // fraction is dropped in the mail but not in the record.
                body += "<b>Amount: </b>" + oBankDeposit.Amount.ToString("n0") + "<br />";
                if (oBankDeposit.ValueDate != null) body += "<b>Value Date: </b>" + oBankDeposit.ValueDate.Value.ToString("dd-MM-yyyy") + "<br />";
                if (oBankDeposit.BankRef != null) body += "<b>Bank Ref: </b>" + oBankDeposit.BankRef + "<br />";
                if (oBankDeposit.SenderFK != null) body += "<b>Sender ID: </b>" + oBankDeposit.SenderFK.Value.ToString("n0") + "<br />";
                if (oBankDeposit.SenderAccountFK != null) body += "<b>Sender Account ID: </b>" + oBankDeposit.SenderAccountFK.Value.ToString("n0") + "<br />";
                if (oBankDeposit.Quantity != null) body += "<b>Quantity: </b>" + oBankDeposit.Quantity.Value.ToString("n0") + "<br />";
                if (oBankDeposit.UnitsOfMeasureFK != null) body += "<b>Units Of Measure ID: </b>" + oBankDeposit.UnitsOfMeasureFK.Value.ToString("n0") + "<br />";
                if (oBankDeposit.Notes != null) body += "<b>Notes: </b>" + oBankDeposit.Notes + "<br />";
                if (oBankDeposit.BankNotes != null) body += "<b>Bank Notes: </b>" + oBankDeposit.BankNotes + "<br />";
                if (oBankDeposit.BankName != null) body += "<b>Bank Name: </b>" + oBankDeposit.BankName + "<br />";
                if (oBankDeposit.BranchName != null) body += "<b>Branch Name: </b>" + oBankDeposit.BranchName + "<br />";
                if (oBankDeposit.TerminalId != null) body += "<b>Terminal Id: </b>" + oBankDeposit.TerminalId + "<br />";
                if (oBankDeposit.RevenueFK != null) body += "<b>Revenue ID: </b>" + oBankDeposit.RevenueFK.Value.ToString("n0") + "<br />";
                if (oBankDeposit.AgencyCode != null) body += "<b>Agency Code: </b>" + oBankDeposit.AgencyCode + "<br />";
                if (oBankDeposit.RevenueCode != null) body += "<b>Revenue Code: </b>" + oBankDeposit.RevenueCode + "<br />";
                if (oBankDeposit.SendingChannelFK != null) body += "<b>Sending Channel ID: </b>" + oBankDeposit.SendingChannelFK.Value.ToString("n0") + "<br />";
                if (oBankDeposit.ChannelId != null) body += "<b>Channel Id: </b>" + oBankDeposit.ChannelId + "<br />";
                if (oBankDeposit.SenderTaxId != null) body += "<b>Sender Tax Id: </b>" + oBankDeposit.SenderTaxId + "<br />";
                if (oBankDeposit.SenderVatId != null) body += "<b>Sender Vat Id: </b>" + oBankDeposit.SenderVatId + "<br />";
                if (oBankDeposit.SenderPayerID != null) body += "<b>Sender Payer ID: </b>" + oBankDeposit.SenderPayerID + "<br />";
                if (oBankDeposit.SenderMobile != null) body += "<b>Sender Mobile: </b>" + oBankDeposit.SenderMobile + "<br />";
                if (oBankDeposit.WebGuid != null) body += "<b>Web Guid: </b>" + oBankDeposit.WebGuid + "<br />";
                if (oBankDeposit.BillHeaderFK != null) body += "<b>Bill Header ID: </b>" + oBankDeposit.BillHeaderFK.Value.ToString("n0") + "<br />";
                if (oBankDeposit.BillDetailsFK != null) body += "<b>Bill Details ID: </b>" + oBankDeposit.BillDetailsFK.Value.ToString("n0") + "<br />";
                // CurrencyCurrencyFK must be loaded whenever CurrencyFK is set, or reading
                // CurrencyName throws; the key is printed raw here, so key 1234 shows as 1234
                // rather than 1,234.
                if (oBankDeposit.CurrencyFK != null) body += "<b>Currency: </b>" + oBankDeposit.CurrencyFK + " - " + oBankDeposit.CurrencyCurrencyFK.CurrencyName + "<br />";
                if (oBankDeposit.CurrencyName != null) body += "<b>CurrencyName: </b>" + oBankDeposit.CurrencyName + "<br />";
                if (oBankDeposit.ReceiptRef != null) body += "<b>Receipt Ref: </b>" + oBankDeposit.ReceiptRef + "<br />";
                // PostedBy is a numeric key here, so "n0" groups it, while CreatedBy and UpdatedBy
                // above print as they stand.
                if (oBankDeposit.PostedBy != null) body += "<b>Posted By: </b>" + oBankDeposit.PostedBy.Value.ToString("n0") + "<br />";
                // Post dates use a 24-hour clock, so five past two in the afternoon prints its
                // time as 14:05.
                if (oBankDeposit.PostDate != null) body += "<b>Post Date: </b>" + oBankDeposit.PostDate.Value.ToString("dd-MM-yyyy HH:mm") + "<br />";
                if (oBankDeposit.BankAccountBalanceFK != null) body += "<b>Bank Account Balance ID: </b>" + oBankDeposit.BankAccountBalanceFK.Value.ToString("n0") + "<br />";
                // IsReversal is a plain bool and is always printed, as True or False.
                body += "<b>Is Reversal: </b>" + oBankDeposit.IsReversal.ToString() + "<br />";

                // The reversal keys appear only when set, so a deposit with neither set shows just
                // the Is Reversal line.
                if (oBankDeposit.ReversalFK != null) body += "<b>Reversal ID: </b>" + oBankDeposit.ReversalFK.Value.ToString("n0") + "<br />";
                if (oBankDeposit.ReversedFK != null) body += "<b>Reversed ID: </b>" + oBankDeposit.ReversedFK.Value.ToString("n0") + "<br />";
                if (oBankDeposit.PostingChartFK != null) body += "<b>Posting Chart ID: </b>" + oBankDeposit.PostingChartFK.Value.ToString("n0") + "<br />";
                if (oBankDeposit.SysRef != null) body += "<b>Sys Ref: </b>" + oBankDeposit.SysRef + "<br />";
                if (oBankDeposit.EbsTransID != null) body += "<b>Ebs Trans ID: </b>" + oBankDeposit.EbsTransID.Value.ToString("n0") + "<br />";
                if (oBankDeposit.EbsAssessID != null) body += "<b>Ebs Assess ID: </b>" + oBankDeposit.EbsAssessID.Value.ToString("n0") + "<br />";
                if (oBankDeposit.EbsPrepayID != null) body += "<b>Ebs Prepay ID: </b>" + oBankDeposit.EbsPrepayID.Value.ToString("n0") + "<br />";
                if (oBankDeposit.PaymentRef != null) body += "<b>Payment Ref: </b>" + oBankDeposit.PaymentRef + "<br />";

                recipient = UserEmail;
                // The current user's address is passed second, the position the other notices in
                // this class fill with the copy address, even though the local is called Sender.
                string Sender = await CommonBusinessLogic.GetUserEmail();
                // The subject is built from the upper-case client name, so GetClientName must not
                // return null here.
                await MyCode.Utils.SendMail(recipient, Sender, "", "", body, ClientName.ToUpper() + " ACCOUNTS - New BankDeposit Record", true);

                recipient = null;
                Sender = null;
                body = null;
            }

            // The SMS block runs on its own test, so the numbers get the message even when no
            // e-mail list is set.
            if (UserMobie != "")
            {
                string Message = ClientName + " ACCOUNTS - A new BankDeposit Record has been ADDED";

                await MyCode.Utils.SendSMS(UserMobie, Message, "", "123", "", "");
            }
        }

        public async static Task InsertionHTMLBankName(BankName oBankName, MyCode.Utils.CrudAction oCrudAction, string _PostBackAction, bool Init)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string UserEmail = "";
            string UserMobie = "";

            (UserEmail, UserMobie) = await MyCode.Utils.GetEmailSmsAddress(oBankName._TableName, oBankName.EntryID, UserEmail, UserMobie);

            if (UserEmail != "")
            {
                string body = null;
                string recipient = null;

                // Here body is assigned rather than appended, so its null start plays no part; the
                // heading again says Added for every action.
                body = "<b>Bank Details Added</b>" + "<br /><br />";
                body += "<b>Entry ID: </b>" + oBankName.EntryID + "<br />";
                if (oCrudAction == MyCode.Utils.CrudAction.Create) body += "<b>Created By User ID: </b>" + oBankName.CreatedBy + "<br />";
                if (oCrudAction == MyCode.Utils.CrudAction.Edit) body += "<b>Updated By User ID: </b>" + oBankName.UpdatedBy + "<br />";
                if (oCrudAction == MyCode.Utils.CrudAction.Delete) body += "<b>Deleted By User ID: </b>" + oBankName.UpdatedBy + "<br />";

                // BankFK goes through its own ToString with no grouping, unlike the "n0" keys
                // elsewhere in this file.
                body += "<b>Bank ID: </b>" + oBankName.BankFK.ToString() + "<br />";
                body += "<b>Branch Name: </b>" + oBankName.BranchName + "<br />";
                if (oBankName.TerminalId != null) body += "<b>Terminal Id: </b>" + oBankName.TerminalId + "<br />";
                if (oBankName.SwiftCode != null) body += "<b>Swift Code: </b>" + oBankName.SwiftCode + "<br />";
                if (oBankName.SortCode != null) body += "<b>SortCode: </b>" + oBankName.SortCode + "<br />";
                if (oBankName.BranchCode != null) body += "<b>Branch Code: </b>" + oBankName.BranchCode + "<br />";
                if (oBankName.BIC != null) body += "<b>S.W.I.F.T Bank Identifier Code: </b>" + oBankName.BIC + "<br />";
                // Location is always printed as the key, a dash, and the text
                // CommonBusinessLogic.GetAddressLocation gives for
                // AddressLocationAddressLocationFK, so that navigation must be loaded.
                body += "<b>Location ID: </b>" + oBankName.AddressLocationFK + " - " + CommonBusinessLogic.GetAddressLocation(oBankName.AddressLocationAddressLocationFK) + "<br />";

                // A customer is either corporate or non-corporate; each branch adds a Customer
                // Name line only when its own key is set, so a customer with neither key adds
                // nothing and one with both adds two lines. CustomerCustomerFK and the matching
                // navigation under it must be loaded.
                if (oBankName.CustomerFK != null)
                {
                    if (oBankName.CustomerCustomerFK.CorporateFK != null) body += "<b>Customer Name: </b>" + oBankName.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br />";
                    if (oBankName.CustomerCustomerFK.NoncorporateFK != null) body += "<b>Customer Name: </b>" + oBankName.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br />";
                }

                if (oBankName.SysRef != null) body += "<b>Sys Ref: </b>" + oBankName.SysRef + "<br />";

                recipient = UserEmail;
                string Sender = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-case client name plus fixed text, the same for create,
                // edit and delete.
                await MyCode.Utils.SendMail(recipient, Sender, "", "", body, ClientName.ToUpper() + " ACCOUNTS - New BankName Record", true);

                recipient = null;
                Sender = null;
                body = null;
            }

            if (UserMobie != "")
            {
                string Message = ClientName + " ACCOUNTS - A new BankName Record has been ADDED";

                // The SMS for a bank name uses the same fixed pattern as the deposit one, changing
                // only the record name.
                await MyCode.Utils.SendSMS(UserMobie, Message, "", "123", "", "");
            }
        }

        public async static Task InsertionHTMLBankPayment(BankPayment oBankPayment, MyCode.Utils.CrudAction oCrudAction, string _PostBackAction, bool Init)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string UserEmail = "";
            string UserMobie = "";

            (UserEmail, UserMobie) = await MyCode.Utils.GetEmailSmsAddress(oBankPayment._TableName, oBankPayment.EntryID, UserEmail, UserMobie);

            // This branch is entered whenever addresses exist, but the switch below decides
            // whether anything is built or sent.
            if (UserEmail != "")
            {
                string body = null;
                string recipient = null;

                // Only the Create case exists, so Edit and Delete leave the switch with body still
                // null and send no mail, while the SMS below is still sent.
                switch (oCrudAction)
                {
                    case MyCode.Utils.CrudAction.Create:
                        body = "<b>A new BankPayment record has been ADDED</b>";
                        body += "<br /><br />";
                        body += "<b>Entry ID: </b>" + oBankPayment.EntryID + "<br />";
                        if (oCrudAction == MyCode.Utils.CrudAction.Create) body += "<b>Created By User ID: </b>" + oBankPayment.CreatedBy + "<br />";
                        if (oCrudAction == MyCode.Utils.CrudAction.Edit) body += "<b>Updated By User ID: </b>" + oBankPayment.UpdatedBy + "<br />";
                        if (oCrudAction == MyCode.Utils.CrudAction.Delete) body += "<b>Deleted By User ID: </b>" + oBankPayment.UpdatedBy + "<br />";

                        // PayerBankFK and TransDate are nullable here; ?. gives null when they are
                        // empty, and concatenating null adds nothing, so the label appears with no
                        // value instead of throwing.
                        body += "<b>Payer Bank ID: </b>" + oBankPayment.PayerBankFK?.ToString("n0") + "<br />";
                        body += "<b>Trans Date: </b>" + oBankPayment.TransDate?.ToString("dd-MM-yyyy") + "<br />";
                        body += "<b>Trans Ref: </b>" + oBankPayment.TransRef + "<br />";

                        if (oBankPayment.JobFK != null) body += "<b>Job ID: </b>" + oBankPayment.JobFK.Value.ToString("n0") + "<br />";

                        // Amount has no null check and is rounded by "n0" like the deposit amount,
                        // so the fraction is dropped in the mail.
                        body += "<b>Amount: </b>" + oBankPayment.Amount.ToString("n0") + "<br />";
                        if (oBankPayment.ValueDate != null) body += "<b>Value Date: </b>" + oBankPayment.ValueDate.Value.ToString("dd-MM-yyyy") + "<br />";
                        if (oBankPayment.BankRef != null) body += "<b>Bank Ref: </b>" + oBankPayment.BankRef + "<br />";
                        if (oBankPayment.PayerFK != null) body += "<b>Payer ID: </b>" + oBankPayment.PayerFK.Value.ToString("n0") + "<br />";
                        if (oBankPayment.PayerAccountFK != null) body += "<b>Payer Account ID: </b>" + oBankPayment.PayerAccountFK.Value.ToString("n0") + "<br />";
                        if (oBankPayment.Quantity != null) body += "<b>Quantity: </b>" + oBankPayment.Quantity.Value.ToString("n0") + "<br />";
                        if (oBankPayment.UnitsOfMeasureFK != null) body += "<b>Units Of Measure ID: </b>" + oBankPayment.UnitsOfMeasureFK.Value.ToString("n0") + "<br />";
                        if (oBankPayment.Notes != null) body += "<b>Notes: </b>" + oBankPayment.Notes + "<br />";
                        if (oBankPayment.BankNotes != null) body += "<b>Bank Notes: </b>" + oBankPayment.BankNotes + "<br />";
                        if (oBankPayment.BankName != null) body += "<b>Bank Name: </b>" + oBankPayment.BankName + "<br />";
                        if (oBankPayment.BranchName != null) body += "<b>Branch Name: </b>" + oBankPayment.BranchName + "<br />";
                        if (oBankPayment.TerminalId != null) body += "<b>Terminal Id: </b>" + oBankPayment.TerminalId + "<br />";
                        if (oBankPayment.RevenueFK != null) body += "<b>Revenue ID: </b>" + oBankPayment.RevenueFK.Value.ToString("n0") + "<br />";
                        if (oBankPayment.BillHeaderFK != null) body += "<b>Bill Header ID: </b>" + oBankPayment.BillHeaderFK.Value.ToString("n0") + "<br />";
                        if (oBankPayment.BillDetailsFK != null) body += "<b>Bill Details ID: </b>" + oBankPayment.BillDetailsFK.Value.ToString("n0") + "<br />";
                        if (oBankPayment.AgencyCode != null) body += "<b>Agency Code: </b>" + oBankPayment.AgencyCode + "<br />";
                        if (oBankPayment.RevenueCode != null) body += "<b>Revenue Code: </b>" + oBankPayment.RevenueCode + "<br />";
                        // When CurrencyFK is set, CurrencyCurrencyFK must be loaded; unlike in the
                        // deposit notice, the key itself goes through "n0", so key 1234 shows as
                        // 1,234.
                        if (oBankPayment.CurrencyFK != null) body += "<b>Currency ID: </b>" + oBankPayment.CurrencyFK.Value.ToString("n0") + " - " + oBankPayment.CurrencyCurrencyFK.CurrencyName + "<br />";
                        if (oBankPayment.CurrencyName != null) body += "<b>Currency Name: </b>" + oBankPayment.CurrencyName + "<br />";
                        if (oBankPayment.PayerTaxId != null) body += "<b> P.A.Y.E Tax ID: </b>" + oBankPayment.PayerTaxId + "<br />";
                        if (oBankPayment.PayerVatId != null) body += "<b> Vat ID: </b>" + oBankPayment.PayerVatId + "<br />";
                        // This Payer ID line prints the text PayerPayerID, while the earlier Payer
                        // ID line prints the numeric PayerFK, so both can appear under the same
                        // label.
                        if (oBankPayment.PayerPayerID != null) body += "<b> Payer ID: </b>" + oBankPayment.PayerPayerID + "<br />";
                        if (oBankPayment.PayerMobile != null) body += "<b> Payer Mobile: </b>" + oBankPayment.PayerMobile + "<br />";
                        if (oBankPayment.ChannelId != null) body += "<b>Channel Id: </b>" + oBankPayment.ChannelId + "<br />";
                        if (oBankPayment.WebGuid != null) body += "<b>Web Guid: </b>" + oBankPayment.WebGuid + "<br />";
                        if (oBankPayment.SendingChannelFK != null) body += "<b>Sending Channel ID: </b>" + oBankPayment.SendingChannelFK.Value.ToString("n0") + "<br />";
                        if (oBankPayment.ReceiptRef != null) body += "<b>Receipt Ref: </b>" + oBankPayment.ReceiptRef + "<br />";
                        if (oBankPayment.PostedBy != null) body += "<b>Posted By: </b>" + oBankPayment.PostedBy.Value.ToString("n0") + "<br />";
                        // The post date uses the 24-hour dd-MM-yyyy HH:mm pattern, while the other
                        // dates in this mail show no time.
                        if (oBankPayment.PostDate != null) body += "<b>Post Date: </b>" + oBankPayment.PostDate.Value.ToString("dd-MM-yyyy HH:mm") + "<br />";
                        if (oBankPayment.BankAccountBalanceFK != null) body += "<b>Bank Account Balance ID: </b>" + oBankPayment.BankAccountBalanceFK.Value.ToString("n0") + "<br />";
                        body += "<b>Is Reversal: </b>" + oBankPayment.IsReversal.ToString() + "<br />";

                        if (oBankPayment.ReversalFK != null) body += "<b>Reversal ID: </b>" + oBankPayment.ReversalFK.Value.ToString("n0") + "<br />";
                        if (oBankPayment.ReversedFK != null) body += "<b>Reversed ID: </b>" + oBankPayment.ReversedFK.Value.ToString("n0") + "<br />";
                        if (oBankPayment.PostingChartFK != null) body += "<b>Posting Chart ID: </b>" + oBankPayment.PostingChartFK.Value.ToString("n0") + "<br />";
                        if (oBankPayment.SysRef != null) body += "<b>Sys Ref: </b>" + oBankPayment.SysRef + "<br />";
                        if (oBankPayment.EbsTransID != null) body += "<b>Ebs Trans ID: </b>" + oBankPayment.EbsTransID.Value.ToString("n0") + "<br />";
                        if (oBankPayment.EbsAssessID != null) body += "<b>Ebs Assess ID: </b>" + oBankPayment.EbsAssessID.Value.ToString("n0") + "<br />";
                        if (oBankPayment.EbsPrepayID != null) body += "<b>Ebs Prepay ID: </b>" + oBankPayment.EbsPrepayID.Value.ToString("n0") + "<br />";
                        if (oBankPayment.PaymentRef != null) body += "<b>Payment Ref: </b>" + oBankPayment.PaymentRef + "<br />";

                        recipient = UserEmail;
                        // As in the deposit notice, the current user's address takes the copy
                        // position in SendMail.
                        string Sender = await CommonBusinessLogic.GetUserEmail();
                        await MyCode.Utils.SendMail(recipient, Sender, "", "", body, ClientName.ToUpper() + " ACCOUNTS - New BankPayment Record", true);

                        recipient = null;
                        Sender = null;
                        body = null;
                        break;
                }
            }

            // The SMS says a record was added for every action, including the edits and deletes
            // that send no mail.
            if (UserMobie != "")
            {
                string Message = ClientName + " ACCOUNTS - A new BankPayment Record has been ADDED";

                await MyCode.Utils.SendSMS(UserMobie, Message, "", "123", "", "");
            }
        }
    }
}
