/*
 * Sends change notices for the Allatia bank, bank account, account signatory and corporate
 * records. Each NotifyOnCUD overload asks Utils.GetEmailSmsAddress for the e-mail and SMS lists
 * tied to the record's table and entry ID. When e-mail addresses exist, it builds an HTML body of
 * label and value lines, copies the current user and sends it; separately, when numbers exist, it
 * sends a one-line SMS naming the client. The overloads are instance methods, so callers need a
 * BusinessLogic object, and they keep no state between calls.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using static System.Net.Mime.MediaTypeNames;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The lookups and sends are awaited in order, so an exception from the mail step means the
        /// SMS step is never reached.
        /// </summary>
        public async Task NotifyOnCUD(AllatiaBank bankAccount, Utils.CrudAction action, string to, bool sendSMS)
        {
            var clientName = Utils.GetClientName();
            string toAdd = "";
            string toPhone = "";
            (toAdd, toPhone) = await Utils.GetEmailSmsAddress(bankAccount._TableName, bankAccount.EntryID, toAdd, toPhone);

            if (toAdd != "")
            {
                // Edit and Delete print the same UpdatedBy line, so the body alone does not tell
                // them apart.
                string body = "Bank.<p>";
                body += $"<br/>EntryID: {bankAccount.EntryID}";
                if (action == Utils.CrudAction.Create) body += $"<br/>CreatedBy: {bankAccount.CreatedBy}";
                if (action == Utils.CrudAction.Edit) body += $"<br/>UpdatedBy: {bankAccount.UpdatedBy}";
                if (action == Utils.CrudAction.Delete) body += $"<br/>UpdatedBy: {bankAccount.UpdatedBy}";
                body += $"<br/>Id: {bankAccount.Id}";
                body += $"<br/>BankName: {bankAccount.BankName}";
                body += $"<br/>CbnCode: {bankAccount.CbnCode}";
                // The subject names the client in upper case and the record kind only; ToUpper
                // needs a non-null client name.
                var subject = "[" + clientName.ToUpper() + "] Bank";
                var emailTo = toAdd;
                var emailCc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailCc, "", "", body, subject, true);
                emailTo = null;
                emailCc = null;
                body = null;
            }

            if (toPhone != "")
            {
                var smsBody = $"Bank configuration that impacts {clientName} processes implemented on ERP.";
                // The SMS text is fixed apart from the client name and says nothing of which
                // action or record changed.
                await Utils.SendSMS(toPhone, smsBody, "");
            }
        }

        public async Task NotifyOnCUD(AllatiaBankAccount bankAccount, Utils.CrudAction action, string to, bool sendSMS)
        {
            var clientName = Utils.GetClientName();
            string toAdd = "";
            string toPhone = "";
            (toAdd, toPhone) = await Utils.GetEmailSmsAddress(bankAccount._TableName, bankAccount.EntryID, toAdd, toPhone);

            if (toAdd != "")
            {
                // The nested conditional maps Create and Edit by name and any other action to
                // "Delete", and the same word heads both the body and the subject.
                string subj = action == Utils.CrudAction.Create ? "Create" : action == Utils.CrudAction.Edit ? "Edit" : "Delete";
                string body = $"Bank Account {subj}.<p>";
                body += $"<br/>EntryID: {bankAccount.EntryID}";
                if (action == Utils.CrudAction.Create) body += $"<br/>CreatedBy: {bankAccount.CreatedBy}";
                if (action == Utils.CrudAction.Edit) body += $"<br/>UpdatedBy: {bankAccount.UpdatedBy}";
                if (action == Utils.CrudAction.Delete) body += $"<br/>UpdatedBy: {bankAccount.UpdatedBy}";
                body += $"<br/>Id: {bankAccount.Id}";
                body += $"<br/>AllatiaBankId: {bankAccount.AllatiaBankId}";
                body += $"<br/>AccountName: {bankAccount.AccountName}";
                body += $"<br/>NUBAN_validation: {bankAccount.NUBAN_validation}";
                body += $"<br/>NUBAN: {bankAccount.NUBAN}";
                body += $"<br/>SortCode: {bankAccount.SortCode}";
                body += $"<br/>Currency: {bankAccount.Currency}";
                if (bankAccount.RoutingNumber != null) body += $"<br/>RoutingNumber: {bankAccount.RoutingNumber}";
                if (bankAccount.URL_Link != null) body += $"<br/>URL_Link: {bankAccount.URL_Link}";
                if (bankAccount.URL_UserName != null) body += $"<br/>URL_UserName: {bankAccount.URL_UserName}";
                // The password line shows only that a password is set; its value is replaced by
                // eight asterisks whatever its length.
                if (bankAccount.URL_Password != null) body += "<br/>URL_Password: ********";
                // Unlike the other overloads, this subject holds the account name rather than the
                // client name, for example "Edit Bank Account [MAIN ACCOUNT]"; AccountName must
                // not be null, or ToUpper throws before any mail is sent.
                var subject = subj + " Bank Account [" + bankAccount.AccountName.ToUpper() + "]";
                var emailTo = toAdd;
                var emailCc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailCc, "", "", body, subject, true);
                emailTo = null;
                emailCc = null;
                body = null;
            }

            if (toPhone != "")
            {
                var smsBody = $"Bank Account configuration that impacts {clientName} processes implemented on ERP.";
                await Utils.SendSMS(toPhone, smsBody, "");
            }
        }

        /// <summary>
        /// Every signatory field after the two account keys is optional and is added only when it
        /// has a value, so the length of the body varies with how much of the record is filled.
        /// </summary>
        public async Task NotifyOnCUD(AllatiaAccountSignatory signatory, Utils.CrudAction action, string to, bool sendSMS)
        {
            var clientName = Utils.GetClientName();
            string toAdd = "";
            string toPhone = "";
            (toAdd, toPhone) = await Utils.GetEmailSmsAddress(signatory._TableName, signatory.EntryID, toAdd, toPhone);

            if (toAdd != "")
            {
                string body = "Account Signatory.<p>";
                body += $"<br/>EntryID: {signatory.EntryID}";
                if (action == Utils.CrudAction.Create) body += $"<br/>CreatedBy: {signatory.CreatedBy}";
                if (action == Utils.CrudAction.Edit) body += $"<br/>UpdatedBy: {signatory.UpdatedBy}";
                if (action == Utils.CrudAction.Delete) body += $"<br/>UpdatedBy: {signatory.UpdatedBy}";
                body += $"<br/>Id: {signatory.Id}";
                body += $"<br/>AllatiaBankAccountId: {signatory.AllatiaBankAccountId}";
                body += $"<br/>AllatiaBankAccountFK: {signatory.AllatiaBankAccountFK}";
                // The format "#######" has only optional digit places, so every digit of the
                // number still prints and no group separator is added, but a value of zero prints
                // as nothing after the label.
                if (signatory.SignatoryBVN.HasValue) body += $"<br/>SignatoryBVN: {signatory.SignatoryBVN.Value.ToString("#######")}";
                if (signatory.SignatoryFullname != null) body += $"<br/>SignatoryFullname: {signatory.SignatoryFullname}";
                if (signatory.SignatoryIdDoc != null) body += $"<br/>SignatoryIdDoc: {signatory.SignatoryIdDoc}";
                if (signatory.SignatoryIdDocNumber != null) body += $"<br/>SignatoryIdDocNumber: {signatory.SignatoryIdDocNumber}";
                // Dates use a 12-hour clock with an AM or PM marker and the culture's abbreviated
                // month name, so a time of 14:05:09 prints as 02:05:09 PM; the start and stop
                // dates use the same format.
                if (signatory.SignatoryIdDocExpiryDate.HasValue) body += $"<br/>SignatoryIdDocExpiryDate: {signatory.SignatoryIdDocExpiryDate.Value.ToString("dd-MMM-yyyy hh:mm:ss tt")}";
                if (signatory.SignatoryTIN != null) body += $"<br/>SignatoryTIN: {signatory.SignatoryTIN}";
                if (signatory.SignatoryStartedDate.HasValue) body += $"<br/>SignatoryStartedDate: {signatory.SignatoryStartedDate.Value.ToString("dd-MMM-yyyy hh:mm:ss tt")}";
                if (signatory.SignatoryStoppedDate.HasValue) body += $"<br/>SignatoryStoppedDate: {signatory.SignatoryStoppedDate.Value.ToString("dd-MMM-yyyy hh:mm:ss tt")}";
                if (signatory.SysRef != null) body += $"<br/>SysRef: {signatory.SysRef}";
                var subject = "[" + clientName.ToUpper() + "] Signatory";
                var emailTo = toAdd;
                var emailCc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailCc, "", "", body, subject, true);
                emailTo = null;
                emailCc = null;
                body = null;
            }

            if (toPhone != "")
            {
                var smsBody = $"Account Signatory configuration that impacts {clientName} processes implemented on ERP.";
                await Utils.SendSMS(toPhone, smsBody, "");
            }
        }

        public async Task NotifyOnCUD(AllatiaAccountCorporate corporate, Utils.CrudAction action, string to, bool sendSMS)
        {
            var clientName = Utils.GetClientName();
            string toAdd = "";
            string toPhone = "";
            (toAdd, toPhone) = await Utils.GetEmailSmsAddress(corporate._TableName, corporate.EntryID, toAdd, toPhone);

            if (toAdd != "")
            {
                // The corporate notice mirrors the signatory one: the same two account keys, then
                // each company field added only when it is non-null.
                string body = "Account Corporate.<p>";
                body += $"<br/>EntryID: {corporate.EntryID}";
                if (action == Utils.CrudAction.Create) body += $"<br/>CreatedBy: {corporate.CreatedBy}";
                if (action == Utils.CrudAction.Edit) body += $"<br/>UpdatedBy: {corporate.UpdatedBy}";
                if (action == Utils.CrudAction.Delete) body += $"<br/>UpdatedBy: {corporate.UpdatedBy}";
                body += $"<br/>Id: {corporate.Id}";
                body += $"<br/>AllatiaBankAccountId: {corporate.AllatiaBankAccountId}";
                body += $"<br/>AllatiaBankAccountFK: {corporate.AllatiaBankAccountFK}";
                if (corporate.CorporateFullname != null) body += $"<br/>CorporateFullname: {corporate.CorporateFullname}";
                if (corporate.CompanyRegNumber != null) body += $"<br/>CompanyRegNumber: {corporate.CompanyRegNumber}";
                if (corporate.CompanyTIN != null) body += $"<br/>CompanyTIN: {corporate.CompanyTIN}";
                if (corporate.SysRef != null) body += $"<br/>SysRef: {corporate.SysRef}";
                // The subject follows the same [CLIENT] kind pattern as the bank and signatory
                // notices, for instance "[X] Corporate" when the client name is X.
                var subject = "[" + clientName.ToUpper() + "] Corporate";
                var emailTo = toAdd;
                var emailCc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailCc, "", "", body, subject, true);
                emailTo = null;
                emailCc = null;
                body = null;
            }

            if (toPhone != "")
            {
                // As in the other overloads, the SMS does not depend on the e-mail block and goes
                // out whenever the number list is non-empty.
                var smsBody = $"Account Corporate configuration that impacts {clientName} processes implemented on ERP.";
                await Utils.SendSMS(toPhone, smsBody, "");
            }
        }


    }
}
