/*
 * Sends a notice when a WsTsaRcNotifications, WsTsaRcRequest, AgentBanking or OnlineJob record is
 * created, edited or deleted. The notice goes to the e-mail address and phone number that
 * Utils.GetEmailSmsAddress returns for the record's table and EntryID. Each static method builds a
 * simple HTML body of tab-separated label and value rows in a fixed order, adding nullable fields
 * only when set. It fetches the sender address from CommonBusinessLogic.GetUserEmail, sends the
 * mail with a subject built from the upper-cased client name, then sends a fixed SMS. The methods
 * share no state. Every call is awaited in turn, so an exception from the mail send means no SMS.
 */
using System;
using System.Dynamic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.WebPages;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Static, so it can be called without a BusinessLogic instance. The mail and SMS steps
        /// each run only when GetEmailSmsAddress returns a non-empty value for that channel.
        /// </summary>
        public async static Task NotifyWsTsaRcNotifications(WsTsaRcNotifications Record, Utils.CrudAction action)
        {
            string ClientName = Utils.GetClientName();
            // Both start empty and are replaced by the looked-up pair. An empty string means there
            // is no recipient on that channel.
            String UserEmail = "", UserSMS = "";
            (UserEmail, UserSMS) = await Utils.GetEmailSmsAddress(Record._TableName, Record.EntryID, UserEmail, UserSMS);
            if(UserEmail != "")
            {
                // The body is an HTML fragment that sets a sans-serif font. The tab after each
                // label carries no special layout, because HTML shows it as a single space.
                string Message = "<font face=sans-serif size=2>";
                Message += "<b> WsTsaRcNotifications Details </b><br><br>";
                Message += "Record Id:	" + Record.EntryID + "<br>";
                // At most one of the next three rows is added, chosen by action. The Create row
                // reads CreatedBy and the other two read UpdatedBy.
                if(action == Utils.CrudAction.Create) Message = Message + "DateCreated:	" + Record.CreatedBy + "<br>";
                if(action == Utils.CrudAction.Edit) Message = Message + "DateUpdated:	" + Record.UpdatedBy + "<br>";
                if(action == Utils.CrudAction.Delete) Message = Message + "DateDeleted:	" + Record.UpdatedBy + "<br>";
                
                Message += "WsTsaRcRequestFK:	" + Record.WsTsaRcRequestFK + "<br>";
                // The N format adds group separators and two decimals, so under en-US an amount of
                // 1234.5 prints as 1,234.50.
                Message += "Amount:	" + Record.Amount.ToString("N") + "<br>";
                // Rows guarded by a null check drop out entirely when unset. An unguarded string
                // field that is null still prints its label with an empty value.
                if(Record.BankBranchCode != null) Message = Message + "BankBranchCode:	" + Record.BankBranchCode + "<br>";
                Message += "BankCode:	" + Record.BankCode + "<br>";
                Message += "BatchId:	" + Record.BatchId + "<br>";
                // In dd/MM/yyyy the slash is the current culture's date separator, so some
                // cultures print another character in its place.
                Message += "CollectionDate:	" + Record.CollectionDate.ToString("dd/MM/yyyy") + "<br>";
                if(Record.FeedType != null) Message += "FeedType:	" + Record.FeedType + "<br>";
                Message += "MdaCode:	" + Record.MdaCode + "<br>";
                Message += "PayerFK:	" + Record.PayerFK + "<br>";
                Message += "PayerEmailAddress:	" + Record.PayerEmailAddress + "<br>";
                Message += "PayerFullName:	" + Record.PayerFullName + "<br>";
                Message += "PayerPhoneNumber:	" + Record.PayerPhoneNumber + "<br>";
                Message += "PaymentChannelCode:	" + Record.PaymentChannelCode + "<br>";
                Message += "PaymentCurrency:	" + Record.PaymentCurrency + "<br>";
                Message += "RequestId:	" + Record.RequestId + "<br>";
                if(Record.CollectionCode != null) Message += "CollectionCode:	" + Record.CollectionCode + "<br>";
                if(Record.GifmisGrrCode != null) Message += "GifmisGrrCode:	" + Record.GifmisGrrCode + "<br>";
                if(Record.Narration != null) Message += "Narration:	" + Record.Narration + "<br>";
                Message += "Tin:	" + Record.Tin + "<br>";
                // Bvn and Fee are nullable numbers. .Value is read only after the null check, and
                // both use the same N format with group separators.
                if(Record.Bvn != null) Message += "Bvn:	" + Record.Bvn.Value.ToString("N") + "<br>";
                if(Record.Fee != null) Message += "Fee:	" + Record.Fee.Value.ToString("N") + "<br>";
                Message += "PsspCode:	" + Record.PsspCode + "<br>";
                Message += "SessionId:	" + Record.SessionId + "<br>";
                if (Record.ResponseCode != null) Message = Message + "ResponseCode:	" + Record.ResponseCode + "<br>";
                if (Record.ResponseDesp != null) Message = Message + "ResponseDesp:	" + Record.ResponseDesp + "<br>";
                Message += "BeneficiaryFK:	" + Record.BeneficiaryFK + "<br>";
                if(Record.MdaBillRef != null) Message += "MdaBillRef:	" + Record.MdaBillRef + "<br>";
                Message += "BeneficiaryEmailAddress:	" + Record.BeneficiaryEmailAddress + "<br>";
                Message += "BeneficiaryFullName:	" + Record.BeneficiaryFullName + "<br>";
                Message += "BeneficiaryPhoneNumber:	" + Record.BeneficiaryPhoneNumber + "<br>";
                Message += "MdaRecipientFK:	" + Record.MdaRecipientFK + "<br>";
                if(Record.SysRef != null) Message += "SysRef:	" + Record.SysRef + "<br>";
                // The sender address is fetched only here, inside the mail branch, so an SMS-only
                // notice never calls GetUserEmail.
                var myMail = await CommonBusinessLogic.GetUserEmail();
                // With a client name of demo, the subject is NOTIFICATION ON DEMO - TSA RC
                // NOTIFICATION. Each method in this group appends its own fixed suffix.
                await Utils.SendMail(UserEmail, myMail, "","", Message, "NOTIFICATION ON " + ClientName.ToUpper() + " - TSA RC NOTIFICATION");
                UserEmail = null;
                myMail = null;
                Message = null;
            }
            if (UserSMS != "")
            {
                // The SMS text is the same for every method and every action, Create and Delete
                // included. Its only variable part is the client name as returned.
                await Utils.SendSMS(UserSMS, "ERP NOTIFICATION:   RECORD On " + ClientName + " has been Updated", "", "Test", "", "");
            }
        }

        /// <summary>
        /// Follows the same flow for WsTsaRcRequest records, listing the API key, login fields and
        /// a run of optional keys.
        /// </summary>
        public async static Task NotifyWsTsaRcRequest(WsTsaRcRequest Record, Utils.CrudAction action, string Comment, bool SendAlert)
        {
            string ClientName = Utils.GetClientName();
            String UserEmail = "", UserSMS = "";
            (UserEmail, UserSMS) = await Utils.GetEmailSmsAddress(Record._TableName, Record.EntryID, UserEmail, UserSMS);
            if(UserEmail != "")
            {
                string Message = "<font face=sans-serif size=2>";
                Message += "<b> WsTsaRcRequest Details </b><br><br>";
                Message += "Record Id:	" + Record.EntryID + "<br>";
                if(action == Utils.CrudAction.Create) Message = Message + "DateCreated:	" + Record.CreatedBy + "<br>";
                if(action == Utils.CrudAction.Edit) Message = Message + "DateUpdated:	" + Record.UpdatedBy + "<br>";
                if(action == Utils.CrudAction.Delete) Message = Message + "DateDeleted:	" + Record.UpdatedBy + "<br>";
                
                Message += "WsTsaRcAPIFK:	" + Record.WsTsaRcAPIFK + "<br>";
                Message += "LoginUser:	" + Record.LoginUser + "<br>";
                Message += "EncryptedPassword:	" + Record.EncryptedPassword + "<br>";
                Message += "RX:	" + Record.RX + "<br>";
                if(Record.ResponseCode != null) Message = Message + "ResponseCode:	" + Record.ResponseCode + "<br>";
                // The Bearer value is never printed. When it is set, a fixed row of asterisks only
                // shows that one exists.
                if(Record.Bearer != null) Message += "Bearer:	********<br>";
                if(Record.SysRef != null) Message += "SysRef:	" + Record.SysRef + "<br>";
                // Nullable keys also use the N format, so a key of 1500 shows as 1,500.00 under
                // en-US.
                if(Record.IppFundingAccountFK != null) Message += "IppFundingAccountFK:	" + Record.IppFundingAccountFK.Value.ToString("N") + "<br>";
                if(Record.IceCheckFK != null) Message += "IceCheckFK:	" + Record.IceCheckFK.Value.ToString("N") + "<br>";
                if(Record.IcePaymentFK != null) Message += "IcePaymentFK:	" + Record.IcePaymentFK.Value.ToString("N") + "<br>";
                if(Record.DateConfirmed != null) Message += "DateConfirmed:	" + Record.DateConfirmed.Value.ToString("dd/MM/yyyy") + "<br>";
                if(Record.CustomerMandateFK != null) Message += "CustomerMandateFK:	" + Record.CustomerMandateFK.Value.ToString("N") + "<br>";
                if(Record.PaymentGatewayFK != null) Message += "PaymentGatewayFK:	" + Record.PaymentGatewayFK.Value.ToString("N") + "<br>";
                var myMail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(UserEmail, myMail, "","", Message, "NOTIFICATION ON " + ClientName.ToUpper() + " - RC REQUEST");
                UserEmail = null;
                myMail = null;
                Message = null;
            }
            if (UserSMS != "")
            {
                await Utils.SendSMS(UserSMS, "ERP NOTIFICATION:   RECORD On " + ClientName + " has been Updated", "", "Test", "", "");
            }
        }

        /// <summary>
        /// Follows the same flow for AgentBanking records. It also turns the address location into
        /// readable text through a lookup.
        /// </summary>
        public async static Task NotifyAgentBanking(AgentBanking Record, Utils.CrudAction action, string Comment, bool SendAlert)
        {
            string ClientName = Utils.GetClientName();
            String UserEmail = "", UserSMS = "";
            (UserEmail, UserSMS) = await Utils.GetEmailSmsAddress(Record._TableName, Record.EntryID, UserEmail, UserSMS);
            if(UserEmail != "")
            {
                string Message = "<font face=sans-serif size=2>";
                Message += "<b> AgentBanking Details </b><br><br>";
                Message += "Record Id:	" + Record.EntryID + "<br>";
                if(action == Utils.CrudAction.Create) Message = Message + "DateCreated:	" + Record.CreatedBy + "<br>";
                if(action == Utils.CrudAction.Edit) Message = Message + "DateUpdated:	" + Record.UpdatedBy + "<br>";
                if(action == Utils.CrudAction.Delete) Message = Message + "DateDeleted:	" + Record.UpdatedBy + "<br>";
                
                Message += "CustomerBankAccountFK:	" + Record.CustomerBankAccountFK + "<br>";
                // The row prints AddressLocationFK and then, after a line break, the text
                // CommonBusinessLogic.GetAddressLocation returns for
                // AddressLocationAddressLocationFK. That lookup runs for every mailed AgentBanking
                // notice.
                Message += "AddressLocationFK:	" + Record.AddressLocationFK + " <br>AddressLocation:	" + CommonBusinessLogic.GetAddressLocation(Record.AddressLocationAddressLocationFK) + "<br>";
                // The d format is the culture's short date pattern, so its layout can differ from
                // the dd/MM/yyyy rows in the other methods.
                Message += "DateStarted:	" + Record.DateStarted.ToString("d") + "<br>";
                if(Record.DateStopped != null) Message += "DateStopped:	" + Record.DateStopped.Value.ToString("d") + "<br>";
                // A bool prints as True or False.
                Message += "IsSuspended:	" + Record.IsSuspended + "<br>";
                if(Record.CashInLimitTotal != null) Message += "CashInLimitTotal:	" + Record.CashInLimitTotal.Value.ToString("N") + "<br>";
                if(Record.CashInLimitPerTransaction != null) Message += "CashInLimitPerTransaction:	" + Record.CashInLimitPerTransaction.Value.ToString("N") + "<br>";
                if(Record.CashOutLimitTotal != null) Message += "CashOutLimitTotal:	" + Record.CashOutLimitTotal.Value.ToString("N") + "<br>";
                if(Record.CashOutLimitPerTransaction != null) Message += "CashOutLimitPerTransaction:	" + Record.CashOutLimitPerTransaction.Value.ToString("N") + "<br>";
                if(Record.SysRef != null) Message += "SysRef:	" + Record.SysRef + "<br>";
                if(Record.AgentProductFK != null) Message += "AgentProductFK:	" + Record.AgentProductFK.Value.ToString("N") + "<br>";
                var myMail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(UserEmail, myMail, "","", Message, "NOTIFICATION ON " + ClientName.ToUpper() + " - AGENT BANKING");
                UserEmail = null;
                myMail = null;
                Message = null;
            }
            if (UserSMS != "")
            {
                await Utils.SendSMS(UserSMS, "ERP NOTIFICATION:   RECORD On " + ClientName + " has been Updated", "", "Test", "", "");
            }
        }

        /// <summary>
        /// Follows the same flow for OnlineJob records, with one lookup for the organization unit.
        /// </summary>
        public async static Task NotifyOnlineJob(OnlineJob Record, Utils.CrudAction action, string Comment, bool SendAlert)
        {
            string ClientName = Utils.GetClientName();
            String UserEmail = "", UserSMS = "";
            (UserEmail, UserSMS) = await Utils.GetEmailSmsAddress(Record._TableName, Record.EntryID, UserEmail, UserSMS);
            if(UserEmail != "")
            {
                string Message = "<font face=sans-serif size=2>";
                Message += "<b> OnlineJob Details </b><br><br>";
                Message += "Record Id:	" + Record.EntryID + " <br>";
                if(action == Utils.CrudAction.Create) Message = Message + "DateCreated:	" + Record.CreatedBy + "<br>";
                if(action == Utils.CrudAction.Edit) Message = Message + "DateUpdated:	" + Record.UpdatedBy + "<br>";
                if(action == Utils.CrudAction.Delete) Message = Message + "DateDeleted:	" + Record.UpdatedBy + "<br>";
                
                Message += "UserFK:	" + Record.UserFK + " <br>";
                Message += "ApplicationFormFK:	" + Record.ApplicationFormFK + " <br>";
                Message += "DateApplied:	" + Record.DateApplied.ToString("dd/MM/yyyy") + "<br>";
                Message += "IsPlaced:	" + Record.IsPlaced + "<br>";
                if(Record.DatePlaced != null) Message += "DatePlaced:	" + Record.DatePlaced.Value.ToString("dd/MM/yyyy") + "<br>";
                // As with the address location above, the key is printed first, then the text
                // GetOrganizationUnit returns for OrganizationUnitOrganizationUnitFK on the next
                // line.
                Message += "OrganizationUnitFK:	" + Record.OrganizationUnitFK + " <br>OrganizationUnit:	" + CommonBusinessLogic.GetOrganizationUnit(Record.OrganizationUnitOrganizationUnitFK) + "<br>";
                if(Record.Remarks != null) Message += "Remarks:	" + Record.Remarks + "<br>";
                if(Record.SysRef != null) Message += "SysRef:	" + Record.SysRef + "<br>";
                var myMail = await CommonBusinessLogic.GetUserEmail();
                // This subject has no suffix, so a client name of demo gives just NOTIFICATION ON
                // DEMO.
                await Utils.SendMail(UserEmail, myMail, "","", Message, "NOTIFICATION ON " + ClientName.ToUpper());
                UserEmail = null;
                myMail = null;
                Message = null;
            }
            if (UserSMS != "")
            {
                await Utils.SendSMS(UserSMS, "ERP NOTIFICATION:   RECORD On " + ClientName + " has been Updated", "", "Test", "", "");
            }
        }
    }
}
