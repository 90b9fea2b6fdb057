/*
 * Sends notifications for four record kinds: invoice tax deducted, invoice tax included, revenue
 * bank account, and address/location/group. Each kind has a validation hook and a routine that
 * follows one path. It looks up email and SMS recipients from the record's table name and entry
 * ID. If an email address comes back, it builds an HTML summary and mails it, copying the address
 * returned by CommonBusinessLogic.GetUserEmail. If an SMS address comes back, it then texts a
 * short prompt pointing to that email. The routines keep no state between calls; each depends only
 * on the record passed in and on Utils and CommonBusinessLogic.
 */
using System;
using System.Web;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        private async Task ValidateInvoiceTaxDeducted(InvoiceTaxDeducted inv, Utils.CrudAction action)
        {
        }


        /// <summary>
        /// Emails and texts the approval recipients for an invoice tax deducted record. The action
        /// argument decides which audit line the email body carries.
        /// </summary>
        private async Task InvoiceTaxDeducted(InvoiceTaxDeducted inv, Utils.CrudAction action, string oldStatus = "", bool isReversed = false)
        {
            // The client name appears upper-cased in the email subject and unchanged in the SMS
            // text.
            string clientname = Utils.GetClientName();

            string details = null;
            // Both addresses start empty and go into the lookup, which returns the pair used
            // below. An empty result for either one skips that channel.
            string emailAddress = "", smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(inv._TableName, inv.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                details = "Invoice Tax Deducted detail: <br />";
                details += "<br />Entry ID: " + inv.EntryID.ToString() + ".";
                // Only one audit line is added per call. Edit and Delete both report UpdatedBy,
                // and any other action adds no audit line at all.
                if (action == Utils.CrudAction.Create) details += "<br />Created by: " + inv.CreatedBy.ToString() + ".";
                if (action == Utils.CrudAction.Edit) details += "<br />Edited by: " + inv.UpdatedBy.ToString() + ".";
                if (action == Utils.CrudAction.Delete) details += "<br />Deleted by: " + inv.UpdatedBy.ToString() + ".";
                details += "<br />Invoice FK: " + inv.InvoiceFK.ToString() + ".";
                // The "#,##0.00" pattern groups thousands and forces two decimals, so 1234567.5
                // prints as 1,234,567.50 under a culture that uses commas and points.
                details += "<br />Amount: " + inv.Amount.ToString("#,##0.00") + ".";
                details += "<br />Tax Type FK: " + inv.TaxTypeFK.ToString() + ".";
                details += "<br />Customer/Tax Authority FK: " + inv.CustomerTaxAuthorityFK.ToString() + ".";
                if (inv.PostingChartFK != null) details += "<br />Posting Chart FK: " + inv.PostingChartFK.Value.ToString("#,##0.00") + ".";
                // Free text is HTML-encoded because the body is built with <br /> markup, so
                // characters such as < in notes cannot turn into markup.
                if (inv.Notes != null) details += "<br />Notes: " + HttpUtility.HtmlEncode(inv.Notes) + ".";
                if (inv.SysRef != null) details += "<br />System Ref ID: " + HttpUtility.HtmlEncode(inv.SysRef) + ".";
                // The looked-up address is the main recipient, and the address from GetUserEmail
                // goes in copy.
                string toEmailAdd = emailAddress; string ccEmailAdd = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toEmailAdd, ccEmailAdd, "", "", details, "Invoice Tax Deducted: " + clientname.ToUpper(), true, "", Array.Empty<string>());
                toEmailAdd = null; ccEmailAdd = null;
                details = null;
            }
            // The SMS check does not depend on the email branch, so a text can go out even when no
            // email address was found.
            if (smsAddress != "")
            {
                // Casting 34 to a char gives a double quote, which wraps the subject prefix so the
                // recipient can match the text to the email.
                await Utils.SendSMS(smsAddress, "An Invoice Tax Deducted transaction from " + clientname + " requires your approval" +
                    ". Please check your email " + (char)(byte)34 + "Invoice Tax Deducted" + (char)(byte)34 + ".", "", "", "", "");
            }
        }


        private async Task ValidateInvoiceTaxIncluded(InvoiceTaxIncluded inv, Utils.CrudAction action)
        {
        }


        /// <summary>
        /// Follows the same flow and field layout as the tax-deducted routine, but for an invoice
        /// tax included record, with its own heading, subject and SMS wording.
        /// </summary>
        private async Task InvoiceTaxIncluded(InvoiceTaxIncluded inv, Utils.CrudAction action, string oldStatus = "", bool isReversed = false)
        {
            string clientname = Utils.GetClientName();

            string details = null;
            string emailAddress = "", smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(inv._TableName, inv.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                details = "Invoice Tax Included detail: <br />";
                details += "<br />Entry ID: " + inv.EntryID.ToString() + ".";
                if (action == Utils.CrudAction.Create) details += "<br />Created by: " + inv.CreatedBy.ToString() + ".";
                if (action == Utils.CrudAction.Edit) details += "<br />Edited by: " + inv.UpdatedBy.ToString() + ".";
                if (action == Utils.CrudAction.Delete) details += "<br />Deleted by: " + inv.UpdatedBy.ToString() + ".";
                details += "<br />Invoice FK: " + inv.InvoiceFK.ToString() + ".";
                details += "<br />Amount: " + inv.Amount.ToString("#,##0.00") + ".";
                details += "<br />Tax Type FK: " + inv.TaxTypeFK.ToString() + ".";
                details += "<br />Customer/Tax Authority FK: " + inv.CustomerTaxAuthorityFK.ToString() + ".";
                if (inv.PostingChartFK != null) details += "<br />Posting Chart FK: " + inv.PostingChartFK.Value.ToString("#,##0.00") + ".";
                if (inv.Notes != null) details += "<br />Notes: " + HttpUtility.HtmlEncode(inv.Notes) + ".";
                if (inv.SysRef != null) details += "<br />System Ref ID: " + HttpUtility.HtmlEncode(inv.SysRef) + ".";
                string toEmailAdd = emailAddress; string ccEmailAdd = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toEmailAdd, ccEmailAdd, "", "", details, "Invoice Tax Included: " + clientname.ToUpper(), true, "", Array.Empty<string>());
                toEmailAdd = null; ccEmailAdd = null;
                details = null;
            }
            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, "An Invoice Tax Included transaction from " + clientname + " requires your approval" +
                    ". Please check your email " + (char)(byte)34 + "Invoice Tax Included" + (char)(byte)34 + ".", "", "", "", "");
            }
        }


        private async Task ValidateRevenueBankAccount(RevenueBankAccount rev, Utils.CrudAction action)
        {
        }


        /// <summary>
        /// Notifies recipients about a revenue bank account record. Its email lists the revenue,
        /// bank and customer bank account keys and the account's active dates instead of amounts.
        /// </summary>
        private async Task RevenueBankAccount(RevenueBankAccount rev, Utils.CrudAction action, string oldStatus = "", bool isReversed = false)
        {
            string clientname = Utils.GetClientName();

            string details = null;
            string emailAddress = "", smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(rev._TableName, rev.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                details = "Revenue Bank Account detail: <br />";
                details += "<br />Entry ID: " + rev.EntryID.ToString() + ".";
                if (action == Utils.CrudAction.Create) details += "<br />Created by: " + rev.CreatedBy.ToString() + ".";
                if (action == Utils.CrudAction.Edit) details += "<br />Edited by: " + rev.UpdatedBy.ToString() + ".";
                if (action == Utils.CrudAction.Delete) details += "<br />Deleted by: " + rev.UpdatedBy.ToString() + ".";
                details += "<br />Revenue FK: " + rev.RevenueFK.ToString() + ".";
                details += "<br />Bank FK: " + rev.BankFK.ToString() + ".";
                details += "<br />Customer Bank Account FK: " + rev.CustomerBankAccountFK.ToString() + ".";
                // Dates use the day, abbreviated month name and four-digit year joined by hyphens.
                // The month name follows the current culture.
                details += "<br />Date Started: " + rev.DateStarted.ToString("dd-MMM-yyyy") + ".";
                // DateStopped is optional, so the line appears only when a stop date is set.
                if (rev.DateStopped != null) details += "<br />Date Stopped: " + rev.DateStopped.Value.ToString("dd-MMM-yyyy") + ".";
                if (rev.SysRef != null) details += "<br />System Ref ID: " + HttpUtility.HtmlEncode(rev.SysRef) + ".";
                string toEmailAdd = emailAddress; string ccEmailAdd = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toEmailAdd, ccEmailAdd, "", "", details, "Revenue Bank Account: " + clientname.ToUpper(), true, "", Array.Empty<string>());
                toEmailAdd = null; ccEmailAdd = null;
                details = null;
            }
            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, "A Revenue Bank Account transaction from " + clientname + " requires your approval" +
                    ". Please check your email " + (char)(byte)34 + "Revenue Bank Account" + (char)(byte)34 + ".", "", "", "", "");
            }
        }


        /// <summary>
        /// Runs the customer check only when BelongsTo has a value. The check receives
        /// NoncorporateBelongsTo along with two false flags.
        /// </summary>
        private async Task ValidateAddressLocationGroup(AddressLocationGroup add, Utils.CrudAction action)
        {
            if (add.BelongsTo != null)
            {
                await CommonBusinessLogic.ValidateCustomer(add.NoncorporateBelongsTo, false, false);
            }
        }


        /// <summary>
        /// Notifies recipients about an address, location and radius group record. The email lists
        /// every address field plus the radius group key and name.
        /// </summary>
        private async Task AddressLocationGroup(AddressLocationGroup add, Utils.CrudAction action, string oldStatus = "", bool isReversed = false)
        {
            string clientname = Utils.GetClientName();

            string details = null;
            string emailAddress = "", smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(add._TableName, add.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                details = "Addresses, Residence, Location and Group detail: <br />";
                details += "<br />Entry ID: " + add.EntryID.ToString() + ".";
                if (action == Utils.CrudAction.Create) details += "<br />Created by: " + add.CreatedBy.ToString() + ".";
                if (action == Utils.CrudAction.Edit) details += "<br />Edited by: " + add.UpdatedBy.ToString() + ".";
                if (action == Utils.CrudAction.Delete) details += "<br />Deleted by: " + add.UpdatedBy.ToString() + ".";
                // Address and name fields are added without a null guard or a trailing period,
                // unlike the optional fields elsewhere in this class. Each is HTML-encoded because
                // it is user-entered text placed inside the HTML body.
                details += "<br />Billing Address: " + HttpUtility.HtmlEncode(add.BillingAddress);
                details += "<br />Delivery Address: " + HttpUtility.HtmlEncode(add.DeliveryAddress);
                details += "<br />Service / Installation Address: " + HttpUtility.HtmlEncode(add.ServiceInstallAddress);
                details += "<br />Correspondence Name: " + HttpUtility.HtmlEncode(add.CorrespondenceName);
                details += "<br />Correspondence Address: " + HttpUtility.HtmlEncode(add.CorrespondenceAddress);
                details += "<br />Radius Group FK: " + add.RadiusGroupFK.ToString() + ".";
                details += "<br />Radius Group Name: " + HttpUtility.HtmlEncode(add.RadiusGroupName);
                // SysRef is the only field in this email that is skipped when absent.
                if (add.SysRef != null) details += "<br />System Ref ID: " + HttpUtility.HtmlEncode(add.SysRef) + ".";
                string toEmailAdd = emailAddress; string ccEmailAdd = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toEmailAdd, ccEmailAdd, "", "", details, "Addresses, Residence, Location and Group: " + clientname.ToUpper(), true, "", Array.Empty<string>());
                toEmailAdd = null; ccEmailAdd = null;
                details = null;
            }
            if (smsAddress != "")
            {
                // Starts with "An" like the two invoice routines, and quotes the same label used
                // as the email subject prefix so the recipient can find the matching message.
                await Utils.SendSMS(smsAddress, "An Addresses, Residence, Location and Group transaction from " + clientname + " requires your approval" +
                    ". Please check your email " + (char)(byte)34 + "Addresses, Residence, Location and Group" + (char)(byte)34 + ".", "", "", "", "");
            }
        }
    }
}
