/*
 * Sends email and SMS notices after records of three entity types are saved, and holds validation
 * entry points for related entities. Each Notify method looks up a mail address and phone number
 * for the record by its table name and EntryID, builds an HTML body of labelled fields separated
 * by <br/> tags, mails it along with the current user's address, and then texts a fixed one-line
 * message. The two channels are independent, so either, both or neither may fire, depending on
 * which lookup values are non-empty. Of the Validate methods, only the funding-account one does
 * work, by passing its customer to the shared customer check.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.MyCode.Model;
using System.Threading.Tasks;
using MyUtils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task NotifyWsTsaRcMdaList(WsTsaRcMdaList entity, Utils.CrudAction action, string genericMessage, bool sendSmsAsWell)
        {
            string smsMessage;
            string emailMessage;
            string clientName = Utils.GetClientName();

            // Both strings start empty and are passed into the lookup, whose returned pair
            // overwrites them; an empty result means that channel is skipped.
            string emailAddress = ""; string phoneNumber = "";
            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, phoneNumber);

            if (emailAddress != "")
            {
                emailMessage = "Dear User, further to your request, T.I.N Search response has been saved successfully.<br/>";

                emailMessage += "EntryID: " + entity.EntryID.ToString() + "<br/>";
                // The action picks which audit line appears. Create shows CreatedBy, and Edit and
                // Delete both read UpdatedBy, so the deleting user is taken from UpdatedBy.
                if (action == Utils.CrudAction.Create) emailMessage += "CreatedBy: " + HttpUtility.HtmlEncode(entity.CreatedBy.ToString()) + "<br/>";
                if (action == Utils.CrudAction.Edit) emailMessage += "UpdatedBy: " + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "<br/>";
                if (action == Utils.CrudAction.Delete) emailMessage += "DeletedBy: " + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "<br/>";

                // User-supplied text is HTML-encoded because the body is sent as HTML, so markup
                // in a name such as "<b>" appears literally instead of changing the layout.
                emailMessage += "MdaName: " + HttpUtility.HtmlEncode(entity.MdaName) + "<br/>";
                emailMessage += "MdaCode: " + HttpUtility.HtmlEncode(entity.MdaCode) + "<br/>";
                // Optional fields are written only when present, so a missing ZoneId leaves no
                // empty "ZoneId:" line.
                if (entity.ZoneId != null) emailMessage += "ZoneId: " + HttpUtility.HtmlEncode(entity.ZoneId.ToString()) + "<br/>";

                emailMessage += "Status: " + HttpUtility.HtmlEncode(entity.Status.ToString()) + "<br/>";
                if (entity.ResponseCode != null) emailMessage += "ResponseCode: " + HttpUtility.HtmlEncode(entity.ResponseCode.ToString()) + "<br/>";
                if (entity.ResponseDesp != null) emailMessage += "ResponseDesp: " + HttpUtility.HtmlEncode(entity.ResponseDesp.ToString()) + "<br/>";
                // Formatted with "#,###" rather than HTML-encoded, so 1234567 becomes "1,234,567"
                // using the culture's group separator. A value of 0 formats as an empty string and
                // yields "CorporateFK: " with no number.
                if (entity.CorporateFK != null) emailMessage += "CorporateFK: " + entity.CorporateFK.Value.ToString("#,###") + "<br/>";


                if (entity.SysRef != null) emailMessage += "SysRef: " + HttpUtility.HtmlEncode(entity.SysRef.ToString()) + "<br/>";


                // The current user's address is fetched only when a mail is to be sent, and it is
                // passed as the second argument to SendMail.
                string userEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject is the upper-cased client name plus a fixed suffix, so a client name
                // of "demo" gives "DEMO.COM ~ Notification".
                await Utils.SendMail(emailAddress, userEmail, "", "", emailMessage, "" + clientName.ToUpper() + ".COM ~ Notification", true, "");
            }

            if (phoneNumber != "")
            {
                // The SMS carries no record fields, only the client name and a fixed sentence, and
                // it is sent whenever the lookup returns a non-empty phone number.
                smsMessage = "" + clientName + " - Dear User, further to your request, T.I.N Search response has been saved successfully. Thank you for your service.";

                await Utils.SendSMS(phoneNumber, smsMessage, "", "", "", "");
            }
        }

        public async Task ValidateIppFundingAccount(IppFundingAccount entity, Utils.CrudAction action)
        {
            // Passes the loaded customer navigation object rather than its key. Any exception it
            // throws stops the save path that called this method.
            await CommonBusinessLogic.ValidateCustomer(entity.CustomerCustomerFK);
        }

        public async Task NotifyIppFundingAccount(IppFundingAccount entity, Utils.CrudAction action, string genericMessage, bool sendSmsAsWell)
        {
            string smsMessage;
            string emailMessage;
            string clientName = Utils.GetClientName();

            string emailAddress = ""; string phoneNumber = "";
            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, phoneNumber);

            if (emailAddress != "")
            {
                emailMessage = "Dear User, further to your request, Account Credit response has been saved successfully.<br/>";

                emailMessage += "EntryID: " + entity.EntryID.ToString() + "<br/>";
                if (action == Utils.CrudAction.Create) emailMessage += "CreatedBy: " + HttpUtility.HtmlEncode(entity.CreatedBy.ToString()) + "<br/>";
                if (action == Utils.CrudAction.Edit) emailMessage += "UpdatedBy: " + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "<br/>";
                if (action == Utils.CrudAction.Delete) emailMessage += "DeletedBy: " + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "<br/>";

                // Both lines read through CustomerCustomerFK, so that navigation must be loaded.
                // If both the corporate and non-corporate keys are set, two "Customer:" lines
                // appear, and if neither is set, none does.
                if (entity.CustomerCustomerFK.CorporateFK != null) emailMessage += "Customer: " + HttpUtility.HtmlEncode(entity.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br/>";
                if (entity.CustomerCustomerFK.NoncorporateFK != null) emailMessage += "Customer: " + HttpUtility.HtmlEncode(entity.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br/>";
                // BankFK and CustomerBankAccountFK are written through ToString, so the mail shows
                // whatever that conversion gives, not a looked-up bank name.
                emailMessage += "Bank: " + HttpUtility.HtmlEncode(entity.BankFK.ToString()) + "<br/>";
                emailMessage += "CustomerBankAccount: " + HttpUtility.HtmlEncode(entity.CustomerBankAccountFK.ToString()) + "<br/>";

                if (entity.SysRef != null) emailMessage += "SysRef: " + HttpUtility.HtmlEncode(entity.SysRef.ToString()) + "<br/>";
                if (entity.Notes != null) emailMessage += "Notes: " + HttpUtility.HtmlEncode(entity.Notes.ToString()) + "<br/>";


                string userEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailAddress, userEmail, "", "", emailMessage, "" + clientName.ToUpper() + ".COM ~ Notification", true, "");
            }

            if (phoneNumber != "")
            {
                smsMessage = "" + clientName + " - Dear User, further to your request, Account Credit response has been saved successfully. Thank you for your service.";

                await Utils.SendSMS(phoneNumber, smsMessage, "", "", "", "");
            }
        }

        /// <summary>
        /// Declared async with no awaits, so it returns an already-completed task and accepts every
        /// entity.
        /// </summary>
        public async Task ValidateWsUniversalAPI(WsUniversalAPI entity, Utils.CrudAction action)
        {
        }

        public async Task NotifyVehicleInsuranceRate(VehicleInsuranceRate entity, Utils.CrudAction action, string genericMessage, bool sendSmsAsWell)
        {
            string smsMessage;
            string emailMessage;
            string clientName = Utils.GetClientName();

            string emailAddress = ""; string phoneNumber = "";
            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, phoneNumber);

            if (emailAddress != "")
            {
                emailMessage = "Dear User, further to your request, Insurance Rate Setup response has been saved successfully.<br/>";

                emailMessage += "EntryID: " + entity.EntryID.ToString() + "<br/>";
                if (action == Utils.CrudAction.Create) emailMessage += "CreatedBy: " + HttpUtility.HtmlEncode(entity.CreatedBy.ToString()) + "<br/>";
                if (action == Utils.CrudAction.Edit) emailMessage += "UpdatedBy: " + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "<br/>";
                if (action == Utils.CrudAction.Delete) emailMessage += "DeletedBy: " + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "<br/>";

                // Required fields are always written, while DateEnded and SysRef below are added
                // only when non-null.
                emailMessage += "InsuranceCompany: " + HttpUtility.HtmlEncode(entity.InsuranceCompany.ToString()) + "<br/>";
                emailMessage += "VehicleTypeFK: " + HttpUtility.HtmlEncode(entity.VehicleTypeFK.ToString()) + "<br/>";
                emailMessage += "InsuranceTypeFK: " + HttpUtility.HtmlEncode(entity.InsuranceTypeFK.ToString()) + "<br/>";
                emailMessage += "Premium: " + HttpUtility.HtmlEncode(entity.Premium.ToString()) + "<br/>";
                // "dd/MMM/yyyy" gives a two-digit day, an abbreviated month name and a four-digit
                // year. The "/" is replaced by the current culture's date separator.
                emailMessage += "DateStarted: " + entity.DateStarted.ToString("dd/MMM/yyyy") + "<br/>";
                // A null DateEnded leaves the line out, so an open-ended rate shows only its start
                // date.
                if (entity.DateEnded != null) emailMessage += "DateEnded: " + entity.DateEnded.Value.ToString("dd/MMM/yyyy") + "<br/>";

                if (entity.SysRef != null) emailMessage += "SysRef: " + HttpUtility.HtmlEncode(entity.SysRef.ToString()) + "<br/>";


                string userEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailAddress, userEmail, "", "", emailMessage, "" + clientName.ToUpper() + ".COM ~ Notification", true, "");
            }

            if (phoneNumber != "")
            {
                smsMessage = "" + clientName + " - Dear User, further to your request, Insurance Rate Setup response has been saved successfully. Thank you for your service.";

                await Utils.SendSMS(phoneNumber, smsMessage, "", "", "", "");
            }
        }
        /// <summary>
        /// Like the WsUniversalAPI hook, this returns a completed task without inspecting the
        /// entity or action.
        /// </summary>
        public async Task ValidateVehicleInsuranceRate(VehicleInsuranceRate entity, Utils.CrudAction action)
        {
        }
    }
}
