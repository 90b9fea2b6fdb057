/*
 * Sends change notices by email and SMS for several record types, and runs pre-save customer
 * checks for some of them. Each Send method follows the same path. Utils.GetEmailSmsAddress looks
 * up recipients from the record's table name and EntryID. If an email address comes back, a
 * plain-text body is built field by field and passed to Utils.SendMail. If an SMS number comes
 * back, a short text goes to Utils.SendSMS. The Create hooks for bank-account restrictions and
 * restricted IPs call CommonBusinessLogic.ValidateCustomer on the linked customer records, and the
 * restriction-type hook does nothing.
 */
using System;
using System.Web;
using System.Data.Entity;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds a plain-text notice for a WsSynenexBvn change. The nullable fields (Bvn,
        /// Othernames, Status, Reason, NoncorporateFK, SysRef) appear only when set. The other
        /// fields are always written, and a null string among them shows as an empty value.
        /// </summary>
        public static async Task CreateIntegratedFlutterwaveLog(WsSynenexBvn currentRecord, Utils.CrudAction ActionToPerform)
        {
            // The client name goes into the email subject upper-cased and into the SMS text as it
            // stands.
            string onlineapp_username = Utils.GetClientName();
            string onlineapp_to = "";
            string onlineapp_sms = "";
            (onlineapp_to, onlineapp_sms) = await Utils.GetEmailSmsAddress(currentRecord._TableName, currentRecord.EntryID, onlineapp_to, onlineapp_sms);
            // Skipping the email here does not stop the SMS check below, which runs whether or not
            // an email was sent.
            if (onlineapp_to != "")
            {
                string onlineapp_body = "You have an update on an integrated flutterwave log";
                {
                    // Every field line is wrapped in a newline before and after, so entries are
                    // separated by a blank line. The header is followed by two newlines, so
                    // "EntryID: 5" sits after one empty line.
                    onlineapp_body = onlineapp_body + Environment.NewLine + Environment.NewLine + "EntryID: " + currentRecord.EntryID.ToString() + Environment.NewLine;
                    // At most one author line appears. A delete reports UpdatedBy, the same field
                    // as an edit. An action value other than these three adds no author line.
                    if (ActionToPerform == Utils.CrudAction.Create) onlineapp_body = onlineapp_body + Environment.NewLine + "Entry Added By: " + currentRecord.CreatedBy.ToString() + Environment.NewLine;
                    if (ActionToPerform == Utils.CrudAction.Edit) onlineapp_body = onlineapp_body + Environment.NewLine + "Entry Updated By: " + currentRecord.UpdatedBy.ToString() + Environment.NewLine;
                    if (ActionToPerform == Utils.CrudAction.Delete) onlineapp_body = onlineapp_body + Environment.NewLine + "Entry Deleted By: " + currentRecord.UpdatedBy.ToString() + Environment.NewLine;
                    onlineapp_body = onlineapp_body + Environment.NewLine + "WsNibssppApiFK: " + currentRecord.WsNibssppApiFK.ToString() + Environment.NewLine;
                    onlineapp_body = onlineapp_body + Environment.NewLine + "ClientId: " + currentRecord.ClientId + Environment.NewLine;
                    if (currentRecord.Bvn != null) onlineapp_body = onlineapp_body + Environment.NewLine + "Bvn: " + currentRecord.Bvn + Environment.NewLine;
                    onlineapp_body = onlineapp_body + Environment.NewLine + "Surname: " + currentRecord.Surname + Environment.NewLine;
                    onlineapp_body = onlineapp_body + Environment.NewLine + "Firstname: " + currentRecord.Firstname + Environment.NewLine;
                    if (currentRecord.Othernames != null) onlineapp_body = onlineapp_body + Environment.NewLine + "Othernames: " + currentRecord.Othernames + Environment.NewLine;
                    onlineapp_body = onlineapp_body + Environment.NewLine + "Phonenumber: " + currentRecord.Phonenumber + Environment.NewLine;
                    // The "dd/MMM/yyyy" format turns a birth date of 5 March 1990 into
                    // "05/Mar/1990". The month abbreviation follows the current culture.
                    onlineapp_body = onlineapp_body + Environment.NewLine + "Birthdate: " + currentRecord.Birthdate.ToString("dd/MMM/yyyy") + Environment.NewLine;
                    onlineapp_body = onlineapp_body + Environment.NewLine + "Sex: " + currentRecord.Sex + Environment.NewLine;
                    onlineapp_body = onlineapp_body + Environment.NewLine + "HomeAddress: " + currentRecord.HomeAddress + Environment.NewLine;
                    if (currentRecord.Status != null) onlineapp_body = onlineapp_body + Environment.NewLine + "Status: " + currentRecord.Status + Environment.NewLine;
                    if (currentRecord.Reason != null) onlineapp_body = onlineapp_body + Environment.NewLine + "Reason: " + currentRecord.Reason + Environment.NewLine;
                    // The value is only read through .Value after the null check, so an unset key
                    // never reaches ToString("D").
                    if (currentRecord.NoncorporateFK != null) onlineapp_body = onlineapp_body + Environment.NewLine + "NoncorporateFK: " + currentRecord.NoncorporateFK.Value.ToString("D") + Environment.NewLine;
                    if (currentRecord.SysRef != null) onlineapp_body = onlineapp_body + Environment.NewLine + "SysRef: " + currentRecord.SysRef + Environment.NewLine;
                }
                // send_Cc_Email receives the looked-up recipient address, and send_Cc_Name
                // receives the current user's email from GetUserEmail. They are passed as the
                // first two SendMail arguments in that order.
                string send_Cc_Email = onlineapp_to;
                string send_Cc_Name = await CommonBusinessLogic.GetUserEmail();
                // The subject reads "Online Services for <CLIENT> System - integrated flutterwave
                // Log". The remaining SendMail arguments are passed as literal empty strings and
                // true.
                await Utils.SendMail(send_Cc_Email, send_Cc_Name, "", "", onlineapp_body, "Online Services for " + onlineapp_username.ToUpper() + " System - integrated flutterwave Log", true, "");
                send_Cc_Email = send_Cc_Name = onlineapp_body = null;
            }
            if (onlineapp_sms != "")
            {
                // The SMS carries only a fixed phrase and the client name, with no record fields.
                await Utils.SendSMS(onlineapp_sms, "update for integrated flutterwave Log [" + onlineapp_username + "]");
            }
        }
        /// <summary>
        /// Pre-save hook that hands the linked customer entity to ValidateCustomer whatever the
        /// action. The result, including any exception, comes from ValidateCustomer.
        /// </summary>
        public static async Task CreateCustomerBankAccountRestricted(CustomerBankAccountRestricted currentRecord, Utils.CrudAction ActionToPerform)
        {
            await CommonBusinessLogic.ValidateCustomer(currentRecord.CustomerCustomerFK);
        }

        /// <summary>
        /// Builds the same style of notice for a bank-account restriction. The customer's display
        /// name comes from its corporate or noncorporate navigation record.
        /// </summary>
        public static async Task SendCustomerBankAccountRestrictedEmail(CustomerBankAccountRestricted currentRecord, Utils.CrudAction ActionToPerform, string additionalInfo = "", bool isBatch = false)
        {
            string onlineapp_username = Utils.GetClientName();
            string onlineapp_to = "";
            string onlineapp_sms = "";
            (onlineapp_to, onlineapp_sms) = await Utils.GetEmailSmsAddress(currentRecord._TableName, currentRecord.EntryID, onlineapp_to, onlineapp_sms);
            if (onlineapp_to != "")
            {
                string onlineapp_body = "You have an update on a customer bank account restricted";
                {
                    onlineapp_body = onlineapp_body + Environment.NewLine + Environment.NewLine + "EntryID: " + currentRecord.EntryID.ToString() + Environment.NewLine;
                    if (ActionToPerform == Utils.CrudAction.Create) onlineapp_body = onlineapp_body + Environment.NewLine + "Entry Added By: " + currentRecord.CreatedBy.ToString() + Environment.NewLine;
                    if (ActionToPerform == Utils.CrudAction.Edit) onlineapp_body = onlineapp_body + Environment.NewLine + "Entry Updated By: " + currentRecord.UpdatedBy.ToString() + Environment.NewLine;
                    if (ActionToPerform == Utils.CrudAction.Delete) onlineapp_body = onlineapp_body + Environment.NewLine + "Entry Deleted By: " + currentRecord.UpdatedBy.ToString() + Environment.NewLine;
                    // CustomerCustomerFK must be loaded here, since it is dereferenced without a
                    // null check. The two lines below pick the name by whichever key is set. If
                    // both keys are set, two "CustomerFK" lines appear. If neither is set, no
                    // customer line appears.
                    if (currentRecord.CustomerCustomerFK.CorporateFK != null) onlineapp_body = onlineapp_body + Environment.NewLine + "CustomerFK: " + currentRecord.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + Environment.NewLine;
                    if (currentRecord.CustomerCustomerFK.NoncorporateFK != null) onlineapp_body = onlineapp_body + Environment.NewLine + "CustomerFK: " + currentRecord.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + Environment.NewLine;
                    // The restriction type is printed as its raw key value, not as
                    // RestrictionTypeName.
                    onlineapp_body = onlineapp_body + Environment.NewLine + "RestrictionTypeFK: " + currentRecord.RestrictionTypeFK.ToString() + Environment.NewLine;
                    onlineapp_body = onlineapp_body + Environment.NewLine + "RestrictionStarted: " + currentRecord.RestrictionStarted.ToString("dd/MMM/yyyy") + Environment.NewLine;
                    // A restriction with no end date omits this line entirely rather than printing
                    // an empty date.
                    if (currentRecord.RestrictionEnded != null) onlineapp_body = onlineapp_body + Environment.NewLine + "RestrictionEnded: " + currentRecord.RestrictionEnded.Value.ToString("dd/MMM/yyyy") + Environment.NewLine;
                    // Notes is always written, so a null value shows as "Notes: " with nothing
                    // after it.
                    onlineapp_body = onlineapp_body + Environment.NewLine + "Notes: " + currentRecord.Notes + Environment.NewLine;
                    if (currentRecord.SysRef != null) onlineapp_body = onlineapp_body + Environment.NewLine + "SysRef: " + currentRecord.SysRef + Environment.NewLine;
                }
                string send_Cc_Email = onlineapp_to;
                string send_Cc_Name = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(send_Cc_Email, send_Cc_Name, "", "", onlineapp_body, "Online Services for " + onlineapp_username.ToUpper() + " System - Customer Bank Account Restricted Log", true, "");
                send_Cc_Email = send_Cc_Name = onlineapp_body = null;
            }
            if (onlineapp_sms != "")
            {
                await Utils.SendSMS(onlineapp_sms, "update for customer bank account restricted Log [" + onlineapp_username + "]");
            }
        }

        /// <summary>
        /// No checks run for restriction types. The returned task completes at once.
        /// </summary>
        public static async Task CreateRestrictionType(RestrictionType currentRecord, Utils.CrudAction ActionToPerform)
        {
        }

        /// <summary>
        /// Same notice path as the other Send methods, but the body carries only the author line
        /// and RestrictionTypeName.
        /// </summary>
        public static async Task SendRestrictionTypeEmail(RestrictionType currentRecord, Utils.CrudAction ActionToPerform, string additionalInfo = "", bool isBatch = false)
        {
            string onlineapp_username = Utils.GetClientName();
            string onlineapp_to = "";
            string onlineapp_sms = "";
            (onlineapp_to, onlineapp_sms) = await Utils.GetEmailSmsAddress(currentRecord._TableName, currentRecord.EntryID, onlineapp_to, onlineapp_sms);
            if (onlineapp_to != "")
            {
                string onlineapp_body = "You have an update on a restriction type";
                {
                    onlineapp_body = onlineapp_body + Environment.NewLine + Environment.NewLine + "EntryID: " + currentRecord.EntryID.ToString() + Environment.NewLine;
                    if (ActionToPerform == Utils.CrudAction.Create) onlineapp_body = onlineapp_body + Environment.NewLine + "Entry Added By: " + currentRecord.CreatedBy.ToString() + Environment.NewLine;
                    if (ActionToPerform == Utils.CrudAction.Edit) onlineapp_body = onlineapp_body + Environment.NewLine + "Entry Updated By: " + currentRecord.UpdatedBy.ToString() + Environment.NewLine;
                    if (ActionToPerform == Utils.CrudAction.Delete) onlineapp_body = onlineapp_body + Environment.NewLine + "Entry Deleted By: " + currentRecord.UpdatedBy.ToString() + Environment.NewLine;
                    onlineapp_body = onlineapp_body + Environment.NewLine + "RestrictionTypeName: " + currentRecord.RestrictionTypeName + Environment.NewLine;
                }
                string send_Cc_Email = onlineapp_to;
                string send_Cc_Name = await CommonBusinessLogic.GetUserEmail();
                // The subject text and the SMS text below are sent exactly as spelled here.
                await Utils.SendMail(send_Cc_Email, send_Cc_Name, "", "", onlineapp_body, "Online Services for " + onlineapp_username.ToUpper() + " System - Rectriction Type Log", true, "");
                send_Cc_Email = send_Cc_Name = onlineapp_body = null;
            }
            if (onlineapp_sms != "")
            {
                await Utils.SendSMS(onlineapp_sms, "update for rectriction type Log [" + onlineapp_username + "]");
            }
        }

        /// <summary>
        /// A restricted IP may point to a customer, a noncorporate record, both or neither. Each
        /// key that is set triggers its own validation, customer first. If neither key is set,
        /// nothing is checked.
        /// </summary>
        public static async Task CreateRestrictedIp(RestrictedIp currentRecord, Utils.CrudAction ActionToPerform)
        {
            // The key is tested, but the navigation property is what gets validated, so
            // CustomerCustomerFK must be loaded whenever CustomerFK has a value.
            if (currentRecord.CustomerFK != null)
            {
                await CommonBusinessLogic.ValidateCustomer(currentRecord.CustomerCustomerFK);
            }
            if (currentRecord.NoncorporateFK != null)
            { 
                // The noncorporate record goes to the same ValidateCustomer name with two false
                // flags. What those flags change is decided inside ValidateCustomer.
                await CommonBusinessLogic.ValidateCustomer(currentRecord.NoncorporateNoncorporateFK, false, false);
            }
        }
    }
}
