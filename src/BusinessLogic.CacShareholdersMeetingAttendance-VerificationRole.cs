/*
 * Sends change notifications for four record types (shareholders' meeting attendance, share
 * transfers, lien types and verification roles) and checks the customers on a share transfer. Each
 * Notify method asks Utils.GetEmailSmsAddress for the recipients tied to the entity's table name
 * and entry ID. If an email address comes back, it builds an HTML body of labelled fields and
 * mails it from the current user's address. If an SMS number comes back, it sends a one-line alert
 * that names the client. The email and SMS branches are independent, so either, both or neither
 * may go out.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Web;

using Newtonsoft.Json;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the attendance alert after a create, edit or delete. The email step is
        /// awaited before the SMS step, so an exception from SendMail stops the method before any
        /// SMS is sent.
        /// </summary>
        public async Task NotifyCacShareholdersMeetingAttendance(CacShareholdersMeetingAttendance entity, Utils.CrudAction action, string remarks = "", bool flag = false)
        {
            string clientName = Utils.GetClientName();

            // Both recipients start empty and are replaced by the lookup result, so a non-empty
            // value afterwards means a recipient was found for this record.
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            // An empty address skips the whole email branch, including the GetUserEmail lookup for
            // the sender.
            if (emailAddress != "")
            {
                string body = "";
                string toAddress = "";
                string fromAddress = "";

                // The body is HTML. Fields are separated by <br/> and labels are wrapped in <b>,
                // so any value shown here is placed into markup as it stands.
                body = $@"This message is to advise that there was a successful change in Records of Shares Attendance. Below are the details:<br/><br/>";
                body += $@"<b>Attendance ID:</b> {entity.EntryID}<br/>";

                // The three checks are independent. A CrudAction other than Create, Edit or Delete
                // adds no actor line. Delete shows UpdatedBy, because no separate deleter field is
                // read.
                if (action == Utils.CrudAction.Create)
                    body += $@"<b>Created By:</b> {entity.CreatedBy }<br/>";
                if (action == Utils.CrudAction.Edit)
                    body += $@"<b>Updated By:</b> {entity.UpdatedBy}<br/>";
                if (action == Utils.CrudAction.Delete)
                    body += $@"<b>Deleted By:</b> {entity.UpdatedBy}<br/>";

                body += $@"<b>Meeting ID:</b> {entity.CacShareholdersMeetingFK}<br/>";
                body += $@"<b>Shareholder ID:</b> {entity.CacShareholderFK}<br/>";

                // The optional fields are added only when they hold a value, so the email leaves
                // out the line rather than printing an empty label.
                if (entity.ProxyFK != null)
                    body += $@"<b>Proxy ID:</b> {entity.ProxyFK.Value.ToString("N0")}<br/>";

                if (entity.SysRef != null)
                    body += $@"<b>Sys Ref:</b> {entity.SysRef}<br/>";

                toAddress = emailAddress;
                // The sender is the current user's address, not a fixed system address.
                fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, while the SMS text below uses it as
                // returned.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, $@"Notification - {clientName.ToUpper()}: Records of Shares Attendance", true, "");

                toAddress = null;
                fromAddress = null;
                body = null;
            }

            // The SMS is sent even when no email address was found. It carries no record details,
            // only the area that changed and the client name.
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, $@"This is an alert that there was a change in Records of Shares Attendance at {clientName}.", "", "Alert", "", "");

            }
        }
        /// <summary>
        /// Checks the three required customer references on a transfer before it is saved. Each
        /// check is awaited in turn, so an exception from one stops the later ones.
        /// </summary>
        public async Task ValidateCacSharesTransfer(CacSharesTransfer entity, Utils.CrudAction action)
        {
            await CommonBusinessLogic.ValidateCustomer(entity.CustomerFiledBy);
            await CommonBusinessLogic.ValidateCustomer(entity.CustomerDivestingShareholderFK);
            await CommonBusinessLogic.ValidateCustomer(entity.CustomerInvestingShareholderFK);
            // The confirmer is checked only when ConfirmedBy has a value, and that check passes
            // false for both extra ValidateCustomer arguments, unlike the three calls above.
            if (entity.ConfirmedBy != null)
                await CommonBusinessLogic.ValidateCustomer(entity.NoncorporateConfirmedBy, false, false);

        }
        /// <summary>
        /// Follows the same lookup, email and SMS sequence as the attendance alert, with
        /// transfer-specific fields in the body.
        /// </summary>
        public async Task NotifyCacSharesTransfer(CacSharesTransfer entity, Utils.CrudAction action, string remarks = "", bool flag = false)
        {
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string body = "";
                string toAddress = "";
                string fromAddress = "";

                body = $@"This message is to advise that there was a successful change in Records of Shares Transfers. Below are the details:<br/><br/>";
                body += $@"<b>Transfer ID:</b> {entity.EntryID}<br/>";

                if (action == Utils.CrudAction.Create)
                    body += $@"<b>Created By:</b> {entity.CreatedBy }<br/>";
                if (action == Utils.CrudAction.Edit)
                    body += $@"<b>Updated By:</b> {entity.UpdatedBy}<br/>";
                if (action == Utils.CrudAction.Delete)
                    body += $@"<b>Deleted By:</b> {entity.UpdatedBy}<br/>";

                // These fields are always written, so a missing value appears as an empty label.
                body += $@"<b>Company ID:</b> {entity.CacCompanyFK}<br/>";
                body += $@"<b>Divesting Shareholder ID:</b> {entity.DivestingShareholderFK}<br/>";
                body += $@"<b>Investing Shareholder ID:</b> {entity.InvestingShareholderFK}<br/>";
                body += $@"<b>Quantity Transferred:</b> {entity.QuantityTransferred}<br/>";
                // The dd-MM-yyyy format zero-pads day and month, so the fifth of March prints as
                // 05-03 followed by the four-digit year.
                body += $@"<b>Transfer Date:</b> {entity.TransferDate.ToString("dd-MM-yyyy")}<br/>";
                body += $@"<b>Filing Date:</b> {entity.FilingDate.ToString("dd-MM-yyyy")}<br/>";
                body += $@"<b>Filed By:</b> {entity.FiledBy}<br/>";

                // DateConfirmed, ConfirmedBy and BillDetailsFK are nullable and are shown only
                // once they are set.
                if (entity.DateConfirmed != null)
                    body += $@"<b>Date Confirmed:</b> {entity.DateConfirmed.Value.ToString("dd-MM-yyyy")}<br/>";

                if (entity.ConfirmedBy != null)
                    body += $@"<b>Confirmed By:</b> {entity.ConfirmedBy.Value.ToString("N0")}<br/>";

                if (entity.BillDetailsFK != null)
                    body += $@"<b>Bill ID:</b> {entity.BillDetailsFK.Value.ToString("N0")}<br/>";

                if (entity.SysRef != null)
                    body += $@"<b>Sys Ref:</b> {entity.SysRef}<br/>";

                toAddress = emailAddress;
                fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, $@"Notification - {clientName.ToUpper()}: Records of Shares Transfers", true, "");

                toAddress = null;
                fromAddress = null;
                body = null;
            }

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, $@"This is an alert that there was a change in Records of Shares Transfers at {clientName}.", "", "Alert", "", "");

            }
        }
        public async Task ValidateLienType(LienType entity, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Same lookup, email and SMS sequence as the other alerts. The body adds only the lien
        /// type name after the actor line.
        /// </summary>
        public async Task NotifyLienType(LienType entity, Utils.CrudAction action, string remarks = "", bool flag = false)
        {
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string body = "";
                string toAddress = "";
                string fromAddress = "";

                body = $@"This message is to advise that there was a successful change in Lien Types. Below are the details:<br/><br/>";
                body += $@"<b>Lien Type ID:</b> {entity.EntryID}<br/>";

                if (action == Utils.CrudAction.Create)
                    body += $@"<b>Created By:</b> {entity.CreatedBy }<br/>";
                if (action == Utils.CrudAction.Edit)
                    body += $@"<b>Updated By:</b> {entity.UpdatedBy}<br/>";
                if (action == Utils.CrudAction.Delete)
                    body += $@"<b>Deleted By:</b> {entity.UpdatedBy}<br/>";

                // The name is written as stored, inside the HTML body.
                body += $@"<b>Lien Type Name:</b> {entity.LienTypeName}<br/>";

                toAddress = emailAddress;
                fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, $@"Notification - {clientName.ToUpper()}: Lien Types", true, "");

                toAddress = null;
                fromAddress = null;
                body = null;
            }

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, $@"This is an alert that there was a change in Lien Types at {clientName}.", "", "Alert", "", "");

            }
        }
        public async Task ValidateVerificationRole(VerificationRole entity, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Verification role alert. The role's name is read from VerificationRoleName.
        /// </summary>
        public async Task NotifyVerificationRole(VerificationRole entity, Utils.CrudAction action, string remarks = "", bool flag = false)
        {
            // The client name feeds both the upper-cased email subject and the SMS text.
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string body = "";
                string toAddress = "";
                string fromAddress = "";

                body = $@"This message is to advise that there was a successful change in Verification Roles. Below are the details:<br/><br/>";
                body += $@"<b>Verification Role ID:</b> {entity.EntryID}<br/>";

                if (action == Utils.CrudAction.Create)
                    body += $@"<b>Created By:</b> {entity.CreatedBy }<br/>";
                if (action == Utils.CrudAction.Edit)
                    body += $@"<b>Updated By:</b> {entity.UpdatedBy}<br/>";
                if (action == Utils.CrudAction.Delete)
                    body += $@"<b>Deleted By:</b> {entity.UpdatedBy}<br/>";

                // The role name is the only record-specific field after the ID and actor line.
                body += $@"<b>Verification Role Name:</b> {entity.VerificationRoleName}<br/>";

                toAddress = emailAddress;
                fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject names the area changed, not the record, so several role changes send
                // emails with identical subjects.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, $@"Notification - {clientName.ToUpper()}: Verification Roles", true, "");

                toAddress = null;
                fromAddress = null;
                body = null;
            }

            // As in the other alerts, the SMS goes out whether or not an email was sent.
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, $@"This is an alert that there was a change in Verification Roles at {clientName}.", "", "Alert", "", "");

            }
        }
    }
}
