/*
 * Holds per-record hooks for deposits, payees, payee NUBANs, payee URLs and tax details, chosen by
 * overload on the record type. Each EmailSmsNotification overload first looks up email and SMS
 * recipients by the record's table name and entry id. It then builds an HTML email of the record's
 * fields, with stored text HTML-encoded, and sends a short fixed SMS when an SMS address is
 * returned. Of the BusinessLogicCrud overloads, only the payee one acts: it validates the payee's
 * customer.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Transactions
        #region TaxTransDeposit
        /// <summary>
        /// Email and SMS are handled independently, so one deposit can notify through either
        /// channel, both or neither, depending on which addresses the lookup returns.
        /// </summary>
        private async Task EmailSmsNotification(TaxTransDeposit TaxTransDeposit, Utils.CrudAction CrudAction, string Remarks, bool Flag)
        {
            #region Invoke EmailSms Notification
            // The client name appears upper-cased in the email subject and unchanged in the SMS
            // text.
            var ProjectName = Utils.GetClientName();
            // The lookup receives these initial values and returns the pair; each channel below is
            // skipped while its returned address still equals the empty string.
            var EmailAddress = "";
            var SmsAddress = "";
            (EmailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(TaxTransDeposit._TableName, TaxTransDeposit.EntryID, EmailAddress, SmsAddress);
            if (EmailAddress != "")
            {
                // The body is built by concatenation, one "<br/>"-ended line per field; string
                // fields are HtmlEncoded so stored markup shows as text rather than being
                // interpreted, while numbers and dates are appended unencoded.
                var Message = "<b>Deposit Details</b><br/>";
                Message = Message + "Entry ID: " + TaxTransDeposit.EntryID.ToString() + "<br/>";
                // At most one of these three user lines is added, chosen by CrudAction; a delete
                // reports UpdatedBy as the deleting user, and any other action adds no user line.
                if (CrudAction == Utils.CrudAction.Create) Message = Message + "Created By: " + HttpUtility.HtmlEncode(TaxTransDeposit.CreatedBy.ToString()) + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) Message = Message + "Updated By: " + HttpUtility.HtmlEncode(TaxTransDeposit.UpdatedBy.ToString()) + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) Message = Message + "Deleted By: " + HttpUtility.HtmlEncode(TaxTransDeposit.UpdatedBy.ToString()) + "<br/>";
                // The payee NUBAN reference is always written via ToString; the optional string
                // fields that follow are skipped when null, but an empty string still gives a
                // labelled empty line.
                Message = Message + "Payee Nuban: " + HttpUtility.HtmlEncode(TaxTransDeposit.TaxTransPayeeNubanFK.ToString()) + "<br/>";
                if (TaxTransDeposit.BankUniqueTransRef != null) Message = Message + "Bank Unique Trans Ref: " + HttpUtility.HtmlEncode(TaxTransDeposit.BankUniqueTransRef) + "<br/>";
                // "G" is the general numeric format; the date prints as a two-digit day,
                // abbreviated month name from the current culture and four-digit year, joined by
                // hyphens.
                Message = Message + "Amount Received: " + TaxTransDeposit.AmountReceived.ToString("G") + "<br/>";
                Message = Message + "Date Received: " + TaxTransDeposit.DateReceived.ToString("dd-MMM-yyyy") + "<br/>";
                if (TaxTransDeposit.PayerNuban != null) Message = Message + "Payer Nuban: " + HttpUtility.HtmlEncode(TaxTransDeposit.PayerNuban) + "<br/>";
                if (TaxTransDeposit.SysRef != null) Message = Message + "Sys Ref: " + HttpUtility.HtmlEncode(TaxTransDeposit.SysRef) + "<br/>";
                // The sender is the current user's email; the subject says "A New Deposit"
                // whatever the CrudAction, so edits and deletes are announced with the same
                // subject.
                await Utils.SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", Message, "A New Deposit at " + ProjectName.ToUpper() + " System", true, "");
            }
            if (SmsAddress != "")
            {
                // The SMS carries no record details and says "created" for every action.
                await Utils.SendSMS(SmsAddress, "A new DEPOSIT has been created at " + ProjectName + ".", "", "", "", "");
            }
            #endregion

        }
        #endregion
        #region TaxTransPayee
        /// <summary>
        /// Payee rule: the referenced customer is validated before the CRUD action goes on; nothing
        /// is caught here, so any exception from ValidateCustomer reaches the caller.
        /// </summary>
        private async Task BusinessLogicCrud(TaxTransPayee TaxTransPayee, Utils.CrudAction CrudAction)
        {
            #region Business Logic
            await CommonBusinessLogic.ValidateCustomer(TaxTransPayee.CustomerCustomerFK);
            #endregion
        }

        /// <summary>
        /// Follows the deposit notification's steps, with payee fields and payee wording in subject
        /// and SMS.
        /// </summary>
        private async Task EmailSmsNotification(TaxTransPayee TaxTransPayee, Utils.CrudAction CrudAction, string Remarks, bool Flag)
        {
            #region Invoke EmailSms Notification
            var ProjectName = Utils.GetClientName();
            var EmailAddress = "";
            var SmsAddress = "";
            (EmailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(TaxTransPayee._TableName, TaxTransPayee.EntryID, EmailAddress, SmsAddress);
            if (EmailAddress != "")
            {
                var Message = "<b>Payee Details</b><br/>";
                Message = Message + "Entry ID: " + TaxTransPayee.EntryID.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Create) Message = Message + "Created By: " + HttpUtility.HtmlEncode(TaxTransPayee.CreatedBy.ToString()) + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) Message = Message + "Updated By: " + HttpUtility.HtmlEncode(TaxTransPayee.UpdatedBy.ToString()) + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) Message = Message + "Deleted By: " + HttpUtility.HtmlEncode(TaxTransPayee.UpdatedBy.ToString()) + "<br/>";
                // The customer name comes from whichever of the corporate or noncorporate links
                // has a value; both set gives two Customer lines, neither gives none.
                // CustomerCustomerFK and the matching linked record must be loaded, or these lines
                // throw.
                if (TaxTransPayee.CustomerCustomerFK.CorporateFK.HasValue) Message = Message + "Customer: " + HttpUtility.HtmlEncode(TaxTransPayee.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br/>";
                if (TaxTransPayee.CustomerCustomerFK.NoncorporateFK.HasValue) Message = Message + "Customer: " + HttpUtility.HtmlEncode(TaxTransPayee.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br/>";
                if (TaxTransPayee.DepartmentCode != null) Message = Message + "Department Code: " + HttpUtility.HtmlEncode(TaxTransPayee.DepartmentCode) + "<br/>";
                if (TaxTransPayee.RevenueCode != null) Message = Message + "Revenue Code: " + HttpUtility.HtmlEncode(TaxTransPayee.RevenueCode) + "<br/>";
                if (TaxTransPayee.TaxTransRef != null) Message = Message + "Tax Trans Ref: " + HttpUtility.HtmlEncode(TaxTransPayee.TaxTransRef) + "<br/>";
                if (TaxTransPayee.Notes != null) Message = Message + "Notes: " + HttpUtility.HtmlEncode(TaxTransPayee.Notes) + "<br/>";
                if (TaxTransPayee.SysRef != null) Message = Message + "Sys Ref: " + HttpUtility.HtmlEncode(TaxTransPayee.SysRef) + "<br/>";
                await Utils.SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", Message, "A New Payee at " + ProjectName.ToUpper() + " System", true, "");
            }
            if (SmsAddress != "")
            {
                await Utils.SendSMS(SmsAddress, "A new PAYEE has been created at " + ProjectName + ".", "", "", "", "");
            }
            #endregion

        }
        #endregion
        #region TaxTransPayeeNuban
        /// <summary>
        /// Has no checks, so the call completes without effect for NUBAN records.
        /// </summary>
        private async Task BusinessLogicCrud(TaxTransPayeeNuban TaxTransPayeeNuban, Utils.CrudAction CrudAction)
        {
            #region Business Logic
            #endregion
        }

        /// <summary>
        /// Same lookup-then-send flow, listing the payee link, bank code and NUBAN.
        /// </summary>
        private async Task EmailSmsNotification(TaxTransPayeeNuban TaxTransPayeeNuban, Utils.CrudAction CrudAction, string Remarks, bool Flag)
        {
            #region Invoke EmailSms Notification
            var ProjectName = Utils.GetClientName();
            var EmailAddress = "";
            var SmsAddress = "";
            (EmailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(TaxTransPayeeNuban._TableName, TaxTransPayeeNuban.EntryID, EmailAddress, SmsAddress);
            if (EmailAddress != "")
            {
                var Message = "<b>Payee Nuban Details</b><br/>";
                Message = Message + "Entry ID: " + TaxTransPayeeNuban.EntryID.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Create) Message = Message + "Created By: " + HttpUtility.HtmlEncode(TaxTransPayeeNuban.CreatedBy.ToString()) + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) Message = Message + "Updated By: " + HttpUtility.HtmlEncode(TaxTransPayeeNuban.UpdatedBy.ToString()) + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) Message = Message + "Deleted By: " + HttpUtility.HtmlEncode(TaxTransPayeeNuban.UpdatedBy.ToString()) + "<br/>";
                // The payee reference and, below, the NUBAN are always written, via ToString, so
                // they appear even when other fields are absent.
                Message = Message + "Payee: " + HttpUtility.HtmlEncode(TaxTransPayeeNuban.TaxTransPayeeFK.ToString()) + "<br/>";
                // CbnCode is nullable; it is printed in general format only when it has a value.
                if (TaxTransPayeeNuban.CbnCode.HasValue) Message = Message + "CBN Code: " + TaxTransPayeeNuban.CbnCode.Value.ToString("G") + "<br/>";
                Message = Message + "NUBAN: " + HttpUtility.HtmlEncode(TaxTransPayeeNuban.NUBAN.ToString()) + "<br/>";
                if (TaxTransPayeeNuban.Notes != null) Message = Message + "Notes: " + HttpUtility.HtmlEncode(TaxTransPayeeNuban.Notes) + "<br/>";
                if (TaxTransPayeeNuban.SysRef != null) Message = Message + "Sys Ref: " + HttpUtility.HtmlEncode(TaxTransPayeeNuban.SysRef) + "<br/>";
                await Utils.SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", Message, "A New Payee Nuban at " + ProjectName.ToUpper() + " System", true, "");
            }
            if (SmsAddress != "")
            {
                await Utils.SendSMS(SmsAddress, "A new PAYEE NUBAN has been created at " + ProjectName + ".", "", "", "", "");
            }
            #endregion

        }
        #endregion
        #region TaxTransPayeeUrl
        /// <summary>
        /// Has no checks, so the call completes without effect for payee URL records.
        /// </summary>
        private async Task BusinessLogicCrud(TaxTransPayeeUrl TaxTransPayeeUrl, Utils.CrudAction CrudAction)
        {
            #region Business Logic
            #endregion
        }

        /// <summary>
        /// Same lookup-then-send flow, listing the payee link and its before and after notify URLs.
        /// </summary>
        private async Task EmailSmsNotification(TaxTransPayeeUrl TaxTransPayeeUrl, Utils.CrudAction CrudAction, string Remarks, bool Flag)
        {
            #region Invoke EmailSms Notification
            var ProjectName = Utils.GetClientName();
            var EmailAddress = "";
            var SmsAddress = "";
            (EmailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(TaxTransPayeeUrl._TableName, TaxTransPayeeUrl.EntryID, EmailAddress, SmsAddress);
            if (EmailAddress != "")
            {
                var Message = "<b>Payee Url Details</b><br/>";
                Message = Message + "Entry ID: " + TaxTransPayeeUrl.EntryID.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Create) Message = Message + "Created By: " + HttpUtility.HtmlEncode(TaxTransPayeeUrl.CreatedBy.ToString()) + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) Message = Message + "Updated By: " + HttpUtility.HtmlEncode(TaxTransPayeeUrl.UpdatedBy.ToString()) + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) Message = Message + "Deleted By: " + HttpUtility.HtmlEncode(TaxTransPayeeUrl.UpdatedBy.ToString()) + "<br/>";
                Message = Message + "Payee: " + HttpUtility.HtmlEncode(TaxTransPayeeUrl.TaxTransPayeeFK.ToString()) + "<br/>";
                // The URLs are HtmlEncoded, so they appear as plain text, not links, in the mail
                // body.
                if (TaxTransPayeeUrl.NotifyUrlBefore != null) Message = Message + "Notify Url Before: " + HttpUtility.HtmlEncode(TaxTransPayeeUrl.NotifyUrlBefore) + "<br/>";
                if (TaxTransPayeeUrl.NotifyUrlAfter != null) Message = Message + "Notify Url After: " + HttpUtility.HtmlEncode(TaxTransPayeeUrl.NotifyUrlAfter) + "<br/>";
                if (TaxTransPayeeUrl.Notes != null) Message = Message + "Notes: " + HttpUtility.HtmlEncode(TaxTransPayeeUrl.Notes) + "<br/>";
                if (TaxTransPayeeUrl.SysRef != null) Message = Message + "Sys Ref: " + HttpUtility.HtmlEncode(TaxTransPayeeUrl.SysRef) + "<br/>";
                // As with the other overloads, the sender is the current user's email and the
                // subject always says "New".
                await Utils.SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", Message, "A New Payee Url at " + ProjectName.ToUpper() + " System", true, "");
            }
            if (SmsAddress != "")
            {
                // The fixed SMS text names the record kind only; it carries no URLs or ids.
                await Utils.SendSMS(SmsAddress, "A new PAYEE URL has been created at " + ProjectName + ".", "", "", "", "");
            }
            #endregion

        }
        #endregion
        #region TaxTransTaxDetails
        /// <summary>
        /// Has no checks, so the call completes without effect for tax detail records.
        /// </summary>
        private async Task BusinessLogicCrud(TaxTransTaxDetails TaxTransTaxDetails, Utils.CrudAction CrudAction)
        {
            #region Business Logic
            #endregion
        }
        #endregion
        #endregion

    }
}
