using System;
using System.Web;
using System.Net.Mail;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;
using System.IO;
using A;
using ErpWeb.Services.MyCode;
using Str = A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Employee-attachment alerts build no e-mail body of their own. The e-mail branch hands
        /// off to the linked employee's overload with the same action, URL and posted flag.
        /// </summary>
        public static async Task NotifyAfterPost(EmployeeAttachment p, Utils.CrudAction _CrudAction, string _Url, bool _IsPosted)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string SmsAddress = "";
            (EmailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, EmailAddress, SmsAddress);

            if (EmailAddress != "")
            {
                // A key of zero or below skips the employee alert.
                if (p.EmployeeFK > 0)
                {
                    await NotifyAfterPost(p.EmployeeEmployeeFK, _CrudAction, _Url, _IsPosted);
                }
            }

            if (SmsAddress != "")
            {
                await Utils.SendSMS(SmsAddress, "[System Alert] EmployeeAttachment posted @ " + ClientName + ".", "", "alert", "", "");
            }
        }

        public static async Task NotifyAfterPost(EmployeeAttachmentType p, Utils.CrudAction _CrudAction, string _Url, bool _IsPosted)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string SmsAddress = "";
            (EmailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, EmailAddress, SmsAddress);

            if (EmailAddress != "")
            {
                string EmailBody = global::A.OTWB.B(3591500);

                EmailBody += global::A.OTWB.B(2951020) + p.EntryID.ToString() + "#" + "<br />";
                // At most one actor line is added: Create reports CreatedBy, while Edit and Delete
                // report UpdatedBy. Any other action adds none.
                if (_CrudAction == Utils.CrudAction.Create) EmailBody += global::A.OTWB.B(2951041) + p.CreatedBy.ToString() + "#" + "<br />";
                if (_CrudAction == Utils.CrudAction.Edit) EmailBody += global::A.OTWB.B(2951066) + p.UpdatedBy.ToString() + "#" + "<br />";
                if (_CrudAction == Utils.CrudAction.Delete) EmailBody += global::A.OTWB.B(2951089) + p.UpdatedBy.ToString() + "#" + "<br />";

                // Free text is HTML-encoded because the body is built as HTML with <br /> line
                // breaks. Each field line ends in "#<br />".
                EmailBody += global::A.OTWB.B(3591662) + HttpUtility.HtmlEncode(p.EmployeeAttachmentTypeName) + "#" + "<br />";
                EmailBody += global::A.OTWB.B(2955534) + p.IsRequired.ToString() + "#" + "<br />";
                string SentEmailAddress = EmailAddress;

                string CompanyEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // ClientName must be non-null here, since ToUpper is called on it.
                await Utils.SendMail(SentEmailAddress, CompanyEmailAddress, "", "", EmailBody, global::A.OTWB.B(1490557) + ClientName.ToUpper() + " UPDATE] - EmployeeAttachmentType", true, "", new string[] { });
            }

            if (SmsAddress != "")
            {
                await Utils.SendSMS(SmsAddress, "[System Alert] EmployeeAttachmentType posted @ " + ClientName + ".", "", "alert", "", "");
            }
        }

        public static async Task NotifyAfterPost(EmployeeBankAccount p, Utils.CrudAction _CrudAction, string _Url, bool _IsPosted)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string SmsAddress = "";
            (EmailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, EmailAddress, SmsAddress);

            if (EmailAddress != "")
            {
                string EmailBody = global::A.OTWB.B(3591873);

                EmailBody += global::A.OTWB.B(2951020) + p.EntryID.ToString() + "#" + "<br />";
                if (_CrudAction == Utils.CrudAction.Create) EmailBody += global::A.OTWB.B(2951041) + p.CreatedBy.ToString() + "#" + "<br />";
                if (_CrudAction == Utils.CrudAction.Edit) EmailBody += global::A.OTWB.B(2951066) + p.UpdatedBy.ToString() + "#" + "<br />";
                if (_CrudAction == Utils.CrudAction.Delete) EmailBody += global::A.OTWB.B(2951089) + p.UpdatedBy.ToString() + "#" + "<br />";

                // The linked employee must be loaded, because nothing guards p.EmployeeEmployeeFK.
                // A null middle name is dropped along with its space, giving for example "12) Ann
                // Lee".
                EmailBody += global::A.OTWB.B(2967043) + p.EmployeeFK.ToString() + ") " + HttpUtility.HtmlEncode(p.EmployeeEmployeeFK.FirstName) + " " + (p.EmployeeEmployeeFK.MiddleName != null ? HttpUtility.HtmlEncode(p.EmployeeEmployeeFK.MiddleName) + " " : "") + HttpUtility.HtmlEncode(p.EmployeeEmployeeFK.LastName) + "#" + "<br />";
                EmailBody += global::A.OTWB.B(3094053) + p.BankNameFK.ToString() + "#" + "<br />";
                // Optional fields are added only when non-null, so an absent value leaves no line.
                // The account number is always listed.
                if (p.AccountName != null) EmailBody += global::A.OTWB.B(3079952) + HttpUtility.HtmlEncode(p.AccountName) + "#" + "<br />";
                EmailBody += global::A.OTWB.B(3015983) + HttpUtility.HtmlEncode(p.AccountNumber) + "#" + "<br />";
                if (p.IBAN != null) EmailBody += global::A.OTWB.B(3522806) + HttpUtility.HtmlEncode(p.IBAN) + "#" + "<br />";
                // When CurrencyFK is set, CurrencyCurrencyFK must also be loaded to supply the
                // name.
                if (p.CurrencyFK != null) EmailBody += global::A.OTWB.B(2961605) + p.CurrencyFK.ToString() + ") " + HttpUtility.HtmlEncode(p.CurrencyCurrencyFK.CurrencyName) + "#" + "<br />";
                // Reading .Value is guarded by the null check before it.
                if (p.DateOpened != null) EmailBody += global::A.OTWB.B(3317859) + p.DateOpened.Value.ToString(global::A.OTWB.B(2953735)) + "#" + "<br />";
                if (p.DateClosed != null) EmailBody += global::A.OTWB.B(3317886) + p.DateClosed.Value.ToString(global::A.OTWB.B(2953735)) + "#" + "<br />";
                if (p.BVN != null) EmailBody += global::A.OTWB.B(3522943) + HttpUtility.HtmlEncode(p.BVN) + "#" + "<br />";
                if (p.AccountID != null) EmailBody += global::A.OTWB.B(3079156) + HttpUtility.HtmlEncode(p.AccountID) + "#" + "<br />";
                if (p.Notes != null) EmailBody += global::A.OTWB.B(2953118) + HttpUtility.HtmlEncode(p.Notes) + "#" + "<br />";
                if (p.SysRef != null) EmailBody += global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(p.SysRef) + "#" + "<br />";
                string SentEmailAddress = EmailAddress;

                string CompanyEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(SentEmailAddress, CompanyEmailAddress, "", "", EmailBody, global::A.OTWB.B(1490557) + ClientName.ToUpper() + " UPDATE] - EmployeeBankAccount", true, "", new string[] { });

            }

            if (SmsAddress != "")
            {
                await Utils.SendSMS(SmsAddress, "[System Alert] EmployeeBankAccount posted @ " + ClientName + ".", "", "alert", "", "");
            }
        }

        #if REPEAT // built in BusinessLogic.EmployeeCv-EmployeeGuarantor.cs
        public static async Task NotifyAfterPost(EmployeeCv p, Utils.CrudAction _CrudAction, string _Url, bool _IsPosted)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string SmsAddress = "";
            // The lookup key here is the literal "EmployeeCv", not p._TableName. This overload
            // sends only the SMS alert.
            (EmailAddress, SmsAddress) = await Utils.GetEmailSmsAddress("EmployeeCv", p.EntryID, EmailAddress, SmsAddress);

            if (SmsAddress != "")
            {
                await Utils.SendSMS(SmsAddress, "[System Alert] EmployeeCv posted @ " + ClientName + ".", "", "alert", "", "");
            }
        }
        #endif
    }

}
