/*
 * Sends save notifications for several record kinds and holds their validation hooks, all on one
 * partial business-logic class. For most kinds, the after-save hook looks up an email address and
 * a mobile number from the record's table name and entry ID. It then mails an HTML summary of the
 * record and texts a short notice. Email and SMS are independent, so either, both or neither may
 * go out. The affidavit fee hook skips the lookup and the SMS. Every before-save hook shown has an
 * empty body and returns at once without rejecting anything.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static ErpWeb.Services.MyCode.Utils;
using System.Net.Mail;
using System.Web;
using Newtonsoft.Json.Serialization;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Runs after a remittance is created, edited or deleted. Email is sent only when the
        /// lookup yields a non-empty address, and SMS only when it yields a non-empty mobile
        /// number.
        /// </summary>
        public async Task WhtOnRentRemittanceAfterSave(WhtOnRentRemittance WhtOnRentRemittance, CrudAction crudAction, string message = null, bool flag = false)
        {
            var ClientName = GetClientName();
            // Both start as empty strings and are fed into the lookup. A value still equal to ""
            // afterwards means that channel is skipped below.
            string UserEmail = "", UserMobile = "";
            (UserEmail, UserMobile) = await Utils.GetEmailSmsAddress(WhtOnRentRemittance._TableName, WhtOnRentRemittance.EntryID, UserEmail, UserMobile);
            if (UserEmail != "")
            {
                // The subject upper-cases the client name, while the SMS text further down uses it
                // as stored.
                string Subject = "ERP - " + ClientName.ToUpper() + " - Withholding Tax On Rent :: Remittance Saved";
                string Body = "<b>Withholding Tax On Rent Remittance Saved</b>";
                Body = Body + "<br> Entry ID : " + WhtOnRentRemittance.EntryID.ToString();
                // At most one actor line is added, chosen by crudAction. A delete reports
                // UpdatedBy as the deleter, and any other action value adds no actor line.
                if (crudAction == CrudAction.Create) { Body = Body + "<br> Created By : " + HttpUtility.HtmlEncode(WhtOnRentRemittance.CreatedBy.ToString()); }
                if (crudAction == CrudAction.Edit) { Body = Body + "<br> Updated By : " + HttpUtility.HtmlEncode(WhtOnRentRemittance.UpdatedBy.ToString()); }
                if (crudAction == CrudAction.Delete) { Body = Body + "<br> Deleted By : " + HttpUtility.HtmlEncode(WhtOnRentRemittance.UpdatedBy.ToString()); }
                Body = Body + "<br> WhtOnRent FK : " + WhtOnRentRemittance.WhtOnRentFK.ToString();
                // "#,##0" drops decimals with rounding and groups thousands, so 1234567.5 prints
                // as 1,234,568 in a culture that uses commas.
                Body = Body + "<br> Amount Paid : " + WhtOnRentRemittance.AmountPaid.ToString("#,##0");
                // When CurrencyFK is set, CurrencyCurrencyFK must be loaded as well, because its
                // CurrencyName is read without a null check. Both values are HTML-encoded because
                // the body is sent as markup.
                if (WhtOnRentRemittance.CurrencyFK != null) { Body = Body + "<br> Currency : " + HttpUtility.HtmlEncode(WhtOnRentRemittance.CurrencyFK) + " - " + HttpUtility.HtmlEncode(WhtOnRentRemittance.CurrencyCurrencyFK.CurrencyName); }
                // "yyyyMMdd" gives eight digits with no separators: year, then month, then day.
                Body = Body + "<br> Trans Date : " + WhtOnRentRemittance.TransDate.ToString("yyyyMMdd");
                if (WhtOnRentRemittance.ValueDate != null) { Body = Body + "<br> Value Date : " + WhtOnRentRemittance.ValueDate.Value.ToString("yyyyMMdd"); }
                // The bank account key is written raw, not HTML-encoded. Only text fields are
                // passed through HtmlEncode.
                Body = Body + "<br> Customer Bank Account : " + WhtOnRentRemittance.CustomerBankAccountFK.ToString();
                Body = Body + "<br> Payment Ref : " + HttpUtility.HtmlEncode(WhtOnRentRemittance.PaymentRef);
                if (WhtOnRentRemittance.ReceiptRef != null) { Body = Body + "<br> Receipt Ref : " + HttpUtility.HtmlEncode(WhtOnRentRemittance.ReceiptRef); }
                if (WhtOnRentRemittance.PaidBy != null) { Body = Body + "<br> Paid By : " + WhtOnRentRemittance.PaidBy.Value.ToString("#,##0"); }
                if (WhtOnRentRemittance.SysRef != null) { Body = Body + "<br> Sys Ref : " + HttpUtility.HtmlEncode(WhtOnRentRemittance.SysRef); }
                string emailLogin = UserEmail;
                // The value returned by CommonBusinessLogic.GetUserEmail becomes the second
                // SendMail argument, and the looked-up address becomes the first.
                string emailPassword = await CommonBusinessLogic.GetUserEmail();
                // The two empty strings, the trailing empty string and the empty array fill the
                // remaining SendMail parameters. The body is the HTML built above.
                await Utils.SendMail(emailLogin, emailPassword, "", "", Body, Subject, true, string.Empty, new string[] { });
            }
            if (UserMobile != "")
            {
                // The SMS carries only the client name and record kind, with no field values, so
                // it stays short whatever the record holds.
                string SMS = "ERP - " + ClientName + " - Withholding Tax On Rent :: Remittance Saved";
                await Utils.SendSMS(UserMobile, SMS, string.Empty, Constants.GSMSIssuer, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Has an empty body, so any XValidation save passes this hook unchanged.
        /// </summary>
        public async Task XValidationBeforeSave(XValidation XValidation, CrudAction crudAction)
        {
        }

        /// <summary>
        /// Uses the same lookup, email and SMS flow as the remittance hook, but lists the
        /// validation rule's own fields.
        /// </summary>
        public async Task XValidationAfterSave(XValidation XValidation, CrudAction crudAction, string message = null, bool flag = false)
        {
            var ClientName = GetClientName();
            string UserEmail = "", UserMobile = "";
            (UserEmail, UserMobile) = await Utils.GetEmailSmsAddress(XValidation._TableName, XValidation.EntryID, UserEmail, UserMobile);
            if (UserEmail != "")
            {
                string Subject = "ERP - " + ClientName.ToUpper() + " - XValidation Saved";
                string Body = string.Empty;
                Body = "<b>XValidation Saved</b>";
                Body = Body + "<br> Entry ID : " + XValidation.EntryID.ToString();
                if (crudAction == CrudAction.Create) { Body = Body + "<br> Created By : " + HttpUtility.HtmlEncode(XValidation.CreatedBy.ToString()); }
                if (crudAction == CrudAction.Edit) { Body = Body + "<br> Updated By : " + HttpUtility.HtmlEncode(XValidation.UpdatedBy.ToString()); }
                if (crudAction == CrudAction.Delete) { Body = Body + "<br> Deleted By : " + HttpUtility.HtmlEncode(XValidation.UpdatedBy.ToString()); }
                Body = Body + "<br> Table Name : " + HttpUtility.HtmlEncode(XValidation.TableName);
                // The SQL text and error message often contain characters such as <, > or &.
                // Encoding them makes the text show literally in the mail instead of being read as
                // markup.
                Body = Body + "<br> Chk SQL : " + HttpUtility.HtmlEncode(XValidation.ChkSQL);
                Body = Body + "<br> Error Msg : " + HttpUtility.HtmlEncode(XValidation.ErrorMsg);
                // The four flags print through bool.ToString as True or False.
                Body = Body + "<br> Is Delete : " + XValidation.IsDelete.ToString();
                Body = Body + "<br> Is Insert : " + XValidation.IsInsert.ToString();
                Body = Body + "<br> Is Update : " + XValidation.IsUpdate.ToString();
                Body = Body + "<br> Should Exist : " + XValidation.ShouldExist.ToString();
                string emailLogin = UserEmail;
                string emailPassword = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailLogin, emailPassword, "", "", Body, Subject, true, string.Empty, new string[] { });
            }
            if (UserMobile != "")
            {
                string SMS = "ERP - " + ClientName + " - XValidation Saved";
                await Utils.SendSMS(UserMobile, SMS, string.Empty, Constants.GSMSIssuer, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Has an empty body, so address group saves are not checked here.
        /// </summary>
        public async Task AddressGroupBeforeSave(AddressGroup AddressGroup, CrudAction crudAction)
        {
        }

        /// <summary>
        /// Follows the same lookup-then-notify flow. Optional keys appear in the body only when
        /// they have a value.
        /// </summary>
        public async Task AddressGroupAfterSave(AddressGroup AddressGroup, CrudAction crudAction, string message = null, bool flag = false)
        {
            var ClientName = GetClientName();
            string UserEmail = "", UserMobile = "";
            (UserEmail, UserMobile) = await Utils.GetEmailSmsAddress(AddressGroup._TableName, AddressGroup.EntryID, UserEmail, UserMobile);
            if (UserEmail != "")
            {
                string Subject = "ERP - " + ClientName.ToUpper() + " - Address Group Saved";
                string Body = string.Empty;
                Body = "<b>Address Group Saved</b>";
                Body = Body + "<br> Entry ID : " + AddressGroup.EntryID.ToString();
                if (crudAction == CrudAction.Create) { Body = Body + "<br> Created By : " + HttpUtility.HtmlEncode(AddressGroup.CreatedBy.ToString()); }
                if (crudAction == CrudAction.Edit) { Body = Body + "<br> Updated By : " + HttpUtility.HtmlEncode(AddressGroup.UpdatedBy.ToString()); }
                if (crudAction == CrudAction.Delete) { Body = Body + "<br> Deleted By : " + HttpUtility.HtmlEncode(AddressGroup.UpdatedBy.ToString()); }
                // A nullable key is formatted through .Value with grouping, so a parent key of
                // 12345 shows as 12,345. A null parent leaves the line out entirely.
                if (AddressGroup.ParentFK != null) { Body = Body + "<br> Parent : " + AddressGroup.ParentFK.Value.ToString("#,##0"); }
                Body = Body + "<br> Address Group Name : " + HttpUtility.HtmlEncode(AddressGroup.AddressGroupName);
                if (AddressGroup.SysRef != null) { Body = Body + "<br> Sys Ref : " + HttpUtility.HtmlEncode(AddressGroup.SysRef); }
                if (AddressGroup.DepartmentFK != null) { Body = Body + "<br> Department : " + AddressGroup.DepartmentFK.Value.ToString("#,##0"); }
                if (AddressGroup.UserdataFK != null) { Body = Body + "<br> User Name : " + AddressGroup.UserdataFK.Value.ToString("#,##0"); }
                string emailLogin = UserEmail;
                string emailPassword = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailLogin, emailPassword, "", "", Body, Subject, true, string.Empty, new string[] { });
            }
            if (UserMobile != "")
            {
                string SMS = "ERP - " + ClientName + " - Address Group Saved";
                await Utils.SendSMS(UserMobile, SMS, string.Empty, Constants.GSMSIssuer, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Has an empty body and performs no checks.
        /// </summary>
        public async Task AffidavitFeeBeforeSave(AffidavitFee AffidavitFee, CrudAction crudAction)
        {
        }

        /// <summary>
        /// Unlike the other after-save hooks, this one performs no address lookup and sends no SMS.
        /// It builds the body first and then mails it.
        /// </summary>
        public async Task AffidavitFeeAfterSave(AffidavitFee AffidavitFee, CrudAction crudAction, string message = null, bool flag = false)
        {
            string Body = string.Empty;
            Body = "<b>Affidavit Fee Saved</b>";
            Body = Body + "<br> Entry ID : " + AffidavitFee.EntryID.ToString();
            if (crudAction == CrudAction.Create) { Body = Body + "<br> Created By : " + HttpUtility.HtmlEncode(AffidavitFee.CreatedBy.ToString()); }
            if (crudAction == CrudAction.Edit) { Body = Body + "<br> Updated By : " + HttpUtility.HtmlEncode(AffidavitFee.UpdatedBy.ToString()); }
            if (crudAction == CrudAction.Delete) { Body = Body + "<br> Deleted By : " + HttpUtility.HtmlEncode(AffidavitFee.UpdatedBy.ToString()); }
            Body = Body + "<br> Affidavit FK : " + AffidavitFee.AffidavitFK.ToString();
            Body = Body + "<br> Amount : " + AffidavitFee.Amount.ToString("#,##0");
            if (AffidavitFee.DueDate != null) { Body = Body + "<br> Due Date : " + AffidavitFee.DueDate.Value.ToString("yyyyMMdd"); }
            // WebGUID is included only when non-null and is encoded like the other text fields.
            if (AffidavitFee.WebGUID != null) { Body = Body + "<br> Web GUID : " + HttpUtility.HtmlEncode(AffidavitFee.WebGUID); }
            // Notes is appended unconditionally, so the "Notes :" label always appears even when
            // there is no text.
            Body = Body + "<br> Notes : " + HttpUtility.HtmlEncode(AffidavitFee.Notes);
            if (AffidavitFee.SysRef != null) { Body = Body + "<br> Sys Ref : " + HttpUtility.HtmlEncode(AffidavitFee.SysRef); }
            // The client name is read only after the body is complete, because here it is needed
            // just for the subject.
            var ClientName1 = GetClientName();
            string Subject = "ERP - " + ClientName1.ToUpper() + " - Affidavit Fee Saved";
            // The login is an empty string rather than a looked-up address, so SendMail receives
            // no recipient address from this hook.
            string emailLogin = "";
            string emailPassword = await CommonBusinessLogic.GetUserEmail();
            await Utils.SendMail(emailLogin, emailPassword, "", "", Body, Subject, true, string.Empty, new string[] { });
        }

        /// <summary>
        /// Has an empty body, so affidavit payment saves pass through without validation.
        /// </summary>
        public async Task AffidavitPaymentBeforeSave(AffidavitPayment AffidavitPayment, CrudAction crudAction)
        {
        }

    }
}
