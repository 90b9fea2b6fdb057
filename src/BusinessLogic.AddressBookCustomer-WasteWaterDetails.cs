/*
 * Validation and notification hooks for the partial BusinessLogic class, paired per entity type.
 * Validate methods run rules for a CRUD action and reject it by throwing, either directly or
 * through CommonBusinessLogic. Most Notify methods first look up an email address and a mobile
 * number using the entity's table name and EntryID. They then build a summary of the record's
 * fields joined with <br> tags, mail it with the current user's email as the second argument, and
 * send a fixed SMS greeting when a mobile number was found. NotifyAccountName skips the lookup,
 * mails a fixed recipient and sends no SMS.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Passes only the customer foreign key to the shared customer check and ignores the
        /// action, so Create, Edit and Delete are validated alike. Any exception thrown by
        /// ValidateCustomer propagates to the caller and rejects the action.
        /// </summary>
        private static async Task ValidateAddressBookCustomer(AddressBookCustomer entity, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            await CommonBusinessLogic.ValidateCustomer(entity.CustomerCustomerFK);
        }

        /// <summary>
        /// Unlike the other Notify methods in this class, this one forwards its isEmail argument to
        /// SendMail. Its SMS call also passes the greeting text a second time in the fourth
        /// argument. The emailAddr parameter is not read; the recipient comes from the lookup
        /// instead.
        /// </summary>
        private static async Task NotifyAddressBookCustomer(AddressBookCustomer entity, ErpWeb.Services.MyCode.Utils.CrudAction action, string emailAddr, bool isEmail)
        {
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both values start empty and are replaced by the tuple that GetEmailSmsAddress
            // returns. If either is still an empty string after the lookup, that channel is
            // skipped below.
            var emailaddr = "";
            var mobileNo = "";
            (emailaddr, mobileNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailaddr, mobileNo);

            // Email and SMS are checked independently, so a record with both contacts gets both
            // messages, and a record with neither gets nothing.
            if (emailaddr != "")
            {
                var subj = " - Your Details";
                // Worked example: EntryID 42 gives " - Your Details<br> EntryID : 42<br>", and the
                // field lines below are appended to that text.
                subj = subj + "<br> EntryID : " + entity.EntryID.ToString() + "<br>";

                // Since action holds a single value, at most one audit line is added. Any
                // CrudAction value other than these three adds no audit line.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    subj = subj + " Created By : " + entity.CreatedBy.ToString() + "<br>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    subj = subj + " Updated By : " + entity.UpdatedBy.ToString() + "<br>";

                // A Delete reports the UpdatedBy value, the same field that Edit reports.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    subj = subj + " Deleted By : " + entity.UpdatedBy.ToString() + "<br>";

                subj = subj + "CustomerFK : " + entity.CustomerCustomerFK.ToString() + "<br>";
                subj = subj + "CountryFK : " + entity.CountryCountryFK.ToString() + "<br>";
                subj = subj + "CustomerAddressFName : " + entity.CustomerAddressFName + "<br>";
                // SysRef is added only when it is non-null; an empty string still adds the label
                // with no value.
                if (entity.SysRef != null) subj = subj + " SysRef : " + entity.SysRef + "<br>";
                var emailAddr1 = emailaddr;
                // Holds the current user's email from CommonBusinessLogic, which is passed as the
                // second address argument to SendMail.
                var a = await CommonBusinessLogic.GetUserEmail();
                // The greeting upper-cases the client name, so "abc" becomes "Dear ABC". ToUpper
                // throws if GetClientName returns null.
                await ErpWeb.Services.MyCode.Utils.SendMail(emailAddr1, a, (""), "",
                  subj,
                                    ("Dear " + clientName.ToUpper() + ""), isEmail, "", (new string[0]));
                emailAddr1 = null;
                a = null;
                subj = null;
            }

            if (mobileNo != "")
            {
                // The SMS text does not change with the action, so Create and Delete send the same
                // "edited" wording.
                await ErpWeb.Services.MyCode.Utils.SendSMS(mobileNo, ("Dear " + clientName + "#Your details have been edited."), "", ("Dear " + clientName + "#Your details have been edited."), "", "");
            }
        }

        /// <summary>
        /// Throws an exception with the message key roleName_NotNull when RoleName is null or
        /// empty; a name made only of whitespace passes. Nothing is awaited here, so the task
        /// completes synchronously.
        /// </summary>
        private static async Task ValidateACLRole(ACLRole entity, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            if (string.IsNullOrEmpty(entity.RoleName))
                throw new Exception("roleName_NotNull");
        }

        /// <summary>
        /// Builds the same layout as the other Notify methods, using the role's fields, but passes
        /// true as the mail flag. Its SMS call leaves the fourth argument empty.
        /// </summary>
        private static async Task NotifyACLRole(ACLRole entity, ErpWeb.Services.MyCode.Utils.CrudAction action, string emailAddr, bool isEmail)
        {
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var emailaddr = "";
            var mobileNo = "";
            (emailaddr, mobileNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailaddr, mobileNo);

            if (emailaddr != "")
            {
                var subj = " - Your Details";
                subj = subj + "<br> EntryID : " + entity.EntryID.ToString() + "<br>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    subj = subj + " Created By : " + entity.CreatedBy.ToString() + "<br>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    subj = subj + " Updated By : " + entity.UpdatedBy.ToString() + "<br>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    subj = subj + " Deleted By : " + entity.UpdatedBy.ToString() + "<br>";

                subj = subj + "RoleName : " + entity.RoleName + "<br>";

                // SecLevel is nullable. When it has a value, it is formatted with the "u" format
                // string; when it is null, the line is left out.
                if (entity.SecLevel != null)
                    subj = subj + "SecLevel : " + entity.SecLevel.Value.ToString("u") + "<br>";

                // IsDenied is rendered by ToString, so it appears as True or False.
                subj = subj + "IsDenied : " + entity.IsDenied.ToString() + "<br>";
                var emailAddr1 = emailaddr;
                var a = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(emailAddr1, a, (""), "",
                  subj,
                                    ("Dear " + clientName.ToUpper() + ""), true, "", (new string[0]));
                emailAddr1 = null;
                a = null;
                subj = null;
            }

            if (mobileNo != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(mobileNo, ("Dear " + clientName + "#Your details have been edited."), "", "", "", "");
            }
        }

        private static async Task ValidateAccountName(AccountName entity, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Makes no contact lookup and sends no SMS; the mail always goes to the fixed recipient.
        /// The subject is built before the client name is read.
        /// </summary>
        private static async Task NotifyAccountName(AccountName entity, ErpWeb.Services.MyCode.Utils.CrudAction action, string emailAddr, bool isEmail)
        {
            var subj = " - Your Details";
            subj = subj + "<br> EntryID : " + entity.EntryID.ToString() + "<br>";

            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                subj = subj + " Created By : " + entity.CreatedBy.ToString() + "<br>";

            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                subj = subj + " Updated By : " + entity.UpdatedBy.ToString() + "<br>";

            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                subj = subj + " Deleted By : " + entity.UpdatedBy.ToString() + "<br>";

            subj = subj + "BankAccountName : " + entity.BankAccountName + "<br>";
            subj = subj + "RevenueFK : " + entity.RevenueFK.ToString() + "<br>";
            subj = subj + "AccountFK : " + entity.AccountFK.ToString() + "<br>";
            // As in the other methods, SysRef is appended only when it is non-null.
            if (entity.SysRef != null) subj = subj + " SysRef : " + entity.SysRef + "<br>";
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var a = await CommonBusinessLogic.GetUserEmail();
            await ErpWeb.Services.MyCode.Utils.SendMail("notifications@mail.example", a, (""), "",
              subj,
                                ("Dear " + clientName.ToUpper() + ""), true, "", (new string[0]));
            a = null;
        }

        private static async Task ValidateAccountTax(AccountTax entity, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Follows the lookup-then-send pattern with tax fields. The mail flag is fixed at true,
        /// and the SMS call leaves the fourth argument empty.
        /// </summary>
        private static async Task NotifyAccountTax(AccountTax entity, ErpWeb.Services.MyCode.Utils.CrudAction action, string emailAddr, bool isEmail)
        {
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var emailaddr = "";
            var mobileNo = "";
            (emailaddr, mobileNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailaddr, mobileNo);

            if (emailaddr != "")
            {
                var subj = " - Your Details";
                subj = subj + "<br> EntryID : " + entity.EntryID.ToString() + "<br>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    subj = subj + " Created By : " + entity.CreatedBy.ToString() + "<br>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    subj = subj + " Updated By : " + entity.UpdatedBy.ToString() + "<br>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    subj = subj + " Deleted By : " + entity.UpdatedBy.ToString() + "<br>";

                subj = subj + "TaxTypeFK : " + entity.TaxTypeFK.ToString() + "<br>";

                // TaxAuthorityFK is optional. When present, it is formatted with the "u" format
                // string; when null, the line is omitted.
                if (entity.TaxAuthorityFK != null)
                    subj = subj + "TaxAuthorityFK : " + entity.TaxAuthorityFK.Value.ToString("u") + "<br>";

                subj = subj + "AccountChartFK : " + entity.AccountChartFK.ToString() + "<br>";
                // Both tax-direction flags are rendered by ToString as True or False, so each one
                // shows on its own line even when it is false.
                subj = subj + "IsDebitTax : " + entity.IsDebitTax.ToString() + "<br>";
                subj = subj + "IsCreditTax : " + entity.IsCreditTax.ToString() + "<br>";
                if (entity.SysRef != null) subj = subj + " SysRef : " + entity.SysRef + "<br>";
                var emailAddr1 = emailaddr;
                var a = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(emailAddr1, a, (""), "",
                  subj,
                                    ("Dear " + clientName.ToUpper() + ""), true, "", (new string[0]));
                emailAddr1 = null;
                a = null;
                subj = null;
            }

            if (mobileNo != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(mobileNo, ("Dear " + clientName + "#Your details have been edited."), "", "", "", "");
            }
        }

        /// <summary>
        /// Takes no emailAddr or isEmail parameters, unlike the other Notify methods, and passes
        /// true as the mail flag. The contacts still come from the table name and EntryID lookup.
        /// </summary>
        private static async Task NotifyWasteWaterDetails(WasteWaterDetails entity, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var emailaddr = "";
            var mobileNo = "";
            (emailaddr, mobileNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailaddr, mobileNo);

            if (emailaddr != "")
            {
                var subj = " - Your Details";
                subj = subj + "<br> EntryID : " + entity.EntryID.ToString() + "<br>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    subj = subj + " Created By : " + entity.CreatedBy.ToString() + "<br>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    subj = subj + " Updated By : " + entity.UpdatedBy.ToString() + "<br>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    subj = subj + " Deleted By : " + entity.UpdatedBy.ToString() + "<br>";

                subj = subj + "WasteWaterFK : " + entity.WasteWaterFK.ToString() + "<br>";
                subj = subj + "WasteWaterCriteriaFK : " + entity.WasteWaterCriteriaFK.ToString() + "<br>";
                // MeasuredValue is always listed, while Notes and SysRef below are listed only
                // when they are non-null.
                subj = subj + "MeasuredValue : " + entity.MeasuredValue.ToString() + "<br>";
                if (entity.Notes != null) subj = subj + " Notes : " + entity.Notes + "<br>";
                if (entity.SysRef != null) subj = subj + " SysRef : " + entity.SysRef + "<br>";
                var emailAddr1 = emailaddr;
                var a = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(emailAddr1, a, (""), "",
                  subj,
                                    ("Dear " + clientName.ToUpper() + ""), true, "", (new string[0]));
                emailAddr1 = null;
                a = null;
                subj = null;
            }

            if (mobileNo != "")
            {
                // The SMS wording is the same for every action, matching the other entities that
                // send a text.
                await ErpWeb.Services.MyCode.Utils.SendSMS(mobileNo, ("Dear " + clientName + "#Your details have been edited."), "", "", "", "");
            }
        }
    }
}
