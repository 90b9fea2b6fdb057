/*
 * Sends email and SMS notices when a job-related record (accountant/auditor entry, advert, airfare
 * or allowance) is created, edited or deleted. Each method follows the same path. It asks
 * Utils.GetEmailSmsAddress for an email address and an SMS number tied to the record's table key
 * and EntryID. When an address comes back, it builds a one-line, attribute-style text from the
 * record's fields and passes it to Utils.SendMail. When a number comes back, it sends a short SMS
 * through Utils.SendSMS. The two sends do not depend on each other, and the methods share no
 * state.
 */
namespace ErpWeb.Services.Models
{
    using System; using System.Collections.Generic; using System.Data; using System.Linq; using System.Data.SqlClient; using System.Web; using System.Net; using System.Threading.Tasks; using ErpWeb.Services.MyCode;
    using System.Text; using System.Text.RegularExpressions;

    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds a notice for a JobAccountingTaxFees record. Action decides which audit field goes
        /// into the body: Create adds CreatedBy, Edit and Delete add UpdatedBy, and any other value
        /// adds neither.
        /// </summary>
        public async Task SendFreightNotification(JobAccountingTaxFees _JobExpenses, ErpWeb.Services.MyCode.Utils.CrudAction Action)
        {
            // x holds the result of GetClientName. The email subject uses it in upper case and the
            // SMS text uses it unchanged.
            var x = ErpWeb.Services.MyCode.Utils.GetClientName();
            var EmailAddress = "";
            var SMSNumber = "";
            (EmailAddress, SMSNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_JobExpenses._TableName, _JobExpenses.EntryID, EmailAddress, SMSNumber);

            // The lookup returns a pair that replaces both empty strings. The email branch runs
            // only when the address differs from the empty string, so an empty result skips the
            // email entirely.
            if (EmailAddress != "")
            {
                // The body starts as a tag-like text of the form <Accountant/Auditor Name="value"
                // ...>, and each later step appends one space-prefixed attribute.
                var MessageBody = @"<Accountant" + @"/Auditor";
                MessageBody = MessageBody + @" EntryID=""" + _JobExpenses.EntryID.ToString() + @"""";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    MessageBody = MessageBody + @" CreatedBy=""" + _JobExpenses.CreatedBy.ToString() + @"""";

                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    MessageBody = MessageBody + @" UpdatedBy=""" + _JobExpenses.UpdatedBy.ToString() + @"""";

                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    MessageBody = MessageBody + @" UpdatedBy=""" + _JobExpenses.UpdatedBy.ToString() + @"""";

                MessageBody = MessageBody + @" JobFK=""" + _JobExpenses.JobFK.ToString() + @"""";
                // Free-text values are HTML-encoded so that quotes or angle brackets in the data
                // do not end an attribute early. For example, a double quote inside Accountant is
                // written as &quot;.
                MessageBody = MessageBody + @" Accountant=""" + HttpUtility.HtmlEncode(_JobExpenses.Accountant.ToString()) + @"""";
                MessageBody = MessageBody + @" TeamSize=""" + _JobExpenses.TeamSize.ToString() + @"""";

                // Nullable numbers are added only when they hold a value, so a missing BillingRate
                // leaves out the whole attribute rather than writing an empty one.
                if (_JobExpenses.BillingRate.HasValue)
                    MessageBody = MessageBody + @" BillingRate=""" + _JobExpenses.BillingRate.Value.ToString("#,##0.00") + @"""";

                if (_JobExpenses.BillingFrequencyFK.HasValue)
                    MessageBody = MessageBody + @" BillingFrequencyFK=""" + _JobExpenses.BillingFrequencyFK.Value.ToString("#,##0.00") + @"""";

                // Amount is always written. The "#,##0.00" format groups thousands and fixes two
                // decimals, so 1234.5 becomes "1,234.50" under a culture that uses a comma and a
                // period.
                MessageBody = MessageBody + @" Amount=""" + _JobExpenses.Amount.ToString("#,##0.00") + @"""";

                // When CurrencyFK is set, CurrencyName is read from CurrencyCurrencyFK, so that
                // related object must already be loaded or the dereference throws.
                if (_JobExpenses.CurrencyFK.HasValue)
                    MessageBody = MessageBody + @" CurrencyFK=""" + _JobExpenses.CurrencyFK + @""" CurrencyName=""" + HttpUtility.HtmlEncode(_JobExpenses.CurrencyCurrencyFK.CurrencyName) + @"""";
                // TransDate is written as a three-letter month name, a two-digit day, a four-digit
                // year and a 24-hour time.
                MessageBody = MessageBody + @" TransDate=""" + _JobExpenses.TransDate.ToString("MMM dd yyyy HH:mm:ss") + @"""";
                MessageBody = MessageBody + @" Reference=""" + HttpUtility.HtmlEncode(_JobExpenses.Reference) + @"""";

                // Notes and SysRef are written only when they are non-null, but Reference is
                // always written, even when it is empty.
                if (_JobExpenses.Notes != null)
                    MessageBody = MessageBody + @" Notes=""" + HttpUtility.HtmlEncode(_JobExpenses.Notes) + @"""";

                if (_JobExpenses.SysRef != null)
                    MessageBody = MessageBody + @" SysRef=""" + HttpUtility.HtmlEncode(_JobExpenses.SysRef) + @"""";

                 
                if (_JobExpenses.CostAllocation.HasValue)
                    MessageBody = MessageBody + @" CostAllocation=""" + _JobExpenses.CostAllocation.Value.ToString("#,##0.00") + @"""";

                // ItemCount uses the same two-decimal format as money values, so a count of 3
                // appears as "3.00".
                if (_JobExpenses.ItemCount.HasValue)
                    MessageBody = MessageBody + @" ItemCount=""" + _JobExpenses.ItemCount.Value.ToString("#,##0.00") + @"""";

                var EmailFrom = EmailAddress;
                // The result of CommonBusinessLogic.GetUserEmail is passed as the second argument
                // to SendMail, while the address that was looked up is passed as the first.
                var EmailFromPassword = await CommonBusinessLogic.GetUserEmail();

                // The subject is "MidaRex", then the client name in upper case, then " :
                // Accountant/Auditor Details". For example, a client name of "abc" gives
                // "MidaRexABC : Accountant/Auditor Details".
                await ErpWeb.Services.MyCode.Utils.SendMail(EmailFrom, EmailFromPassword, "", "", MessageBody, @"MidaRex" + x.ToUpper() + @" : Accountant" + @"/Auditor Details", true, "");
                EmailFrom = null; EmailFromPassword = null; MessageBody = null;

            }

            // The SMS is checked separately from the email, so a record with only an SMS number
            // still gets the text message.
            if (SMSNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(SMSNumber, @"Accountant" + @"/Auditor " + x + @" has been updated. Please check your email message for details.", "", "MYERP", "", "");
            }

        }

        /// <summary>
        /// Sends the same kind of notice for a JobAdvert. The lookup, the Action handling and the
        /// send steps match SendFreightNotification; only the tag name and the advert-specific
        /// fields differ.
        /// </summary>
        public async Task SendAdvertNotification(JobAdvert _JobExpenses, ErpWeb.Services.MyCode.Utils.CrudAction Action, string Remarks, bool IsBulk)
        {
            var x = ErpWeb.Services.MyCode.Utils.GetClientName();
            var EmailAddress = "";
            var SMSNumber = "";
            (EmailAddress, SMSNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_JobExpenses._TableName, _JobExpenses.EntryID, EmailAddress, SMSNumber);

            if (EmailAddress != "")
            {
                var MessageBody = @"<Advert";
                MessageBody = MessageBody + @" EntryID=""" + _JobExpenses.EntryID.ToString() + @"""";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    MessageBody = MessageBody + @" CreatedBy=""" + _JobExpenses.CreatedBy.ToString() + @"""";

                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    MessageBody = MessageBody + @" UpdatedBy=""" + _JobExpenses.UpdatedBy.ToString() + @"""";

                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    MessageBody = MessageBody + @" UpdatedBy=""" + _JobExpenses.UpdatedBy.ToString() + @"""";


                MessageBody = MessageBody + @" JobFK=""" + _JobExpenses.JobFK.ToString() + @"""";
                // Foreign-key values such as AdvertMediumFK are written with plain ToString,
                // without encoding or number formatting.
                MessageBody = MessageBody + @" AdvertMediumFK=""" + _JobExpenses.AdvertMediumFK.ToString() + @"""";
                MessageBody = MessageBody + @" AdvertCategoryFK=""" + _JobExpenses.AdvertCategoryFK.ToString() + @"""";
                MessageBody = MessageBody + @" PublisherFK=""" + _JobExpenses.PublisherFK.ToString() + @"""";
                // PublicationStartDate is always written. PublicationEndDate is written only when
                // it has a value, and both use the same date format as TransDate.
                MessageBody = MessageBody + @" PublicationStartDate=""" + _JobExpenses.PublicationStartDate.ToString("MMM dd yyyy HH:mm:ss") + @"""";

                if (_JobExpenses.PublicationEndDate.HasValue)
                    MessageBody = MessageBody + @" PublicationEndDate=""" + _JobExpenses.PublicationEndDate.Value.ToString("MMM dd yyyy HH:mm:ss") + @"""";

                MessageBody = MessageBody + @" Amount=""" + _JobExpenses.Amount.ToString("#,##0.00") + @"""";

                if (_JobExpenses.CurrencyFK.HasValue)
                    MessageBody = MessageBody + @" CurrencyFK=""" + _JobExpenses.CurrencyFK + @""" CurrencyName=""" + HttpUtility.HtmlEncode(_JobExpenses.CurrencyCurrencyFK.CurrencyName) + @"""";

                MessageBody = MessageBody + @" TransDate=""" + _JobExpenses.TransDate.ToString("MMM dd yyyy HH:mm:ss") + @"""";
                MessageBody = MessageBody + @" Reference=""" + HttpUtility.HtmlEncode(_JobExpenses.Reference) + @"""";

                if (_JobExpenses.Notes != null)
                    MessageBody = MessageBody + @" Notes=""" + HttpUtility.HtmlEncode(_JobExpenses.Notes) + @"""";

                if (_JobExpenses.SysRef != null)
                    MessageBody = MessageBody + @" SysRef=""" + HttpUtility.HtmlEncode(_JobExpenses.SysRef) + @"""";

                if (_JobExpenses.CostAllocation.HasValue)
                    MessageBody = MessageBody + @" CostAllocation=""" + _JobExpenses.CostAllocation.Value.ToString("#,##0.00") + @"""";

                if (_JobExpenses.ItemCount.HasValue)
                    MessageBody = MessageBody + @" ItemCount=""" + _JobExpenses.ItemCount.Value.ToString("#,##0.00") + @"""";


                var EmailFrom = EmailAddress;
                var EmailFromPassword = await CommonBusinessLogic.GetUserEmail();

                // The subject follows the same pattern as in SendFreightNotification, ending in "
                // : Advert Details".
                await ErpWeb.Services.MyCode.Utils.SendMail(EmailFrom, EmailFromPassword, "", "", MessageBody, @"MidaRex" + x.ToUpper() + @" : Advert Details", true, "");
                EmailFrom = null; EmailFromPassword = null; MessageBody = null;

            }

            if (SMSNumber != "")
            {
                // The SMS text names the record type and the client name and points the reader to
                // the email for details.
                await ErpWeb.Services.MyCode.Utils.SendSMS(SMSNumber, @"Advert " + x + @" has been updated. Please check your email message for details.", "", "MYERP", "", "");
            }

        }

        /// <summary>
        /// Sends the notice for a JobAirfare. The body carries the traveller, airline and start and
        /// end location keys, and the rest of the flow matches the other methods.
        /// </summary>
        public async Task SendAirfareNotification(JobAirfare _JobExpenses, ErpWeb.Services.MyCode.Utils.CrudAction Action, string Remarks, bool IsBulk)
        {
            var x = ErpWeb.Services.MyCode.Utils.GetClientName();
            var EmailAddress = "";
            var SMSNumber = "";
            (EmailAddress, SMSNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_JobExpenses._TableName, _JobExpenses.EntryID, EmailAddress, SMSNumber);

            if (EmailAddress != "")
            {
                var MessageBody = @"<Airfare";
                MessageBody = MessageBody + @" EntryID=""" + _JobExpenses.EntryID.ToString() + @"""";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    MessageBody = MessageBody + @" CreatedBy=""" + _JobExpenses.CreatedBy.ToString() + @"""";

                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    MessageBody = MessageBody + @" UpdatedBy=""" + _JobExpenses.UpdatedBy.ToString() + @"""";

                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    MessageBody = MessageBody + @" UpdatedBy=""" + _JobExpenses.UpdatedBy.ToString() + @"""";


                MessageBody = MessageBody + @" JobFK=""" + _JobExpenses.JobFK.ToString() + @"""";
                // NoncorporateFK, AirlineFK and the two location keys are written as raw key
                // values; no names are looked up for them.
                MessageBody = MessageBody + @" NoncorporateFK=""" + _JobExpenses.NoncorporateFK.ToString() + @"""";

                MessageBody = MessageBody + @" AirlineFK=""" + _JobExpenses.AirlineFK.ToString() + @"""";
                MessageBody = MessageBody + @" StartLocationFK=""" + _JobExpenses.StartLocationFK.ToString() + @"""";
                MessageBody = MessageBody + @" EndLocationFK=""" + _JobExpenses.EndLocationFK.ToString() + @"""";

                MessageBody = MessageBody + @" Amount=""" + _JobExpenses.Amount.ToString("#,##0.00") + @"""";

                if (_JobExpenses.CurrencyFK.HasValue)
                    MessageBody = MessageBody + @" CurrencyFK=""" + _JobExpenses.CurrencyFK + @""" CurrencyName=""" + HttpUtility.HtmlEncode(_JobExpenses.CurrencyCurrencyFK.CurrencyName) + @"""";

                MessageBody = MessageBody + @" TransDate=""" + _JobExpenses.TransDate.ToString("MMM dd yyyy HH:mm:ss") + @"""";
                MessageBody = MessageBody + @" Reference=""" + HttpUtility.HtmlEncode(_JobExpenses.Reference) + @"""";

                if (_JobExpenses.Notes != null)
                    MessageBody = MessageBody + @" Notes=""" + HttpUtility.HtmlEncode(_JobExpenses.Notes) + @"""";

                if (_JobExpenses.SysRef != null)
                    MessageBody = MessageBody + @" SysRef=""" + HttpUtility.HtmlEncode(_JobExpenses.SysRef) + @"""";

                if (_JobExpenses.CostAllocation.HasValue)
                    MessageBody = MessageBody + @" CostAllocation=""" + _JobExpenses.CostAllocation.Value.ToString("#,##0.00") + @"""";

                if (_JobExpenses.ItemCount.HasValue)
                    MessageBody = MessageBody + @" ItemCount=""" + _JobExpenses.ItemCount.Value.ToString("#,##0.00") + @"""";



                var EmailFrom = EmailAddress;
                var EmailFromPassword = await CommonBusinessLogic.GetUserEmail();

                // The subject ends in " : Airfare Details". The rest of the subject and the send
                // arguments are the same as in the other methods.
                await ErpWeb.Services.MyCode.Utils.SendMail(EmailFrom, EmailFromPassword, "", "", MessageBody, @"MidaRex" + x.ToUpper() + @" : Airfare Details", true, "");
                EmailFrom = null; EmailFromPassword = null; MessageBody = null;

            }

            if (SMSNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(SMSNumber, @"Airfare " + x + @" has been updated. Please check your email message for details.", "", "MYERP", "", "");
            }

        }

        /// <summary>
        /// Sends the notice for a JobAllowance. Unlike the other methods, it passes the literal
        /// "Allowance" as the lookup key instead of the record's _TableName, so address lookup
        /// depends on that fixed key.
        /// </summary>
        public async Task SendAllowanceNotification(JobAllowance _JobExpenses, ErpWeb.Services.MyCode.Utils.CrudAction Action, string Remarks, bool IsBulk)
        {
            var x = ErpWeb.Services.MyCode.Utils.GetClientName();
            var EmailAddress = "";
            var SMSNumber = "";
            (EmailAddress, SMSNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress("Allowance", _JobExpenses.EntryID, EmailAddress, SMSNumber);

            if (EmailAddress != "")
            {
                var MessageBody = @"<Allowance";
                MessageBody = MessageBody + @" EntryID=""" + _JobExpenses.EntryID.ToString() + @"""";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    MessageBody = MessageBody + @" CreatedBy=""" + _JobExpenses.CreatedBy.ToString() + @"""";

                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    MessageBody = MessageBody + @" UpdatedBy=""" + _JobExpenses.UpdatedBy.ToString() + @"""";

                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    MessageBody = MessageBody + @" UpdatedBy=""" + _JobExpenses.UpdatedBy.ToString() + @"""";


                MessageBody = MessageBody + @" JobFK=""" + _JobExpenses.JobFK.ToString() + @"""";
                // AllowanceDescription is always written and HTML-encoded, like Reference.
                MessageBody = MessageBody + @" AllowanceDescription=""" + HttpUtility.HtmlEncode(_JobExpenses.AllowanceDescription) + @"""";

                MessageBody = MessageBody + @" Amount=""" + _JobExpenses.Amount.ToString("#,##0.00") + @"""";

                if (_JobExpenses.CurrencyFK.HasValue)
                    MessageBody = MessageBody + @" CurrencyFK=""" + _JobExpenses.CurrencyFK + @""" CurrencyName=""" + HttpUtility.HtmlEncode(_JobExpenses.CurrencyCurrencyFK.CurrencyName) + @"""";

                MessageBody = MessageBody + @" TransDate=""" + _JobExpenses.TransDate.ToString("MMM dd yyyy HH:mm:ss") + @"""";
                MessageBody = MessageBody + @" Reference=""" + HttpUtility.HtmlEncode(_JobExpenses.Reference) + @"""";

                if (_JobExpenses.Notes != null)
                    MessageBody = MessageBody + @" Notes=""" + HttpUtility.HtmlEncode(_JobExpenses.Notes) + @"""";

                if (_JobExpenses.SysRef != null)
                    MessageBody = MessageBody + @" SysRef=""" + HttpUtility.HtmlEncode(_JobExpenses.SysRef) + @"""";

                if (_JobExpenses.CostAllocation.HasValue)
                    MessageBody = MessageBody + @" CostAllocation=""" + _JobExpenses.CostAllocation.Value.ToString("#,##0.00") + @"""";

                // CostAllocation and ItemCount are optional here too, and each appears in the body
                // only when it has a value.
                if (_JobExpenses.ItemCount.HasValue)
                    MessageBody = MessageBody + @" ItemCount=""" + _JobExpenses.ItemCount.Value.ToString("#,##0.00") + @"""";

                var EmailFrom = EmailAddress;
                var EmailFromPassword = await CommonBusinessLogic.GetUserEmail();

                // The subject ends in " : Allowance Details". SendMail receives the looked-up
                // address first and the GetUserEmail result second, as in the other methods.
                await ErpWeb.Services.MyCode.Utils.SendMail(EmailFrom, EmailFromPassword, "", "", MessageBody, @"MidaRex" + x.ToUpper() + @" : Allowance Details", true, "");
                EmailFrom = null; EmailFromPassword = null; MessageBody = null;

            }

            if (SMSNumber != "")
            {
                // The SMS is sent whenever a number was found, whether or not an email was sent.
                await ErpWeb.Services.MyCode.Utils.SendSMS(SMSNumber, @"Allowance " + x + @" has been updated. Please check your email message for details.", "", "MYERP", "", "");
            }

        }
    }
}
