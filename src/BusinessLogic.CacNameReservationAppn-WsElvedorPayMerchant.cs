/*
 * Sends email and SMS alerts after a name reservation application, an Elvedor Pay transaction or
 * an Elvedor Pay merchant record is saved. Each method asks Utils.GetEmailSmsAddress for the
 * addresses tied to the record's table name and EntryID. It sends an HTML email when an address
 * comes back and an SMS when a phone number comes back, each independently of the other. The email
 * body is built by string concatenation: the author line depends on the action, and optional
 * fields are added only when they hold a value. The three methods share no state and read only
 * their record and the lookup result.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Resources;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The email is awaited before the SMS is tried, so an exception thrown while sending the
        /// mail stops the SMS for that call.
        /// </summary>
        public async static Task CacReservationAppnEvents(CacNameReservationAppn o, Utils.CrudAction CrudAction, string WsFullUrl, bool SendMailSMS)
        {
            // Checks if managers need to be notified
            string clientName = Utils.GetClientName();
            // Both values start empty and are passed to the lookup. The tuple it returns
            // overwrites both, and the checks below treat an empty result as having no recipient.
            string email = "";
            string phone = "";
            (email, phone) = await Utils.GetEmailSmsAddress(o._TableName, o.EntryID, email, phone);
            if (email != "")
            {
                string subject = CrudAction == Utils.CrudAction.Create
                    ? "Case#: " + o.EntryID + " created"
                    : CrudAction == Utils.CrudAction.Create
                        ? "Case#: " + o.EntryID + " edited"
                        : "Case#: " + o.EntryID + " deleted";
                // For an Edit of EntryID 42, the body begins "CasenNo: 42", then gets
                // "<br><br>Edited By: " plus UpdatedBy. Create uses CreatedBy, while Edit and
                // Delete both use UpdatedBy. Any other action adds no author line.
                var body = "CasenNo: " + o.EntryID;
                if (CrudAction == Utils.CrudAction.Create) body += "<br><br>Created By: " + o.CreatedBy;
                if (CrudAction == Utils.CrudAction.Edit) body += "<br><br>Edited By: " + o.UpdatedBy;
                if (CrudAction == Utils.CrudAction.Delete) body += "<br><br>Deleted By: " + o.UpdatedBy;
                body += "<br><br>ApplicantFK: " + o.ApplicantFK;
                body += "<br><br>Application date: " + o.ApplicationDate;
                body += "<br><br>Incorporation type: " + o.IncorporationTypeFK;
                // Optional fields are appended only when they are non-null, so absent values add
                // no empty labels to the mail.
                if (o.BillDetailsFK != null) body += "<br><br>Invoice: " + o.BillDetailsFK;
                if (o.SysRef != null) body += "<br><br>SysRef: " + o.SysRef;
                // The bordered spans form a header row of Name, Type and Value, placed just before
                // the table that follows.
                body += "<br><br><span style='border:1px solid black; padding:3px'>Name</span> <span style='border:1px solid black; padding:3px'>Type</span> <span style='border:1px solid black; padding:3px'>Value</span>";
                // Processing actions are fetched by the fixed table name "CacNameReservationAppn",
                // not by o._TableName.
                var actions = await DTO.CacNameReservationAppnProcessingAction("CacNameReservationAppn");
                // Each action becomes an anonymous object carrying Name, Type, Value and this
                // application's EntryID, so every row repeats the same EntryID. The two strings
                // are the table attributes and the cell style passed to Utils.HtmlTableFromList.
                string htmlTable = Utils.HtmlTableFromList(actions.Select(n => new { n.Name, n.Type, n.Value, o.EntryID }), "style='width:400px;float:left;margin-right:5px' cellspacing='0' cellpadding='3' border='1'", "style='text-align:left'");
                body += htmlTable;
                body += "<br><br> Thank you.";
                // The current user's email is fetched and passed to SendMail as its second
                // argument, after the recipient address.
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, userEmail, "", "", body, "Client automatic alert - " + clientName.ToUpper());
            }
            // Sends SMS to managers
            if (phone != "")
                await Utils.SendSMS(phone, "CAC Reservation Application added. " + clientName);
        }

        /// <summary>
        /// This follows the same lookup, mail and SMS sequence as the reservation handler, but the
        /// body lists the transaction fields.
        /// </summary>
        public async static Task IceElvedorPayEvents(WsElvedorPayTrans o, Utils.CrudAction CrudAction, string WsFullUrl, bool SendMailSMS)
        {
            // Checks if managers need to be notified
            string clientName = Utils.GetClientName();
            string email = "";
            string phone = "";
            (email, phone) = await Utils.GetEmailSmsAddress(o._TableName, o.EntryID, email, phone);
            if (email != "")
            {
                string subject = CrudAction == Utils.CrudAction.Create
                    ? "Case#: " + o.EntryID + " created"
                    : CrudAction == Utils.CrudAction.Create
                        ? "Case#: " + o.EntryID + " edited"
                        : "Case#: " + o.EntryID + " deleted";
                var body = "EntryID: " + o.EntryID;
                if (CrudAction == Utils.CrudAction.Create) body += "<br><br>Created By: " + o.CreatedBy;
                if (CrudAction == Utils.CrudAction.Edit) body += "<br><br>Edited By: " + o.UpdatedBy;
                if (CrudAction == Utils.CrudAction.Delete) body += "<br><br>Deleted By: " + o.UpdatedBy;
                body += "<br><br>WsElvedorPayMerchantFK: " + o.WsElvedorPayMerchantFK;
                body += "<br><br>PayingCustomerFK: " + o.PayingCustomerFK;
                body += "<br><br>TransRef: " + o.TransRef;
                body += "<br><br>TransAmount: " + o.TransAmount;
                // CurrencyCurrencyFK must be loaded before this line runs. If it is null, reading
                // CurrencyName throws, and neither the mail nor the SMS is sent.
                body += "<br><br>CurrencyFK/Name: " + o.CurrencyFK + '/' + o.CurrencyCurrencyFK.CurrencyName;
                body += "<br><br>TransDate: " + o.TransDate;
                // PaymentMethodFK is tested with HasValue, so a nullable value without a value
                // adds nothing to the body.
                if (o.PaymentMethodFK.HasValue) body += "<br><br>PaymentMethodFK: " + o.PaymentMethodFK;
                if (o.PaymentStatus != null) body += "<br><br>PaymentStatus: " + o.PaymentStatus;
                if (o.LastStatusCheckDate != null) body += "<br><br>LastStatusCheckDate: " + o.LastStatusCheckDate;
                if (o.Narration != null) body += "<br><br>Narration: " + o.Narration;
                if (o.Display != null) body += "<br><br>Display: " + o.Display;
                if (o.PaymentStatusRef != null) body += "<br><br>PaymentStatusRef: " + o.PaymentStatusRef;
                if (o.SysRef != null) body += "<br><br>SysRef: " + o.SysRef;
                if (o.ResponseDescription != null) body += "<br><br>ResponseDescription: " + o.ResponseDescription;
                if (o.ResponseCode != null) body += "<br><br>ResponseCode: " + o.ResponseCode;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, userEmail, "", "", body, "Client automatic alert - " + clientName.ToUpper());
            }
            // Sends SMS to managers
            if (phone != "")
                await Utils.SendSMS(phone, "ELVEDOR PAY Transaction added. " + clientName);
        }

        /// <summary>
        /// This follows the same lookup, mail and SMS sequence, but the body describes the merchant
        /// configuration.
        /// </summary>
        public async static Task IceElvedorPayMerchantEvents(WsElvedorPayMerchant o, Utils.CrudAction CrudAction, string WsFullUrl, bool SendMailSMS)
        {
            // Checks if managers need to be notified
            string clientName = Utils.GetClientName();
            string email = "";
            string phone = "";
            (email, phone) = await Utils.GetEmailSmsAddress(o._TableName, o.EntryID, email, phone);
            if (email != "")
            {
                string subject = CrudAction == Utils.CrudAction.Create
                    ? "Case#: " + o.EntryID + " created"
                    : CrudAction == Utils.CrudAction.Create
                        ? "Case#: " + o.EntryID + " edited"
                        : "Case#: " + o.EntryID + " deleted";
                var body = "EntryID: " + o.EntryID;
                if (CrudAction == Utils.CrudAction.Create) body += "<br><br>Created By: " + o.CreatedBy;
                if (CrudAction == Utils.CrudAction.Edit) body += "<br><br>Edited By: " + o.UpdatedBy;
                if (CrudAction == Utils.CrudAction.Delete) body += "<br><br>Deleted By: " + o.UpdatedBy;
                body += "<br><br>WsElvedorPayApiFK: " + o.WsElvedorPayApiFK;
                body += "<br><br>MerchantName: " + o.MerchantName;
                body += "<br><br>BatchId: " + o.BatchId;
                body += "<br><br>MerchantID: " + o.MerchantID;
                // Only the presence of MerchantPassword is shown, as a fixed run of asterisks, so
                // the stored value never enters the mail body.
                if (o.MerchantPassword != null) body += "<br><br>MerchantPassword: ********";
                body += "<br><br>SenderFK: " + o.SenderFK;
                if (o.GwayName != null) body += "<br><br>GwayName: " + o.GwayName;
                // IsGwayFirst is always appended, with no null check, unlike the optional fields
                // around it.
                body += "<br><br>IsGwayFirst: " + o.IsGwayFirst;
                if (o.SysRef != null) body += "<br><br>SysRef: " + o.SysRef;
                if (o.IcePaymentFK != null) body += "<br><br>IcePaymentFK: " + o.IcePaymentFK;
                if (o.DateConfirmed != null) body += "<br><br>DateConfirmed: " + o.DateConfirmed;
                if (o.CustomerMandateFK != null) body += "<br><br>CustomerMandateFK: " + o.CustomerMandateFK;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, userEmail, "", "", body, "Client automatic alert - " + clientName.ToUpper());
            }
            // Sends SMS to managers
            if (phone != "")
                await Utils.SendSMS(phone, "ELVEDOR PAY Merchant added. " + clientName);
        }
    }
}
