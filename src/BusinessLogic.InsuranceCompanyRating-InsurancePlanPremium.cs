/*
 * Sends email and SMS notifications after a create, edit or delete of four insurance record types:
 * company ratings, plans, plan benefits and plan premiums. Each method first asks
 * Utils.GetEmailSmsAddress for recipients keyed by the row's table name and entry ID. If an email
 * address comes back, it builds an HTML body from Global resource labels and the row's fields,
 * then mails it from the address that CommonBusinessLogic.GetUserEmail returns. If a mobile number
 * comes back, it separately sends a short SMS. The methods share no state, and each recipient kind
 * is handled independently, so a call may send both messages, one of them, or none.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about an InsuranceCompanyRating row. The action picks the audit line: Create
        /// shows CreatedBy, Edit shows UpdatedBy, and Delete also shows UpdatedBy but under the
        /// deleted-by label. Any other action adds no audit line.
        /// </summary>
        public static async Task InsuranceCompanyRatingCU(InsuranceCompanyRating row, Utils.CrudAction action)
        {
            // The client name goes into both subjects. The email subject upper-cases it, while the
            // SMS keeps it as returned.
            string userName = Utils.GetClientName();
            // Both empty strings are passed in as starting values and then replaced by the
            // returned tuple. An empty result means there is no recipient of that kind, which the
            // two checks below rely on.
            string emailAddress = "";
            string mobile = "";
            (emailAddress, mobile) = await Utils.GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, mobile);

            if (emailAddress != "")
            {
                // The body is HTML with <br> separators. Free-text fields go through HtmlEncode,
                // while IDs and foreign-key numbers are appended as they are.
                string message = Global.resInsuranceCompanyRating + "<br>";
                message += Global.resEntryID + ": " + row.EntryID + "<br>";
                if (action == Utils.CrudAction.Create) message += Global.resCreatedBy + ": " + HttpUtility.HtmlEncode(row.CreatedBy) + "<br>";
                if (action == Utils.CrudAction.Edit) message += Global.resUpdatedBy + ": " + HttpUtility.HtmlEncode(row.UpdatedBy) + "<br>";
                if (action == Utils.CrudAction.Delete) message += Global.resDeletedBy + ": " + HttpUtility.HtmlEncode(row.UpdatedBy) + "<br>";
                message += Global.resInsuranceCompanyFK + ": " + row.InsuranceCompanyFK + "<br>";
                message += Global.resInsurancePlanFK + ": " + row.InsurancePlanFK + "<br>";
                message += Global.resInsuranceRatingItemFK + ": " + row.InsuranceRatingItemFK + "<br>";
                message += Global.resRatedBy + ": " + HttpUtility.HtmlEncode(row.RatedBy) + "<br>";
                message += Global.resRating + ": " + HttpUtility.HtmlEncode(row.Rating) + "<br>";
                // The SysRef line is left out only when it is null, so an empty SysRef still gives
                // a label with nothing after it.
                if (row.SysRef != null) message += Global.resSysRef + ": " + HttpUtility.HtmlEncode(row.SysRef) + "<br>";
                string toAddress = emailAddress;
                // The sender is looked up only when an email will actually be sent.
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // With a client name of "clerk", the subject is resNotificationFor + "CLERK - " +
                // resInsuranceCompanyRating + "!". The two empty arguments leave the extra address
                // fields blank.
                await Utils.SendMail(toAddress, fromAddress, "", "", message, Global.resNotificationFor + userName.ToUpper() + " - " + Global.resInsuranceCompanyRating + "!");
                toAddress = null;
                fromAddress = null;
                message = null;
            }

            // The SMS does not depend on whether an email was sent. It carries only the
            // notification label, the client name and the record type, without any field values.
            if (mobile != "")
            {
                await Utils.SendSMS(mobile, Global.resNotificationFor + userName + " - " + Global.resInsuranceCompanyRating, "", "9421", "", "");
            }
        }

        /// <summary>
        /// Same flow for an InsurancePlan row, reporting its insurance type key and the
        /// HTML-encoded plan name.
        /// </summary>
        public static async Task InsurancePlanCU(InsurancePlan row, Utils.CrudAction action)
        {
            string userName = Utils.GetClientName();
            string emailAddress = "";
            string mobile = "";
            (emailAddress, mobile) = await Utils.GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, mobile);

            if (emailAddress != "")
            {
                string message = Global.resInsurancePlan + "<br>";
                message += Global.resEntryID + ": " + row.EntryID + "<br>";
                if (action == Utils.CrudAction.Create) message += Global.resCreatedBy + ": " + HttpUtility.HtmlEncode(row.CreatedBy) + "<br>";
                if (action == Utils.CrudAction.Edit) message += Global.resUpdatedBy + ": " + HttpUtility.HtmlEncode(row.UpdatedBy) + "<br>";
                if (action == Utils.CrudAction.Delete) message += Global.resDeletedBy + ": " + HttpUtility.HtmlEncode(row.UpdatedBy) + "<br>";
                message += Global.resInsuranceTypeFK + ": " + row.InsuranceTypeFK + "<br>";
                message += Global.resInsurancePlanName + ": " + HttpUtility.HtmlEncode(row.InsurancePlanName) + "<br>";
                if (row.SysRef != null) message += Global.resSysRef + ": " + HttpUtility.HtmlEncode(row.SysRef) + "<br>";

                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", message, Global.resNotificationFor + userName.ToUpper() + " - " + Global.resInsurancePlan + "!");
                toAddress = null;
                fromAddress = null;
                message = null;
            }

            if (mobile != "")
            {
                // Same SMS call as in the other methods, with the plan resource as the record-type
                // label.
                await Utils.SendSMS(mobile, Global.resNotificationFor + userName + " - " + Global.resInsurancePlan, "", "9421", "", "");
            }
        }

        /// <summary>
        /// Same flow for an InsurancePlanBenefits row, reporting the company, plan and benefit keys
        /// plus an optional benefit location.
        /// </summary>
        public static async Task InsurancePlanBenefitsCU(InsurancePlanBenefits row, Utils.CrudAction action)
        {
            string userName = Utils.GetClientName();
            string emailAddress = "";
            string mobile = "";
            (emailAddress, mobile) = await Utils.GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, mobile);

            if (emailAddress != "")
            {
                string message = Global.resInsurancePlanBenefits + "<br>";
                message += Global.resEntryID + ": " + row.EntryID + "<br>";
                if (action == Utils.CrudAction.Create) message += Global.resCreatedBy + ": " + HttpUtility.HtmlEncode(row.CreatedBy) + "<br>";
                if (action == Utils.CrudAction.Edit) message += Global.resUpdatedBy + ": " + HttpUtility.HtmlEncode(row.UpdatedBy) + "<br>";
                if (action == Utils.CrudAction.Delete) message += Global.resDeletedBy + ": " + HttpUtility.HtmlEncode(row.UpdatedBy) + "<br>";
                message += Global.resInsuranceCompanyFK + ": " + row.InsuranceCompanyFK + "<br>";
                message += Global.resInsurancePlanFK + ": " + row.InsurancePlanFK + "<br>";
                message += Global.resInsuranceBenefitsFK + ": " + row.InsuranceBenefitsFK + "<br>";
                // BenefitLocation is nullable and is listed only when set. "N2" gives two decimals
                // with culture group separators, so 1234.5 shows as "1,234.50" under an en-US
                // culture.
                if (row.BenefitLocation.HasValue) message += Global.resBenefitLocation + ": " + row.BenefitLocation.Value.ToString("N2") + "<br>";
                if (row.SysRef != null) message += Global.resSysRef + ": " + HttpUtility.HtmlEncode(row.SysRef) + "<br>";
                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", message, Global.resNotificationFor + userName.ToUpper() + " - " + Global.resInsurancePlanBenefits + "!");
                toAddress = null;
                fromAddress = null;
                message = null;
            }

            if (mobile != "")
            {
                await Utils.SendSMS(mobile, Global.resNotificationFor + userName + " - " + Global.resInsurancePlanBenefits, "", "9421", "", "");
            }
        }

        /// <summary>
        /// Same flow for an InsurancePlanPremium row, which adds frequency, family size and premium
        /// amount to the body.
        /// </summary>
        public static async Task InsurancePlanPremiumCU(InsurancePlanPremium row, Utils.CrudAction action)
        {
            string userName = Utils.GetClientName();
            string emailAddress = "";
            string mobile = "";
            (emailAddress, mobile) = await Utils.GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, mobile);

            if (emailAddress != "")
            {
                string message = Global.resInsurancePlanPremium + "<br>";
                message += Global.resEntryID + ": " + row.EntryID + "<br>";
                if (action == Utils.CrudAction.Create) message += Global.resCreatedBy + ": " + HttpUtility.HtmlEncode(row.CreatedBy) + "<br>";
                if (action == Utils.CrudAction.Edit) message += Global.resUpdatedBy + ": " + HttpUtility.HtmlEncode(row.UpdatedBy) + "<br>";
                if (action == Utils.CrudAction.Delete) message += Global.resDeletedBy + ": " + HttpUtility.HtmlEncode(row.UpdatedBy) + "<br>";
                message += Global.resInsuranceCompanyFK + ": " + row.InsuranceCompanyFK + "<br>";
                message += Global.resInsurancePlanFK + ": " + row.InsurancePlanFK + "<br>";
                // The frequency line shows both the key and its name, read through
                // FrequencyFrequencyFK. That related object must be loaded and non-null before
                // this method is called, or building the body throws before any mail is sent.
                message += Global.resFrequencyFK + ": " + row.FrequencyFK + " - " + HttpUtility.HtmlEncode(row.FrequencyFrequencyFK.FrequencyName) + "<br>";
                message += Global.resFamilySize + ": " + row.FamilySize + "<br>";
                // PremiumAmount is formatted directly without a HasValue check, always with two
                // decimals, for example 250 becomes "250.00".
                message += Global.resPremiumAmount + ": " + row.PremiumAmount.ToString("N2") + "<br>";
                if (row.SysRef != null) message += Global.resSysRef + ": " + HttpUtility.HtmlEncode(row.SysRef) + "<br>";
                // This label is a literal string rather than a Global resource, so unlike the
                // other labels it stays the same in every language.
                if (row.BrandName != null) message += "BrandName" + ": " + HttpUtility.HtmlEncode(row.BrandName) + "<br>";
                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", message, Global.resNotificationFor + userName.ToUpper() + " - " + Global.resInsurancePlanPremium + "!");
                toAddress = null;
                fromAddress = null;
                message = null;
            }

            if (mobile != "")
            {
                // The premium SMS has the same short form as the others and never includes the
                // amount.
                await Utils.SendSMS(mobile, Global.resNotificationFor + userName + " - " + Global.resInsurancePlanPremium, "", "9421", "", "");
            }
        }
    }
}
