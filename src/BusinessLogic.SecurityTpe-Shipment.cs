/*
 * Each Notify method builds an HTML email from one record and sends it, plus a short SMS, to the
 * recipients that Utils.GetEmailSmsAddress returns for that record's table name and EntryID. Email
 * and SMS are decided separately: an empty address or number string skips that channel only.
 * ValidateShipmentAsync passes each customer linked to a shipment to
 * CommonBusinessLogic.ValidateCustomer, and checks optional parties only when their id is set.
 */
using System;
using System.Linq;

using ErpWeb.Services.MyCode;

using ErpWeb.Services.ViewModels;
using System.Threading.Tasks;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Both sends use the same lookup result, so a record can produce an email, an SMS, both or
        /// neither.
        /// </summary>
        public static async Task NotifySecurityTpeEmailSendAsync(SecurityTpe SecurityTpe, Utils.CrudAction Action, string SessionGUID, bool ShowIPAddress)
        {
            // The client name is used twice: upper-cased in the email subject and as given in the
            // SMS text.
            var ClientName = Utils.GetClientName();

            // Both strings start empty, are passed into the lookup, and are then replaced by the
            // tuple it returns.
            string ToEmailAdresses = "";
            string ToSmsNos = "";

            (ToEmailAdresses, ToSmsNos) = await Utils.GetEmailSmsAddress(SecurityTpe._TableName, SecurityTpe.EntryID, ToEmailAdresses, ToSmsNos);   // Checks the Group to notify

            // Skipping here does not stop the SMS check further down.
            if (ToEmailAdresses != "")  // If N_OK do not send EMail
            {
                string MsgBody = "";

                // The body opens with the record's EntryID, so recipients can identify the row.
                MsgBody +=   "<b>Security Tpe:      </b>" + SecurityTpe.EntryID.ToString() + "<br/>";
// At most one actor line is added: Create shows CreatedBy, while Edit and Delete both show
// UpdatedBy. Any other action adds no actor line.
if (Action == Utils.CrudAction.Create) MsgBody += "<b>Created  By: </b>" + SecurityTpe.CreatedBy.ToString() + "<br/>";
if (Action == Utils.CrudAction.Edit) MsgBody += "<b>Modified By: </b>" + SecurityTpe.UpdatedBy.ToString() + "<br/>";
if (Action == Utils.CrudAction.Delete) MsgBody += "<b>Deleted  By: </b>" + SecurityTpe.UpdatedBy.ToString() + "<br/>";

                MsgBody +=   "<b>Security Tpe Name:      </b>" + SecurityTpe.SecurityTpeName + "<br/>";

                // The client name is appended in upper case with a ".SKY" suffix, so a client
                // "acme" gives "Security Tpe Notification from ACME.SKY".
                string Subject = "Security Tpe Notification from ";

                // The current user's address is passed as the second argument to SendMail, beside
                // the recipient list.
                var CurrentEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(ToEmailAdresses, CurrentEmailAddress, "", "", MsgBody, Subject + ClientName.ToUpper() + ".SKY");
            }

            if (ToSmsNos != "") // If N_OK do not send SMS
            {
                // The SMS holds only a fixed label and the client name, not the record id or the
                // acting user.
                string MsgBody = "Security Tpe record [" + ClientName + "]";
                await Utils.SendSMS(ToSmsNos, MsgBody, "", "", "", "");
            }
        }

        public static async Task ValidateSettlementTypeAsync(SettlementType SettlementTpe, Utils.CrudAction Action)
        {
        }

        /// <summary>
        /// This follows the same lookup, body and send steps as the security type notifier, but
        /// shows the settlement type name.
        /// </summary>
        public static async Task NotifySettlementTpeEmailSendAsync(SettlementType SettlementTpe, Utils.CrudAction Action, string SessionGUID, bool ShowIPAddress)
        {
            var ClientName = Utils.GetClientName();

            string ToEmailAdresses = "";
            string ToSmsNos = "";

            (ToEmailAdresses, ToSmsNos) = await Utils.GetEmailSmsAddress(SettlementTpe._TableName, SettlementTpe.EntryID, ToEmailAdresses, ToSmsNos);   // Checks the Group to notify

            if (ToEmailAdresses != "")  // If N_OK do not send EMail
            {
                string MsgBody = "";

                MsgBody +=   "<b>Settlement Type:      </b>" + SettlementTpe.EntryID.ToString() + "<br/>";
if (Action == Utils.CrudAction.Create) MsgBody += "<b>Created  By: </b>" + SettlementTpe.CreatedBy.ToString() + "<br/>";
if (Action == Utils.CrudAction.Edit) MsgBody += "<b>Modified By: </b>" + SettlementTpe.UpdatedBy.ToString() + "<br/>";
if (Action == Utils.CrudAction.Delete) MsgBody += "<b>Deleted  By: </b>" + SettlementTpe.UpdatedBy.ToString() + "<br/>";

                MsgBody +=   "<b>Settlement Type Name:      </b>" + SettlementTpe.SettlementTypeName + "<br/>";

                // For client "acme", the subject becomes "Settlement Tpe Notification from
                // ACME.SKY".
                string Subject = "Settlement Tpe Notification from ";

                var CurrentEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(ToEmailAdresses, CurrentEmailAddress, "", "", MsgBody, Subject + ClientName.ToUpper() + ".SKY");
            }

            if (ToSmsNos != "") // If N_OK do not send SMS
            {
                string MsgBody = "Settlement Tpe record [" + ClientName + "]";
                await Utils.SendSMS(ToSmsNos, MsgBody, "", "", "", "");
            }
        }

        public static async Task ValidateSetupAsync(Setup Setup, Utils.CrudAction Action)
        {
        }

        /// <summary>
        /// This follows the same flow as the other notifiers, but the body also lists the company
        /// name, an optional IP address and the menu.
        /// </summary>
        public static async Task NotifySetupEmailSendAsync(Setup Setup, Utils.CrudAction Action, string SessionGUID, bool ShowIPAddress)
        {
            var ClientName = Utils.GetClientName();

            string ToEmailAdresses = "";
            string ToSmsNos = "";

            (ToEmailAdresses, ToSmsNos) = await Utils.GetEmailSmsAddress(Setup._TableName, Setup.EntryID, ToEmailAdresses, ToSmsNos);   // Checks the Group to notify

            if (ToEmailAdresses != "")  // If N_OK do not send EMail
            {
                string MsgBody = "";

                    MsgBody +=   "<b>System Setup : </b>" + Setup.EntryID.ToString() + "<br/>";
                    if (Action == Utils.CrudAction.Create) MsgBody += "<b>Created  By: </b>" + Setup.CreatedBy.ToString() + "<br/>";
                    if (Action == Utils.CrudAction.Edit) MsgBody += "<b>Modified By: </b>" + Setup.UpdatedBy.ToString() + "<br/>";
                    if (Action == Utils.CrudAction.Delete) MsgBody += "<b>Deleted  By: </b>" + Setup.UpdatedBy.ToString() + "<br/>";

                MsgBody +=   "<b>Company Name : </b>" + Setup.CompanyName + "<br/>";
                // The IP line is added only when IPAddress is non-null. An empty string still
                // prints the label with no value.
                if (Setup.IPAddress!=null) MsgBody +=   "<b>IP Address : </b>" + Setup.IPAddress + "<br/>";
                // Menu is appended as given, so a null value leaves the label with nothing after
                // it.
                MsgBody +=   "<b>Business Menu   : </b>" + Setup.Menu + "<br/>";

                string Subject = "System Setup Notification from ";

                var CurrentEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(ToEmailAdresses, CurrentEmailAddress, "", "", MsgBody, Subject + ClientName.ToUpper() + ".SKY");
            }

            if (ToSmsNos != "") // If N_OK do not send SMS
            {
                string MsgBody = "Setup record [" + ClientName + "]";
                await Utils.SendSMS(ToSmsNos, MsgBody, "", "", "", "");
            }
        }

        /// <summary>
        /// Carrier, ClearingAgent, NotifyParty and Owner are nullable ids. The matching customer is
        /// validated only when its id has a value. The checks are awaited one at a time in the
        /// order shown.
        /// </summary>
        public static async Task ValidateShipmentAsync(Shipment Shipment, Utils.CrudAction Action)
        {
            //Custommer Cheq
            if (Shipment.Carrier.HasValue)
                await CommonBusinessLogic.ValidateCustomer(Shipment.CustomerCarrier);
            // Assignee and shipper have no HasValue guard, so they are validated for every
            // shipment.
            await CommonBusinessLogic.ValidateCustomer(Shipment.CustomerAssignee);
            await CommonBusinessLogic.ValidateCustomer(Shipment.CustomerShipper);
            if (Shipment.ClearingAgent.HasValue)
                await CommonBusinessLogic.ValidateCustomer(Shipment.CustomerClearingAgent);
            if (Shipment.NotifyParty.HasValue)
                await CommonBusinessLogic.ValidateCustomer(Shipment.CustomerNotifyParty);
            if (Shipment.Owner.HasValue)
                await CommonBusinessLogic.ValidateCustomer(Shipment.CustomerOwner);
        }
}
}
