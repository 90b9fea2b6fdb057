/*
 * Alert and notification hooks for the alert-type, bank-account-balance-attachment,
 * attachment-type, bank-reconciliation and reconciling-item records, all inside the partial
 * BusinessLogic class. Each Send…Notifications method takes a record and the CRUD action just
 * applied. It first asks Utils.GetEmailSmsAddress for an email value and a mobile value tied to
 * the record's table name and EntryID, then treats the two channels independently: email only when
 * its value is non-empty, SMS only when the mobile is non-empty. The email subject is built from
 * the entry id, the acting user and selected record fields. The reconciling-items variant can also
 * embed HTML links to the entry's file attachments.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web.Mvc; 
using System.Web.Routing;
using System.Web;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Net.Mail;
using ErpWeb;
using ErpWeb.Services;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{ 
    public partial class BusinessLogic
    {
         
        private async Task SendAlertNotifications(AlertType _AlertType, ErpWeb.Services.MyCode.Utils.CrudAction Action)
        {
            // The client name appears upper-cased in the email's closing line and unchanged in the
            // SMS text.
            string _clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both channels start empty, so an empty string in either one means that channel is
            // skipped.
            string Email = "";
            string Mobile = "";
            (Email, Mobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_AlertType._TableName, _AlertType.EntryID, Email, Mobile);
            /******EMAIL*****/
            if (Email != "")
            {
                string Subject = "New Alert : " + _AlertType.EntryID;
                // Action holds one value, so at most one of these three lines adds text. Create
                // reports CreatedBy, while Edit and Delete both report UpdatedBy; any other action
                // adds nothing.
                Subject += (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create ?  " - Created by User ID " + _AlertType.CreatedBy : "");
                Subject += (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit ? " - Updated by User ID " + _AlertType.UpdatedBy : "");
                Subject += (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete ? " - Deleted by User ID " + _AlertType.UpdatedBy : "");
                // The alert type name is joined straight on with no separator, so entry 7 created
                // by user 3 gives "New Alert : 7 - Created by User ID 3Alert-Type: " followed by
                // the name.
                Subject += "Alert-Type: " + _AlertType.AlertTypeName;

                // Body is the Email value returned by the lookup and goes in as SendMail's first
                // argument.
                string Body = Email;

                // The mail is sent to the address of the current user, fetched at send time.
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(Body, UserEmail, "", "", Subject, "New Alert received from " + _clientName.ToUpper() + ".");
                Subject = null;
                Body = null;
                UserEmail = null;
            }

            /*******SMS*******/
            if (Mobile != "")
            {
                // The SMS text names only the client, not the record. The same fixed "Cash Receipt
                // Voucher" label is the fourth argument in every SMS call here.
                await ErpWeb.Services.MyCode.Utils.SendSMS(Mobile, "New Alert received from " + _clientName + ".", "", "Cash Receipt Voucher", "");
            }
        }
        /******BankAccountBalanceAttachment Rules*****/
        private async Task ApplyBankAccountBalanceAttachmentRules(BankAccountBalanceAttachment _BankAccountBalanceAttachment, ErpWeb.Services.MyCode.Utils.CrudAction Action)
        {
            if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
            else if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) { }
            else if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) { }
        }
        /******BankAccountBalanceAttachment Master*****/
        private async Task SendBankAccountBalanceAttachmentNotifications(BankAccountBalanceAttachment _BankAccountBalanceAttachment, ErpWeb.Services.MyCode.Utils.CrudAction Action, string NotifyEmail = "", bool NotifyAll = false)
        {
            // Unlike the other Send methods, a non-empty email builds no subject here. It hands
            // the notification on to NotifyAfterPost and forwards the caller's NotifyEmail and
            // NotifyAll values unchanged.
            string _clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string Email = "";
            string Mobile = "";
            (Email, Mobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_BankAccountBalanceAttachment._TableName, _BankAccountBalanceAttachment.EntryID, Email, Mobile);
            /******EMAIL*****/
            if (Email != "")
            {

                // Delegation happens only when the parent balance key is positive. A key of 0 or
                // below skips email entirely, even when an email value was found.
                if (_BankAccountBalanceAttachment.BankAccountBalanceFK > 0)
                {
                    // NotifyAfterPost is called statically on BusinessLogic with
                    // BankAccountBalanceBankAccountBalanceFK, a different member from the
                    // BankAccountBalanceFK tested just above.
                    await BusinessLogic.NotifyAfterPost(_BankAccountBalanceAttachment.BankAccountBalanceBankAccountBalanceFK, Action, NotifyEmail, NotifyAll);

                }
            }

            /*******SMS*******/
            if (Mobile != "")
            {
                // The SMS still depends only on the mobile lookup, whatever happened in the email
                // branch.
                await ErpWeb.Services.MyCode.Utils.SendSMS(Mobile, "New BankAccountBalanceAttachment received from " + _clientName + ".", "", "Cash Receipt Voucher", "");
            }
        }
        /******BankAccountBalanceAttachmentType Rules*****/
        private async Task ApplyBankAccountBalanceAttachmentTypeRules(BankAccountBalanceAttachmentType _BankAccountBalanceAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction Action)
        {
            if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
            else if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) { }
            else if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) { }
        }
        /******BankAccountBalanceAttachmentType Master*****/
        private async Task SendBankAccountBalanceAttachmentTypeNotifications(BankAccountBalanceAttachmentType _BankAccountBalanceAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction Action, string NotifyEmail = "", bool NotifyAll = false)
        {
            string _clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string Email = "";
            string Mobile = "";
            (Email, Mobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_BankAccountBalanceAttachmentType._TableName, _BankAccountBalanceAttachmentType.EntryID, Email, Mobile);
            /******EMAIL*****/
            if (Email != "")
            {
                // The subject follows the same pattern as the alert one: entry id, one action
                // clause, then labelled fields appended with no separators.
                string Subject = "New BankAccountBalanceAttachmentType : " + _BankAccountBalanceAttachmentType.EntryID;
                Subject += (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create ?  " - Created by User ID " + _BankAccountBalanceAttachmentType.CreatedBy : "");
                Subject += (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit ? " - Updated by User ID " + _BankAccountBalanceAttachmentType.UpdatedBy : "");
                Subject += (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete ? " - Deleted by User ID " + _BankAccountBalanceAttachmentType.UpdatedBy : "");
                Subject += "BankAccountBalanceAttachmentType: " + _BankAccountBalanceAttachmentType.BankAccountBalanceAttachmentTypeName;
                // IsRequired goes in as its ToString text.
                Subject += "IsRequired: " + _BankAccountBalanceAttachmentType.IsRequired.ToString();

                string Body = Email;

                // As in the other senders, the recipient is the current user's address and not the
                // Email value.
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(Body, UserEmail, "", "", Subject, "New BankAccountBalanceAttachmentType received from " + _clientName.ToUpper() + ".");
                Subject = null;
                Body = null;
                UserEmail = null;
            }

            /*******SMS*******/
            if (Mobile != "")
            {
                // The SMS follows the same fixed pattern as the other record types.
                await ErpWeb.Services.MyCode.Utils.SendSMS(Mobile, "New BankAccountBalanceAttachmentType received from " + _clientName + ".", "", "Cash Receipt Voucher", "");
            }
        }
        /******BankReconciliation Rules*****/
        private async Task ApplyBankReconciliationRules(BankReconciliation _BankReconciliation, ErpWeb.Services.MyCode.Utils.CrudAction Action)
        {
            if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
            else if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) { }
            else if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) { }
        }
        /******BankReconciliation Master*****/
        private async Task SendBankReconciliationNotifications(BankReconciliation _BankReconciliation, ErpWeb.Services.MyCode.Utils.CrudAction Action, string NotifyEmail = "", bool NotifyAll = false)
        {
            string _clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string Email = "";
            string Mobile = "";
            (Email, Mobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_BankReconciliation._TableName, _BankReconciliation.EntryID, Email, Mobile);
            /******EMAIL*****/
            if (Email != "")
            {
                // The subject carries the reconciliation's key fields so the recipient can
                // identify it without opening the record.
                string Subject = "New BankReconciliation : " + _BankReconciliation.EntryID;
                Subject += (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create ?  " - Created by User ID " + _BankReconciliation.CreatedBy : "");
                Subject += (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit ? " - Updated by User ID " + _BankReconciliation.UpdatedBy : "");
                Subject += (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete ? " - Deleted by User ID " + _BankReconciliation.UpdatedBy : "");
                // The balance foreign key appears as its raw numeric text, not as a name.
                Subject += "BankAccountBalance: " + _BankReconciliation.BankAccountBalanceFK.ToString();
                // The "dd-MMM-yyyy" format gives a two-digit day, an abbreviated month name under
                // the current culture and a four-digit year.
                Subject += "ReconciliationDate: " + _BankReconciliation.ReconciliationDate.ToString("dd-MMM-yyyy");
                 
                // Each optional field is appended only when it has a value, so a reconciliation
                // with no completion date, reviewer or notes gets a shorter subject. Nothing marks
                // which fields were left out.
                if (_BankReconciliation.DateCompleted != null) { Subject += "DateCompleted: " + _BankReconciliation.DateCompleted.Value.ToString("dd-MMM-yyyy"); }
                if (_BankReconciliation.ReconciledBy != null) { Subject += "ReconciledBy: " + _BankReconciliation.ReconciledBy.Value.ToString(); }
                if (_BankReconciliation.ReviewedBy != null) { Subject += "ReviewedBy: " + _BankReconciliation.ReviewedBy.Value.ToString(); }
                if (_BankReconciliation.Notes != null) { Subject += "Notes: " + _BankReconciliation.Notes; }
                if (_BankReconciliation.SysRef != null) { Subject += "SysRef: " + _BankReconciliation.SysRef; }
 
                string Body = Email;

                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The closing line passed as the last argument names the client in upper case.
                await ErpWeb.Services.MyCode.Utils.SendMail(Body, UserEmail, "", "", Subject, "New BankReconciliation received from " + _clientName.ToUpper() + ".");
                Subject = null;
                Body = null;
                UserEmail = null;
            }

            /*******SMS*******/
            if (Mobile != "")
            {
                // This sends whenever a mobile value exists, independent of the email branch.
                await ErpWeb.Services.MyCode.Utils.SendSMS(Mobile, "New BankReconciliation received from " + _clientName + ".", "", "Cash Receipt Voucher", "");
            }
        }
        /******BankReconcilingItems Rules*****/
        private async Task ApplyBankReconcilingItemsRules(BankReconcilingItems _BankReconcilingItems, ErpWeb.Services.MyCode.Utils.CrudAction Action)
        {
            if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
            else if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) { }
            else if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) { }
        }
        /******BankReconcilingItems Master*****/
        private async Task SendBankReconcilingItemsNotifications(BankReconcilingItems _BankReconcilingItems, ErpWeb.Services.MyCode.Utils.CrudAction Action, string NotifyEmail = "", bool NotifyAll = false)
        {
            // The email branch here is gated by the action and by configuration. Create always
            // qualifies, so the OnInsert setting cannot block it. Edit qualifies only when
            // "mBankReconcilingItems.OnUpdate" reads true, and Delete never sends email.
            string _clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string Email = "";
            string Mobile = "";
            // AttachmentLinks stays empty unless attachments are listed below, and an empty value
            // leaves the subject unchanged when it is appended.
            string AttachmentLinks = "";
            (Email, Mobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_BankReconcilingItems._TableName, _BankReconcilingItems.EntryID, Email, Mobile);
            /******EMAIL*****/
            if (Email != "" &&
                 (
                    (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create && MyCode.Utils.GetBoolValue("mBankReconcilingItems.OnInsert")) ||
                    (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit && MyCode.Utils.GetBoolValue("mBankReconcilingItems.OnUpdate")) ||
                    (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                 ))

            {
                // Attachment links are built only when the integer setting
                // "mBankReconcilingItems.ReconciledStatus" equals 1. Any other value sends the
                // mail without them.
                if (MyCode.Utils.GetIntValue("mBankReconcilingItems.ReconciledStatus") == 1)  // Common
                {
                    // Attachments are looked up under the key "mBankReconcilingItems" and this
                    // entry's EntryID. An empty result adds no HTML.
                    var _SelectedFiles  = await Get_Selected_FileAttachments("mBankReconcilingItems", _BankReconcilingItems.EntryID);
                    foreach (var AttachedFile in _SelectedFiles)
                    {
                        // Each file's URL is ClientBaseURL plus
                        // "/Services/BankReconcilingItemsFile/" plus the file's own EntryID, so
                        // file 42 maps to that base followed by
                        // "/Services/BankReconcilingItemsFile/42". Url and ImageUrl get the same
                        // value.
                        AttachedFile.Url = MyCode.Utils.GetConfigValue("ClientBaseURL") + "/Services/BankReconcilingItemsFile/" + AttachedFile.EntryID.ToString();
                        AttachedFile.ImageUrl = MyCode.Utils.GetConfigValue("ClientBaseURL") + "/Services/BankReconcilingItemsFile/" + AttachedFile.EntryID.ToString();
                        // HtmlImageUrl wraps the same address in a "Preview" anchor. Only Url and
                        // Name are used in the HTML built below.
                        AttachedFile.HtmlImageUrl = "<a href='" + MyCode.Utils.GetConfigValue("ClientBaseURL") + "/Services/BankReconcilingItemsFile/" + AttachedFile.EntryID.ToString() + "'>Preview</a>";
                        // Each file gets its own full-width one-row table: a 250 by 250 image
                        // pointing at the file URL, and beside it the file name as a link opening
                        // in a new tab. Three files therefore produce three stacked tables.
                        AttachmentLinks += "<table style='width:100%'>";
                        AttachmentLinks += " <tr>";
                        AttachmentLinks += " <td><a><img width='250' height='250' src ='" + AttachedFile.Url + "'/></a> </td>";
                        AttachmentLinks += " <td><a href='" + AttachedFile.Url + "'  target='_blank'> " + AttachedFile.Name + " </a> </td>";
                        AttachmentLinks += " </tr>";
                        AttachmentLinks += " </table>";
                    }
                }
                string CC_Email = "";
                string Subject = "New BankReconcilingItems : " + _BankReconcilingItems.EntryID;
                // The action clauses follow the same pattern as the other senders. The Delete
                // clause can never apply here because the surrounding condition admits only Create
                // and Edit.
                Subject += (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create ?  " - Created by User ID " + _BankReconcilingItems.CreatedBy : "");
                Subject += (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit ? " - Updated by User ID " + _BankReconcilingItems.UpdatedBy : "");
                Subject += (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete ? " - Deleted by User ID " + _BankReconcilingItems.UpdatedBy : "");
                // The attachment HTML is appended to the subject string, not the body, so any
                // links travel in whatever SendMail does with its subject argument.
                Subject += AttachmentLinks;
                string Body = Email;

                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The recipient is the current user's address from GetUserEmail. The closing line
                // names the client in upper case.
                await ErpWeb.Services.MyCode.Utils.SendMail(Body, UserEmail, "", "", Subject, "New BankReconcilingItems received from " + _clientName.ToUpper() + ".");
                Subject = null;
                Body = null;
                CC_Email = null;
            }

            /*******SMS*******/
            if (Mobile != "")
            {
                // The SMS is sent for any action, including Delete, whenever a mobile value was
                // found, independent of the configuration flags that gate the email.
                await ErpWeb.Services.MyCode.Utils.SendSMS(Mobile, "New BankReconcilingItems received from " + _clientName + ".", "", "Cash Receipt Voucher", "");
            }
        }
 
    }
}
