using ErpWeb.Services.MyCode;
using System;
using System.Net;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Convert.ToString turns a null value into an empty string, and HtmlEncode escapes markup
        /// characters, so free-text fields cannot inject tags into the HTML mail body.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif

        /// <summary>
        /// Builds an HTML summary of a news comment and mails it when a mail address was found; an
        /// SMS goes separately when a mobile number was found.
        /// </summary>
        public static async Task NotifyNewsAsync(NewsComment entity, CrudAction action)
        {
            var Client = GetClientName();
            var U_EM = "";
            var U_SM = "";

            (U_EM, U_SM) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, U_EM, U_SM);

            // The mail and the SMS are gated independently, so either can be sent without the
            // other.
            if (U_EM != "")
            {
                var Message = "<BR>" +
                            "EntryID: " + entity.EntryID.ToString() + "<BR>";

                // Create reports CreatedBy, while Edit and Delete both report UpdatedBy. Any other
                // action adds no actor line.
                if (action == CrudAction.Create) Message += "Created By: " + entity.CreatedBy.ToString() + "<BR>";

                if (action == CrudAction.Edit) Message += "Updated By: " + entity.UpdatedBy.ToString() + "<BR>";

                if (action == CrudAction.Delete) Message += "Deleted By: " + entity.UpdatedBy.ToString() + "<BR>";

                Message += "UserDataFK: " + entity.UserDataFK.ToString() + "<BR>";

                Message += "NewsFK: " + entity.NewsFK.ToString() + "<BR>";

                if (entity.Title != null)
                    Message += "Title: " + HtmlText(entity.Title) + "<BR>";

                // Body is written even when null; HtmlText renders a null as an empty value.
                Message += "Body: " + HtmlText(entity.Body) + "<BR>";

                // Counts are formatted with two decimals in the current culture, e.g. 3 gives
                // "3.00".
                if (entity.upVoteCount != null)
                    Message += "upVoteCount: " + entity.upVoteCount.Value.ToString("0.00") + "<BR>";

                if (entity.downVoteCount != null)
                    Message += "downVoteCount: " + entity.downVoteCount.Value.ToString("0.00") + "<BR>";

                if (entity.SysRef != null)
                    Message += "SysRef: " + HtmlText(entity.SysRef) + "<BR>";

                //-----------------Send Mail to user---------------------      
                var fromEmailAddress = U_EM;
                // Despite the names, fromEmailAddress is the recipient, and the value from
                // GetUserEmail is passed as the sender.
                var fromEmailDisplayName = await CommonBusinessLogic.GetUserEmail();
                // The body uses <BR> line breaks, so isBodyHtml must stay true for the layout to
                // render.
                await SendMail(to_emailAddress: fromEmailAddress,
                              yourEmailAddress: fromEmailDisplayName,
                              cc: "",
                              bc: "",
                              emailMessage: Message,
                              subject: $"System Generated Email From {Client.ToUpper()}",
                              isBodyHtml: true,
                              filename: "");

                fromEmailAddress = null;
                fromEmailDisplayName = null;
                Message = null;
            }

            if (U_SM != "")
            {
                //-----------------Send SMS to user---------------------        
                await SendSMS(U_SM, $"{Client} " + " System Generated SMS", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Every action, including unlisted ones, returns at once without sending anything.
        /// </summary>
        public static async Task NotifyNewsLetterAsync(NewsLetter entity, CrudAction action)
        {
            switch (action)
            {
                case CrudAction.Create:
                    return;
                case CrudAction.Edit:
                    return;
                case CrudAction.Delete:
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Builds the same style of HTML mail and SMS notice for a newsletter record.
        /// </summary>
        public static async Task NotifyNewsLetterMainAsync(NewsLetter entity, CrudAction action, string Path, bool IsMaker)
        {
            var Client = GetClientName();
            var U_EM = "";
            var U_SM = "";
            (U_EM, U_SM) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, U_EM, U_SM);

            if (U_EM != "")
            {
                var Message = "<BR>" +
                            "EntryID: " + entity.EntryID.ToString() + "<BR>";

                if (action == CrudAction.Create) Message += "Created By: " + entity.CreatedBy.ToString() + "<BR>";

                if (action == CrudAction.Edit) Message += "Updated By: " + entity.UpdatedBy.ToString() + "<BR>";

                if (action == CrudAction.Delete) Message += "Deleted By: " + entity.UpdatedBy.ToString() + "<BR>";

                Message += "NewsLetterName: " + HtmlText(entity.NewsLetterName) + "<BR>";

                // When FrequencyFK has a value, FrequencyFrequencyFK must be loaded, or reading
                // FrequencyName throws.
                if (entity.FrequencyFK != null)
                    Message += "FrequencyFK: " + entity.FrequencyFK.ToString() + " - " + HtmlText(entity.FrequencyFrequencyFK.FrequencyName) + "<BR>";

                // The day comes before the month. The "/" in the pattern is replaced by the
                // current culture's date separator.
                if (entity.LastIssueDate != null)
                    Message += "LastIssueDate: " + entity.LastIssueDate.Value.ToString("dd/MM/yyyy") + "<BR>";

                // The boolean prints as "True" or "False".
                Message += "IsDefault: " + entity.IsDefault.ToString() + "<BR>";

                if (entity.SysRef != null)
                    Message += "SysRef: " + HtmlText(entity.SysRef) + "<BR>";

                //-----------------Send Mail to user---------------------
                var fromEmailAddress = U_EM;
                var fromEmailDisplayName = await CommonBusinessLogic.GetUserEmail();
                await SendMail(to_emailAddress: fromEmailAddress,
                              yourEmailAddress: fromEmailDisplayName,
                              cc: "",
                              bc: "",
                              emailMessage: Message,
                              subject: $"System Generated Email From {Client.ToUpper()}",
                              isBodyHtml: true,
                              filename: "");

                fromEmailAddress = null;
                fromEmailDisplayName = null;
                Message = null;
            }

            if (U_SM != "")
            {
                //-----------------Send SMS to user---------------------        
                await SendSMS(U_SM, $"{Client}" + " System Generated SMS", "", "9421", "", "");
            }
        }

        /// <summary>
        /// All actions share the default branch and return without notifying.
        /// </summary>
        public static async Task NotifyNewsLetterMappingAsync(NewsLetterSubscription entity, CrudAction action)
        {
            switch (action)
            {
                case CrudAction.Create:
                case CrudAction.Edit:
                case CrudAction.Delete:
                default:
                    return;
            }
        }

        /// <summary>
        /// Builds the HTML mail and SMS notice for a newsletter subscription.
        /// </summary>
        public static async Task NotifyNewsLetterMappingMainAsync(NewsLetterSubscription entity, CrudAction action, string Path, bool IsMaker)
        {
            var Client = GetClientName();
            var U_EM = "";
            var U_SM = "";
            (U_EM, U_SM) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, U_EM, U_SM);

            if (U_EM != "")
            {
                var Message = "<BR>" +
                            "EntryID: " + entity.EntryID.ToString() + "<BR>";

                if (action == CrudAction.Create) Message += "Created By: " + entity.CreatedBy.ToString() + "<BR>";

                if (action == CrudAction.Edit) Message += "Updated By: " + entity.UpdatedBy.ToString() + "<BR>";

                if (action == CrudAction.Delete) Message += "Deleted By: " + entity.UpdatedBy.ToString() + "<BR>";

                // The subscriber's address is only part of the report; the recipient comes from
                // GetEmailSmsAddress.
                Message += "Email: " + HtmlText(entity.Email) + "<BR>";

                Message += "NewsLetterFK: " + entity.NewsLetterFK.ToString() + "<BR>";

                Message += "IsActive: " + entity.IsActive.ToString() + "<BR>";

                if (entity.SysRef != null)
                    Message += "SysRef: " + HtmlText(entity.SysRef) + "<BR>";

                //-----------------Send Mail to user---------------------            
                var fromEmailAddress = U_EM;
                var fromEmailDisplayName = await CommonBusinessLogic.GetUserEmail();
                await SendMail(to_emailAddress: fromEmailAddress,
                              yourEmailAddress: fromEmailDisplayName,
                              cc: "",
                              bc: "",
                              emailMessage: Message,
                              subject: $"System Generated Email From {Client.ToUpper()}",
                              isBodyHtml: true,
                              filename: "");

                fromEmailAddress = null;
                fromEmailDisplayName = null;
                Message = null;
            }

            if (U_SM != "")
            {
                //-----------------Send SMS to user---------------------        
                await SendSMS(U_SM, $"{Client}" + " System Generated SMS", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Every action, including unlisted ones, falls through to default, so each card change
        /// triggers the customer check on CustomerCustomerFK.
        /// </summary>
        public static async Task NotifyNfcAsync(NfcCard entity, CrudAction action)
        {
            switch (action)
            {
                case CrudAction.Create:
                case CrudAction.Edit:
                case CrudAction.Delete:
                default:
                    await CommonBusinessLogic.ValidateCustomer(entity.CustomerCustomerFK);

                    return;
            }
        }

        /// <summary>
        /// Builds the HTML mail and SMS notice for a card, listing its credit and licence settings.
        /// </summary>
        public static async Task NotifyNfcMainAsync(NfcCard entity, CrudAction action, string Path, bool IsMaker)
        {
            var Client = GetClientName();
            var U_EM = "";
            var U_SM = "";
            (U_EM, U_SM) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, U_EM, U_SM);

            if (U_EM != "")
            {
                var Message = "<BR>" +
                            "EntryID: " + entity.EntryID.ToString() + "<BR>";

                if (action == CrudAction.Create) Message += "Created By: " + entity.CreatedBy.ToString() + "<BR>";

                if (action == CrudAction.Edit) Message += "Updated By: " + entity.UpdatedBy.ToString() + "<BR>";

                if (action == CrudAction.Delete) Message += "Deleted By: " + entity.UpdatedBy.ToString() + "<BR>";

                Message += "CardCode: " + HtmlText(entity.CardCode) + "<BR>";

                if (entity.CardName != null)
                    Message += "CardName: " + HtmlText(entity.CardName) + "<BR>";

                Message += "CustomerFK: " + entity.CustomerFK.ToString() + "<BR>";

                Message += "NFCAccCode: " + HtmlText(entity.NFCAccCode) + "<BR>";

                Message += "CustomerTierFK: " + entity.CustomerTierFK.ToString() + "<BR>";

                // valid_to is encoded like text rather than formatted as a date.
                if (entity.valid_to != null)
                    Message += "valid_to: " + HtmlText(entity.valid_to) + "<BR>";

                Message += "creditCardAuthorization: " + HtmlText(entity.creditCardAuthorization) + "<BR>";

                Message += "isNFCCardCert: " + HtmlText(entity.isNFCCardCert) + "<BR>";

                if (entity.businessLicenceNo != null)
                    Message += "businessLicenceNo: " + HtmlText(entity.businessLicenceNo) + "<BR>";

                // These dates use the current culture's default date and time format.
                if (entity.businessLicenceIssueDate != null)
                    Message += "businessLicenceIssueDate: " + entity.businessLicenceIssueDate.Value.ToString() + "<BR>";

                if (entity.businessLicenceExpiryDate != null)
                    Message += "businessLicenceExpiryDate: " + entity.businessLicenceExpiryDate.Value.ToString() + "<BR>";

                // Any comma between digit placeholders turns on culture grouping, e.g. 1234567.5
                // gives "1,234,567.50", 0 gives "0.00", and negatives get a leading minus.
                if (entity.CreditAmount != null)
                    Message += "CreditAmount: " + entity.CreditAmount.Value.ToString("###,###,###,###,###,###,##0.00") + "<BR>";

                if (entity.CreditLimit != null)
                    Message += "CreditLimit: " + entity.CreditLimit.Value.ToString("###,###,###,###,###,###,##0.00") + "<BR>";

                if (entity.ChequeDepositPct != null)
                    Message += "ChequeDepositPct: " + entity.ChequeDepositPct.Value.ToString("###,###,###,###,###,###,##0.00") + "<BR>";

                // Whole days without grouping or decimals, e.g. 30 gives "30" and 0 gives "0".
                if (entity.PaymentTermsDay != null)
                    Message += "PaymentTermsDay: " + entity.PaymentTermsDay.Value.ToString("###0") + "<BR>";

                if (entity.NetSetting != null)
                    Message += "NetSetting: " + entity.NetSetting.Value.ToString("###,###,###,###,###,###,##0.00") + "<BR>";

                if (entity.Margin != null)
                    Message += "Margin: " + entity.Margin.Value.ToString("###,###,###,###,###,###,##0.00") + "<BR>";

                if (entity.SysRef != null)
                    Message += "SysRef: " + HtmlText(entity.SysRef) + "<BR>";

                //-----------------Send Mail to user---------------------      
                var fromEmailAddress = U_EM;
                var fromEmailDisplayName = await CommonBusinessLogic.GetUserEmail();
                await SendMail(to_emailAddress: fromEmailAddress,
                              yourEmailAddress: fromEmailDisplayName,
                              cc: "",
                              bc: "",
                              emailMessage: Message,
                              subject: $"System Generated Email From {Client.ToUpper()}",
                              isBodyHtml: true,
                              filename: "");

                fromEmailAddress = null;
                fromEmailDisplayName = null;
                Message = null;
            }

            if (U_SM != "")
            {
                //-----------------Send SMS to user---------------------        
                await SendSMS(U_SM, $"{Client}" + " System Generated SMS", "", "9421", "", "");
            }
        }
    }
}
