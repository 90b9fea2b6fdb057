/*
 * Builds an HTML notification for a saved record of one of four entity types and sends it by
 * e-mail, and also sends a short SMS when a phone number is configured. Each overload follows the
 * same path. It asks Utils.GetEmailSmsAddress for the recipients using the record's table name and
 * EntryID, then builds a body of "Label: value<br/>" lines when an e-mail address was returned.
 * The sender is the current user's address from CommonBusinessLogic.GetUserEmail, and the subject
 * carries the upper-cased client name. The SMS is sent separately, whether or not an e-mail went
 * out.
 */
using ErpWeb.Services.MyCode;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notification for a WsZbCibUploadService record; ACTION only decides which actor line
        /// (creator or last editor) is written into the body.
        /// </summary>
        public async Task OnSaveLogging( WsZbCibUploadService theThis, Utils.CrudAction ACTION)
        {
            // The client name is upper-cased for the e-mail subject but used as returned in the
            // SMS text.
            string clientname = Utils.GetClientName();
            // Both addresses start empty and are replaced by the tuple the lookup returns; an
            // empty result switches off that channel.
            string _PhoneNumber = "";
            string _EmailAddress = "";
            (_EmailAddress, _PhoneNumber) = await Utils.GetEmailSmsAddress(theThis._TableName, theThis.EntryID, _EmailAddress, _PhoneNumber);
                        
                // The whole body is built only when there is somewhere to send it, so no
                // formatting work is done for records without an e-mail recipient.
                if (_EmailAddress != "")
                {
                    string body = "Service Provider | ALDETIX WebERP  :: ";
                    body += "Entry_ID: " + theThis.EntryID.ToString() + "<br/>";
                    
                    // The three checks are independent, so at most one actor line is added; an
                    // ACTION other than Create, Edit or Delete adds none.
                    if (ACTION == Utils.CrudAction.Create)
                        body += "Created By: " + theThis.CreatedBy.ToString() + "<br/>";
                    if (ACTION == Utils.CrudAction.Edit)
                        body += "Edited By: " + theThis.UpdatedBy.ToString() + "<br/>";
                    if (ACTION == Utils.CrudAction.Delete)
                        body += "Deleted By: " + theThis.UpdatedBy.ToString() + "<br/>";
            
            // Still inside the e-mail block despite the indentation; every line from here to the
            // send call appends to the same body.
            body += "WsZbApiFK: " + theThis.WsZbApiFK.ToString() + "<br/>";
            // Optional fields are appended only when set, so a missing value leaves out its line
            // entirely rather than printing an empty label.
            if(theThis.CompanyCode != null) 
                body += "CompanyCode: " + theThis.CompanyCode + "<br/>";
            body += "UserID: " + theThis.UserID + "<br/>";
            // The password property is never read; a fixed mask is written so the credential does
            // not appear in the mail.
            body += "Password: " + "********" + "<br/>";
            body += "UseSingleDebitMultipleCredit: " + theThis.UseSingleDebitMultipleCredit.ToString() + "<br/>";
            // Counts are formatted with "N2", so a value of 1234 prints as "1,234.00" under an
            // English culture, with the separators set by the current culture.
            if (theThis.TotalFailed != null)
                body += "TotalFailed: " + theThis.TotalFailed.Value.ToString("N2") + "<br/>";
            if (theThis.TotalProcessed != null)
                body += "TotalProcessed: " + theThis.TotalProcessed.Value.ToString("N2") + "<br/>";
            if (theThis.TotalRecordReceived != null)
                body += "TotalRecordReceived: " + theThis.TotalRecordReceived.Value.ToString("N2") + "<br/>";
            body += "SenderFK: " + theThis.SenderFK.ToString() + "<br/>";
            if (theThis.SysRef != null)
                body += "SysRef: " + theThis.SysRef + "<br/>";
            if (theThis.IcePaymentFK != null)
                body += "IcePaymentFK: " + theThis.IcePaymentFK.Value.ToString("N2") + "<br/>";
            if (theThis.DateConfirmed != null)
                body += "DateConfirmed: " + theThis.DateConfirmed.Value.ToString("yyyy-MM-dd") + "<br/>";
            if (theThis.CustomerMandateFK != null)
                body += "CustomerMandateFK: " + theThis.CustomerMandateFK.Value.ToString("N2") + "<br/>";
            if (theThis.IppFundingAccountFK != null)
                body += "IppFundingAccountFK: " + theThis.IppFundingAccountFK.Value.ToString("N2") + "<br/>";
            
                    string _To = _EmailAddress;
                    // The sender is looked up at send time, so the mail comes from whichever user
                    // is current when the save is logged.
                    string _From = await CommonBusinessLogic.GetUserEmail();
                    // The subject combines a fixed prefix with the upper-cased client name, for
                    // example "... | ACME Transaction " for a client named "acme".
                    await Utils.SendMail(_To, _From, "", "", body, "ServiceProvider | ALDETIX WebERP | " + clientname.ToUpper() + " Transaction ", true, "");
                }
                // This check sits outside the e-mail block, so an SMS is sent even when no e-mail
                // address was found.
                if (_PhoneNumber != "")
                {
                    // The SMS text is the same for every ACTION and carries no record details.
                    await Utils.SendSMS(_PhoneNumber, "ALDETIX WebERP | " + clientname + " Transaction Deleted!!", "", "NUMBER", "", "");
                }
        }
              

        /// <summary>
        /// Same flow for a single transaction line of an upload, listing its amount, accounts and
        /// response fields.
        /// </summary>
        public async Task OnSaveLoggingTrans(WsZbCibUploadServiceTrans theThis, Utils.CrudAction ACTION, string _UserId, bool FinalizeTransaction)
        {
            string clientname = Utils.GetClientName();
            string _PhoneNumber = "";
            string _EmailAddress = "";
            (_EmailAddress, _PhoneNumber) = await Utils.GetEmailSmsAddress(theThis._TableName, theThis.EntryID, _EmailAddress, _PhoneNumber);

            if (_EmailAddress != "")
            { 
                string body = "Service Provider | ALDETIX WebERP  :: ";
                body += "Entry_ID: " + theThis.EntryID.ToString() + "<br/>";

                if (ACTION == Utils.CrudAction.Create)
                    body += "Created By: " + theThis.CreatedBy.ToString() + "<br/>";
                if (ACTION == Utils.CrudAction.Edit)
                    body += "Edited By: " + theThis.UpdatedBy.ToString() + "<br/>";
                if (ACTION == Utils.CrudAction.Delete)
                    body += "Deleted By: " + theThis.UpdatedBy.ToString() + "<br/>";

                // Lines without a null check print their values directly, so a null string field
                // shows as an empty value after its label.
                body += "WsZbCibUploadServiceFK: " + theThis.WsZbCibUploadServiceFK.ToString() + "<br/>";
                // Amount is formatted with two decimals, for example 2500 becomes "2,500.00".
                body += "Amount: " + theThis.Amount.ToString("N2") + "<br/>";
                body += "BeneficiaryAccount: " + theThis.BeneficiaryAccount + "<br/>";
                body += "BeneficiaryBankCode: " + theThis.BeneficiaryBankCode + "<br/>";
                body += "BeneficiaryName: " + theThis.BeneficiaryName + "<br/>";
                body += "DebitAccount: " + theThis.DebitAccount + "<br/>";
                if (theThis.DebitCurrency != null)
                    body += "DebitCurrency: " + theThis.DebitCurrency + "<br/>";
                // The due date is always present and printed as year-month-day.
                body += "Payment_Due_Date: " + theThis.Payment_Due_Date.ToString(@"yyyy-MM-dd") + "<br/>";
                body += "TransactionRef: " + theThis.TransactionRef + "<br/>";
                // Response fields are added only when a response has been recorded on the
                // transaction.
                if (theThis.ResponseCode != null)
                    body += "ResponseCode: " + theThis.ResponseCode + "<br/>";
                if (theThis.ResponseDescription != null)
                    body += "ResponseDescription: " + theThis.ResponseDescription + "<br/>";
                body += "BeneficiaryFK: " + theThis.BeneficiaryFK.ToString() + "<br/>";
                if (theThis.SysRef != null)
                    body += "SysRef: " + theThis.SysRef + "<br/>";

                // Sending follows the same steps as the other overloads, so recipients, sender and
                // subject are chosen the same way for every entity.
                string _To = _EmailAddress;
                string _From = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_To, _From, "", "", body, "ServiceProvider | ALDETIX WebERP | " + clientname.ToUpper() + " Transaction ", true, "");
            }
            if (_PhoneNumber != "")
            {
                await Utils.SendSMS(_PhoneNumber, "ALDETIX WebERP | " + clientname + " Transaction Deleted!!", "", "NUMBER", "", "");
            }

        }

        /// <summary>
        /// Same flow for a payroll payment instruction; the employee name comes from the loaded
        /// navigation property.
        /// </summary>
        public async Task OnSaveLogging(PayrollPaymentInstruction theThis, Utils.CrudAction ACTION, string _UserId, bool FinalizeTransaction)
        {

            string clientname = Utils.GetClientName();

            string _PhoneNumber = "";
            string _EmailAddress = "";
            (_EmailAddress, _PhoneNumber) = await Utils.GetEmailSmsAddress(theThis._TableName, theThis.EntryID, _EmailAddress, _PhoneNumber);

            if (_EmailAddress != "")
            {
                string body = "Service Provider | ALDETIX WebERP  :: ";
                body += "Entry_ID: " + theThis.EntryID.ToString() + "<br/>";

                if (ACTION == Utils.CrudAction.Create)
                    body += "Created By: " + theThis.CreatedBy.ToString() + "<br/>";
                if (ACTION == Utils.CrudAction.Edit)
                    body += "Edited By: " + theThis.UpdatedBy.ToString() + "<br/>";
                if (ACTION == Utils.CrudAction.Delete)
                    body += "Deleted By: " + theThis.UpdatedBy.ToString() + "<br/>";

                // EmployeeEmployeeFK is dereferenced without a check, so the related employee must
                // be loaded before this call. The middle name and its trailing space are added
                // only when present, giving "A B C" or "A C".
                body += "EmployeeFK: " + theThis.EmployeeFK.ToString() + " ( " + theThis.EmployeeEmployeeFK.FirstName + " " + (theThis.EmployeeEmployeeFK.MiddleName != null ? theThis.EmployeeEmployeeFK.MiddleName + " " : "") + theThis.EmployeeEmployeeFK.LastName + "<br/>";

                // Each optional fee or amount field has its own check, so the body lists only the
                // settings that are actually configured.
                if (theThis.PayItemFK != null)
                    body += "PayItemFK: " + theThis.PayItemFK.Value.ToString("N2") + "<br/>";
                if (theThis.EmployerBankFK != null)
                    body += "EmployerBankFK: " + theThis.EmployerBankFK.Value.ToString("N2") + "<br/>";
                body += "PayeeBankAccountFK: " + theThis.PayeeBankAccountFK.ToString() + "<br/>";
                // The start date is required and always printed; the end date below appears only
                // when one is set.
                body += "PaymentStartDate: " + theThis.PaymentStartDate.ToString("yyyy-MM-dd") + "<br/>";
                if (theThis.PaymentEndDate != null)
                    body += "PaymentEndDate: " + theThis.PaymentEndDate.Value.ToString("yyyy-MM-dd") + "<br/>";
                if (theThis.SysRef != null)
                    body += "SysRef: " + theThis.SysRef + "<br/>";
                // Percent fields also use "N2", so 2.5 prints as "2.50" with no percent sign.
                if (theThis.ProcessingFeePercent != null)
                    body += "ProcessingFeePercent: " + theThis.ProcessingFeePercent.Value.ToString("N2") + "<br/>";
                if (theThis.ProcessingFeeMinAmount != null)
                    body += "ProcessingFeeMinAmount: " + theThis.ProcessingFeeMinAmount.Value.ToString("N2") + "<br/>";
                if (theThis.ProcessingFeeFixedAmount != null)
                    body += "ProcessingFeeFixedAmount: " + theThis.ProcessingFeeFixedAmount.Value.ToString("N2") + "<br/>";
                if (theThis.ProcessingFeeMaxAmount != null)
                    body += "ProcessingFeeMaxAmount: " + theThis.ProcessingFeeMaxAmount.Value.ToString("N2") + "<br/>";
                if (theThis.PayeeAmountPercent != null)
                    body += "PayeeAmountPercent: " + theThis.PayeeAmountPercent.Value.ToString("N2") + "<br/>";
                if (theThis.PayeeAmountFixed != null)
                    body += "PayeeAmountFixed: " + theThis.PayeeAmountFixed.Value.ToString("N2") + "<br/>";

                string _To = _EmailAddress;
                string _From = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_To, _From, "", "", body, "ServiceProvider | ALDETIX WebERP | " + clientname.ToUpper() + " Transaction ", true, "");
            }
            if (_PhoneNumber != "")
            {
                await Utils.SendSMS(_PhoneNumber, "ALDETIX WebERP | " + clientname + " Transaction Deleted!!", "", "NUMBER", "", "");
            }
        }

        /// <summary>
        /// Same flow for an affiliate record; unlike the other overloads, this body header also
        /// includes the upper-cased client name.
        /// </summary>
        public async Task OnSaveLogging(CacAffiliates theThis, Utils.CrudAction ACTION, string _UserId, bool FinalizeTransaction)
        {

            string clientname = Utils.GetClientName();

            string _PhoneNumber = "";
            string _EmailAddress = "";
            (_EmailAddress, _PhoneNumber) = await Utils.GetEmailSmsAddress(theThis._TableName, theThis.EntryID, _EmailAddress, _PhoneNumber);
                        
                if (_EmailAddress != "")
                {
                    string body = "Service Provider | ALDETIX WebERP | " + clientname.ToUpper() + "  :: ";
                    body += "Entry_ID: " + theThis.EntryID.ToString() + "<br/>";
                    
                    if (ACTION == Utils.CrudAction.Create)
                        body += "Created By: " + theThis.CreatedBy.ToString() + "<br/>";
                    if (ACTION == Utils.CrudAction.Edit)
                        body += "Edited By: " + theThis.UpdatedBy.ToString() + "<br/>";
                    if (ACTION == Utils.CrudAction.Delete)
                        body += "Deleted By: " + theThis.UpdatedBy.ToString() + "<br/>";

            // EntityTypeEntityTypeFK is read without a check, so the related entity type must be
            // loaded for its description to be shown.
            body += "EntityTypeFK: " + theThis.EntityTypeFK.ToString() + " ( " + theThis.EntityTypeEntityTypeFK.Description + " ) <br/>";

            // The employee navigation is read only when EmployeeFK has a value, so it has to be
            // loaded only for affiliates linked to an employee.
            if (theThis.EmployeeFK != null)
                body += "EmployeeFK: " + theThis.EmployeeFK.Value.ToString() + " ( " + theThis.EmployeeEmployeeFK.FirstName + " " + (theThis.EmployeeEmployeeFK.MiddleName != null ? theThis.EmployeeEmployeeFK.MiddleName + " " : "") + theThis.EmployeeEmployeeFK.LastName + " ) <br/>";
            // The company is handled the same way: CompanyFKCompanies must be loaded whenever
            // CompanyFK is set.
            if (theThis.CompanyFK != null)
                body += "CompanyFK: " + theThis.CompanyFK.Value.ToString() + " ( " + theThis.CompanyFKCompanies.CompanyName + " ) <br/>";

            // The boolean flags print as "True" or "False".
            body += "CanInvoice: " + theThis.CanInvoice.ToString() + "<br/>";
                    body += "CanCollect: " + theThis.CanCollect.ToString() + "<br/>";
                   
                    // The recipient is the address returned by the lookup, and the sender is
                    // resolved per call as in the other overloads.
                    string _To = _EmailAddress;
                    string _From = await CommonBusinessLogic.GetUserEmail();
                    await Utils.SendMail(_To, _From, "", "", body, "ServiceProvider | ALDETIX WebERP | " + clientname.ToUpper() + " Transaction ", true, "");
                }
                if (_PhoneNumber != "")
                {
                    // As in the other overloads, the SMS carries only the client name and is sent
                    // independently of the e-mail.
                    await Utils.SendSMS(_PhoneNumber, "ALDETIX WebERP | " + clientname + " Transaction Deleted!!", "", "NUMBER", "", "");
                }
        }
    }
}
