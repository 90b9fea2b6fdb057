/*
 * Sends an email and/or SMS notice when a corporate staffing record is created, edited or deleted.
 * It looks up the destinations for the record's table and EntryID. If an email address comes back,
 * it mails a text summary of the record to that address and to the
 * CommonBusinessLogic.GetUserEmail address. An SMS goes out afterwards whenever an SMS number was
 * returned, whether or not an email was sent.
 */
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// action only chooses the audit line: Create shows CreatedBy, and Edit and Delete both
        /// print UpdatedBy as "Updated By". The note and flag parameters are not read in this
        /// method.
        /// </summary>
        public static async Task BegForCorporateStaffingNotifications(
            CorporateStaffing corporateStaffing,
            MyCode.Utils.CrudAction action,
            string note,
            bool flag
        )
        {
            var clientName = MyCode.Utils.GetClientName();
            var email = string.Empty;
            var sms = string.Empty;

            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(
                corporateStaffing._TableName,
                corporateStaffing.EntryID,
                email,
                sms
            );
            // Only an exact string.Empty skips the mail. A null address would still enter this
            // branch.
            if (!(email == string.Empty))
            {
                // Both FK lines print a name from CustomerFullName on the loaded navigation
                // objects rather than the raw keys. Each line ends in a newline, and optional
                // values are left out when null. AnnualGrossSalary uses "#,0", so it is rounded to
                // a whole number with group separators: 1234.56 becomes "1,235".
                var body =
                    $"" + $"Client ID: {corporateStaffing.EntryID}{Environment.NewLine}"
                    + (
                        action == MyCode.Utils.CrudAction.Create
                            ? $"Created By: {System.Web.HttpUtility.HtmlEncode(corporateStaffing.CreatedBy)}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        action == MyCode.Utils.CrudAction.Edit
                            ? $"Updated By: {System.Web.HttpUtility.HtmlEncode(corporateStaffing.UpdatedBy)}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        action == MyCode.Utils.CrudAction.Delete
                            ? $"Updated By: {System.Web.HttpUtility.HtmlEncode(corporateStaffing.UpdatedBy)}{Environment.NewLine}"
                            : string.Empty
                    )
                    + $"Noncorporate FK: {System.Web.HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(corporateStaffing.NoncorporateNoncorporateFK))}{Environment.NewLine}"
                    + $"Corporate FK: {System.Web.HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(corporateStaffing.CorporateCorporateFK))}{Environment.NewLine}"
                    + $"Date Resumed: {corporateStaffing.DateResumed.ToString("yyyy-MMM-dd")}{Environment.NewLine}"
                    + (
                        corporateStaffing.RankFK.HasValue
                            ? $"Rank FK: {System.Web.HttpUtility.HtmlEncode(corporateStaffing.RankRankFK.RankName)}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        corporateStaffing.DateLeft.HasValue
                            ? $"Date Left: {corporateStaffing.DateLeft.Value.ToString("yyyy-MMM-dd")}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        corporateStaffing.AnnualGrossSalary.HasValue
                            ? $"Annual Gross Salary: {corporateStaffing.AnnualGrossSalary.Value.ToString("#,0")}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        corporateStaffing.CurrencyFK.HasValue
                            ? $"Currency FK: {corporateStaffing.CurrencyFK}/{System.Web.HttpUtility.HtmlEncode(corporateStaffing.CurrencyCurrencyFK.CurrencyName)}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        corporateStaffing.SysRef != null
                            ? $"System Ref: {System.Web.HttpUtility.HtmlEncode(corporateStaffing.SysRef)}{Environment.NewLine}"
                            : string.Empty
                    );
                var userEmail = email;
                // The recipient order is the looked-up address first and the GetUserEmail address
                // second.
                var adminEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(
                    userEmail,
                    adminEmail,
                    string.Empty,
                    string.Empty,
                    body,
                    $"{clientName.ToUpper()}: Corporate Staffing Notification",
                    true,
                    string.Empty,
                    new string[] { }
                );

                userEmail = null;
                adminEmail = null;
                body = null;
            }
            // A null sms is not equal to string.Empty, so it would still reach SendSMS.
            if (sms != string.Empty)
            {
                await MyCode.Utils.SendSMS(
                    sms,
                    $"{clientName} : Corporate Staffing Notification",
                    string.Empty,
                    "320",
                    string.Empty,
                    string.Empty
                );
            }
        }
    }
}
