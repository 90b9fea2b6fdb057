/*
 * Composes HTML-style notification messages for changes to invoice settlements, IP list entries
 * and issue types, and sends them through Utils.SendMail and, for the latter two, Utils.SendSMS.
 * Each message is one string built by appending "label : value<br>" pieces, and the CRUD action
 * decides whether a creator or an updater line appears. The settlement message always sends an
 * email and follows the settlement to its invoice, its customer or employee, and its bank
 * accounts. The IP list and issue type senders first look up recipients for the record's table and
 * entry id, and they send email or SMS only when the matching recipient string is non-empty.
 */
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the body from the settlement fields and then from its invoice, and sends it with
        /// no recipient lookup. InvoiceInvoiceFK is dereferenced without a null check, so the
        /// invoice navigation must be loaded before this is called.
        /// </summary>
        public async Task SendEmailInvoiceSettlement(InvoiceSettlement entity, CrudAction action)
        {
            string sEmailText = "";

            if (action == CrudAction.Create) { }
            if (action == CrudAction.Edit) { }
            if (action == CrudAction.Delete) { }

            sEmailText = sEmailText + "Entryid: " + entity.EntryID.ToString() + "<br>";
            // Create prints CreatedBy, while Edit and Delete both print UpdatedBy. Any other
            // action value adds neither line.
            if (action == CrudAction.Create) sEmailText = sEmailText + "Createdby: " + entity.CreatedBy.ToString() + "<br>";
            if (action == CrudAction.Edit) sEmailText = sEmailText + "Updatedby: " + entity.UpdatedBy.ToString() + "<br>";
            if (action == CrudAction.Delete) sEmailText = sEmailText + "Updatedby: " + entity.UpdatedBy.ToString() + "<br>";

            sEmailText = sEmailText + "InvoiceFK : " + entity.InvoiceFK.ToString() + "<br>";
            sEmailText = sEmailText + "Date : " + entity.Date.ToString("d-MMM-yyyy") + "<br>";
            // The "#0.0000" format always gives four decimals and at least one integer digit, so
            // 1234.5 becomes "1234.5000" and 0.25 becomes "0.2500".
            sEmailText = sEmailText + "AmountSettled : " + entity.AmountSettled.ToString("#0.0000") + "<br>";

            Customer cus = null;
            Employee emp = null;
            // The customer is checked first. If the invoice carries both foreign keys, cus is
            // non-null and the customer branch below wins, even though emp is also set.
            if (entity.InvoiceInvoiceFK.ToFromCustomerFK != null) cus = entity.InvoiceInvoiceFK.CustomerToFromCustomerFK;
            if (entity.InvoiceInvoiceFK.ToFromEmployeeFK != null) emp = entity.InvoiceInvoiceFK.EmployeeToFromEmployeeFK;

            string fullName = "";
            string sEmail = "";
            if (cus != null)
                {
                    // The corporate name is preferred. Without a corporate record, the
                    // noncorporate record must be loaded, because it is read with no null check.
                    fullName = (cus.CorporateCorporateFK != null ? cus.CorporateCorporateFK.CorporateFullName : cus.NoncorporateNoncorporateFK.NoncorporateFullName);
                    sEmail = String.Join(",", cus.CustomerEmailCustomerFKs(""));
                }
            else
                {
                    // This branch runs whenever no customer was resolved, so it reads emp and
                    // relies on the invoice having an employee. The cast requires UserDataFK to
                    // hold a value. Email addresses come from the customer linked to that
                    // employee's user data, and cus is reset to null afterwards.
                    Customer _customer = await CommonBusinessLogic.GetCustomerForUserdata((Int32)emp.UserDataFK);
                    cus = _customer;
                    _customer = null;
                    // The name parts are joined by single spaces, so an empty middle name leaves a
                    // double space, for example "First  Last(employee)".
                    fullName = emp.FirstName + " " + emp.MiddleName + " " + emp.LastName + "(employee)";
                    sEmail = String.Join(",", cus.CustomerEmailCustomerFKs(""));
                    cus = null;
                }

            // The party line shows the comma-joined address list in brackets, so two addresses
            // show as "(x,y)", and no addresses show as "()".
            sEmailText = sEmailText + "Customer : " + fullName + " (" + sEmail + ")<br>";

            if (entity.WhtDeducted.HasValue) sEmailText = sEmailText + "WhtDeducted : " + entity.WhtDeducted.Value.ToString("#0.0000") + "<br>";
            // The settlement's own bank account is printed only when present; then its bank name
            // record and bank must be loaded.
            if (entity.BankAccountBankAccountFK != null) sEmailText = sEmailText + "BankAccountFK : " + entity.BankAccountBankAccountFK.BankNameBankNameFK.BankBankFK.BankName + " " + entity.BankAccountBankAccountFK.BankNameBankNameFK.BranchName + " " + entity.BankAccountBankAccountFK.AccountNumber + "<br>";
               // As with the settlement's own account, the customer-side account is printed only
               // when loaded, and its bank name record and bank must then be loaded too.
               if (entity.CustomerBankAccountCustomerBankAccountFK != null) sEmailText = sEmailText + "CustomerBankAccountFK : " + entity.CustomerBankAccountCustomerBankAccountFK.BankNameBankNameFK.BankBankFK.BankName + " " + entity.CustomerBankAccountCustomerBankAccountFK.BankNameBankNameFK.BranchName + " " + entity.CustomerBankAccountCustomerBankAccountFK.AccountNumber + "<br>";

            sEmailText = sEmailText + "Ref : " + entity.Ref + "<br>";
            if (entity.BalanceUnsettled.HasValue) sEmailText = sEmailText + "BalanceUnsettled : " + entity.BalanceUnsettled.Value.ToString("#0.0000") + "<br>";
                // A set SettlementTypeFK requires the SettlementTypeSettlementTypeFK navigation to
                // be loaded, because its name is read directly.
                if (entity.SettlementTypeFK.HasValue) sEmailText = sEmailText + "SettlementTypeFK : " + entity.SettlementTypeSettlementTypeFK.SettlementTypeName + "<br>";
                if (entity.CustomerBankAccountFK.HasValue) sEmailText = sEmailText + "CustomerBankAccountFK : " + entity.CustomerBankAccountFK.ToString() + "<br>";
                if (entity.BankPaymentFK.HasValue) sEmailText = sEmailText + "BankPaymentFK : " + entity.BankPaymentFK.ToString() + "<br>";
                if (entity.BankTransferDate.HasValue) sEmailText = sEmailText + "BankTransferDate : " + entity.BankTransferDate.Value.ToString("d-MMM-yyyy") + "<br>";
              if (entity.BankAccountFK.HasValue) sEmailText = sEmailText + "BankAccountFK : " + entity.BankAccountFK.ToString() + "<br>";
                    if (entity.SysRef != null) sEmailText = sEmailText + "SysRef : " + entity.SysRef + "<br>";

            sEmailText += "Invoice";
            // The invoice section repeats the invoice's id, optional keys, dates and amounts,
            // using the same date and four-decimal formats as the settlement section.
            sEmailText = sEmailText + "Entryid: " + entity.InvoiceInvoiceFK.EntryID.ToString() + "<br>";
            if (entity.InvoiceInvoiceFK.InvoiceRequestFK.HasValue) sEmailText = sEmailText + "InvoiceRequestFK : " + entity.InvoiceInvoiceFK.InvoiceRequestFK.ToString() + "<br>";
            if (entity.InvoiceInvoiceFK.ToFromEmployeeFK.HasValue) sEmailText = sEmailText + "ToFromEmployeeFK : " + entity.InvoiceInvoiceFK.ToFromEmployeeFK.ToString() + "<br>";
            if (entity.InvoiceInvoiceFK.ToFromCustomerFK.HasValue) sEmailText = sEmailText + "ToFromCustomerFK : " + entity.InvoiceInvoiceFK.ToFromCustomerFK.ToString() + "<br>";
            sEmailText = sEmailText + "InvoiceRef: " + entity.InvoiceInvoiceFK.InvoiceRef + "<br>";
            sEmailText = sEmailText + "InvoiceDate: " + entity.InvoiceInvoiceFK.InvoiceDate.ToString("d-MMM-yyyy") + "<br>";

            sEmailText = sEmailText + "DateReceived: " + entity.InvoiceInvoiceFK.DateReceived.ToString("d-MMM-yyyy") + "<br>";

            sEmailText = sEmailText + "GrossInvoiceAmount: " + entity.InvoiceInvoiceFK.GrossInvoiceAmount.ToString("#0.0000") + "<br>";
            if (entity.InvoiceInvoiceFK.TaxIncluded.HasValue) sEmailText = sEmailText + "TaxIncluded: " + entity.InvoiceInvoiceFK.TaxIncluded.Value.ToString("#0.0000") + "<br>";

            if (entity.InvoiceInvoiceFK.CurrencyFK.HasValue) sEmailText = sEmailText + "CurrencyFK : " + entity.InvoiceInvoiceFK.CurrencyFK.ToString() + "<br>";

            if (entity.InvoiceInvoiceFK.JobFK.HasValue) sEmailText = sEmailText + "JobFK : " + entity.InvoiceInvoiceFK.JobFK.ToString() + "<br>";
            if (entity.InvoiceInvoiceFK.SysRef != null) sEmailText = sEmailText + "SysRef : " + entity.InvoiceInvoiceFK.SysRef + "<br>";

            string clientName = Utils.GetClientName();
            // The subject carries the party's email list built above, so it ends with an empty
            // string when that list is empty.
            string sSubject = "InvoiceSettlement about " + sEmail;
            string sEmailFrom = await CommonBusinessLogic.GetUserEmail();
            // The client name is upper-cased into the label argument, so a client name "north"
            // produces "experpapp - NORTH - InvoiceSettlement Sent".
            await Utils.SendMail(sSubject, sEmailFrom, "team@erp.example", "", sEmailText,"experpapp - " + clientName.ToUpper() + " - InvoiceSettlement Sent", true, "");

            sSubject = null;
            sEmailFrom = null;
        }
        private async Task GetEmailIncaseOf(IpList entity, CrudAction action)
       {
            if (action == CrudAction.Create) { }
            if (action == CrudAction.Edit) { }
            if (action == CrudAction.Delete) { }
        }
        /// <summary>
        /// GetEmailSmsAddress returns the email and SMS recipients as a tuple for this table name
        /// and entry id. Both empty strings passed in are replaced by the returned values.
        /// </summary>
        public async Task SendEmailIpList(IpList entity, CrudAction action, string sInfo, bool bOption)
        {
            string clientName = Utils.GetClientName();

            string sSmsTo = "";
            string sEmailTo = "";
            
            (sEmailTo, sSmsTo) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, sEmailTo, sSmsTo);

            // Email is skipped entirely when the lookup returns an empty email string. The SMS
            // block below is checked separately, so either one can be sent without the other.
            if (sEmailTo != "")
            {
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }

                // The body starts fresh from the entry id. Only the nullable fields that have
                // values add a line.
                string sEmailText = "Entryid: " + entity.EntryID.ToString() + "<br>";
                if (action == CrudAction.Create) sEmailText = sEmailText + "Createdby: " + entity.CreatedBy.ToString() + "<br>";
                if (action == CrudAction.Edit) sEmailText = sEmailText + "Updatedby: " + entity.UpdatedBy.ToString() + "<br>";
                if (action == CrudAction.Delete) sEmailText = sEmailText + "Updatedby: " + entity.UpdatedBy.ToString() + "<br>";

                if (entity.Email != null) sEmailText = sEmailText + "Email : " + entity.Email + "<br>";
                sEmailText = sEmailText + "ipAddress : " + entity.ipAddress + "<br>";

                if (entity.AccessDate.HasValue) sEmailText = sEmailText + "AccessDate : " + entity.AccessDate.Value.ToString("d-MMM-yyyy") + "<br>";
                // AccessCount also uses the four-decimal format, so a count of 3 prints as
                // "3.0000".
                if (entity.AccessCount.HasValue) sEmailText = sEmailText + "AccessCount : " + entity.AccessCount.Value.ToString("#0.0000") + "<br>";
                sEmailText = sEmailText + "IsBlocked : " + entity.IsBlocked.ToString() + "<br>";
                sEmailText = sEmailText + "IsPrivacyAccepted : " + entity.IsPrivacyAccepted.ToString() + "<br>";

                // The subject is the recipient string from the lookup, and the third SendMail
                // argument is empty here, unlike in the settlement sender.
                string sSubject = sEmailTo;
                string sEmailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sSubject, sEmailFrom, "", "", sEmailText, "experpapp - " + clientName.ToUpper() + " - IpList Sent", true, "");

                sSubject = null;
                sEmailFrom = null;

                sEmailText = null;
            }

            if (sSmsTo != "")
            {
                // The SMS carries only a short label with the client name, not the email body. The
                // remaining arguments are fixed literals.
                await Utils.SendSMS(sSmsTo, "IpList about " + clientName, "", "9421", "", "");

            }
        }
        private async Task GetEmailIncaseOf(IssueType entity, CrudAction action)
        {
            if (action == CrudAction.Create) { }
            if (action == CrudAction.Edit) { }
            if (action == CrudAction.Delete) { }
        }
        /// <summary>
        /// Follows the same lookup, body and send sequence as SendEmailIpList, but the body holds
        /// only the entry id, the creator or updater line, and IssueTypeName.
        /// </summary>
        public async Task SendEmailIssueType(IssueType entity, CrudAction action, string sInfo, bool bOption)
        {
            string clientName = Utils.GetClientName();

            string sSmsTo = "";
            string sEmailTo = "";

            (sEmailTo, sSmsTo) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, sEmailTo, sSmsTo);

            if (sEmailTo != "")
            {
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }

                string sEmailText = "Entryid: " + entity.EntryID.ToString() + "<br>";
                if (action == CrudAction.Create) sEmailText = sEmailText + "Createdby: " + entity.CreatedBy.ToString() + "<br>";
                if (action == CrudAction.Edit) sEmailText = sEmailText + "Updatedby: " + entity.UpdatedBy.ToString() + "<br>";
                if (action == CrudAction.Delete) sEmailText = sEmailText + "Updatedby: " + entity.UpdatedBy.ToString() + "<br>";

                sEmailText = sEmailText + "IssueTypeName : " + entity.IssueTypeName + "<br>";

                string sSubject = sEmailTo;
                string sEmailFrom = await CommonBusinessLogic.GetUserEmail();
                // Uses the same label pattern as the other senders, so a client name "north" gives
                // "experpapp - NORTH - IssueType Sent".
                await Utils.SendMail(sSubject, sEmailFrom, "", "", sEmailText, "experpapp - " + clientName.ToUpper() + " - IssueType Sent", true, "");

                sSubject = null;
                sEmailFrom = null;

                sEmailText = null;
            }

            if (sSmsTo != "")
            {
                // As for IP list entries, the SMS is sent only when the lookup returned a
                // non-empty SMS recipient, and it names the client rather than the issue type.
                await Utils.SendSMS(sSmsTo, "IssueType about " + clientName, "", "9421", "", "");

            }
        }
        private async Task GetEmailIncaseOf(ItemCategory entity, CrudAction action)
        {
            if (action == CrudAction.Create) { }
            if (action == CrudAction.Edit) { }
            if (action == CrudAction.Delete) { }
        }
    }
}
