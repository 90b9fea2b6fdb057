/*
 * Sends notifications about changes to four record types: email report schedules, fuel voucher
 * allocations, general ledger chart accounts and general ledger transactions. Each method follows
 * the same path. It gets the client name, looks up the email and SMS recipients for the record's
 * table and EntryID, and builds an HTML body with one "Field: value<br>" line per field. It then
 * sends that body by email and a fixed text by SMS. The email and SMS steps run one after the
 * other and do not depend on each other. Each step is skipped when the lookup returns an empty
 * string for its channel.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

using System.Web.UI;

using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.BusinessLogic;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// The CrudAction decides whether the body shows who created the record or who last updated
        /// it. Once the recipients are known, no database or file state is read or written here.
        /// </summary>
        public static async Task AutomateSendingOfAutomatedEmail_EmailReportSchedule(EmailReportSchedule _EmailReportSchedule, CrudAction _CrudAction)
        {

            // The client name is read once and used in both the email subject and the SMS text.
            var _ClientName = GetClientName();

            // Both recipient strings start empty and are passed into the lookup, which returns the
            // pair as a tuple that overwrites them.
            string _EmailRecipients = "";
            string _SmsRecipients = "";
            (_EmailRecipients, _SmsRecipients) = await GetEmailSmsAddress(_EmailReportSchedule._TableName, _EmailReportSchedule.EntryID, _EmailRecipients, _SmsRecipients);

            // Email

            if (_EmailRecipients != "")
            {

                // Message & Subject

                string _Message = "";

                // This fixed header opens every message body. The field lines are appended after
                // it in the order written below.
                _Message += @"""<div> <p class=MsoNormal> <u> <strong> Contents of Email </strong> </u> </p> <p> <strong> Base </strong> </p> </div> <br>";

                _Message += @" EntryID: " + _EmailReportSchedule.EntryID.ToString() + "<br>";

                // Create shows CreatedBy, while Edit and Delete both show UpdatedBy. Any other
                // action adds neither line.
                if (_CrudAction == CrudAction.Create) _Message += @" CreatedBy: " + _EmailReportSchedule.CreatedBy.ToString() + "<br>";
                if (_CrudAction == CrudAction.Edit) _Message += @" UpdatedBy: " + _EmailReportSchedule.UpdatedBy.ToString() + "<br>";
                if (_CrudAction == CrudAction.Delete) _Message += @" UpdatedBy: " + _EmailReportSchedule.UpdatedBy.ToString() + "<br>";

                _Message += @" EmailReportFK: " + _EmailReportSchedule.EmailReportFK.ToString() + "<br>";

                // Nullable fields are written only when they have a value, so a missing frequency
                // leaves out the whole line rather than printing an empty label. This month field
                // uses plain ToString, so unlike the other frequency fields it gets no "N0" group
                // separators.
                if (_EmailReportSchedule.FrequencyPerMonthFK != null) _Message += @" FrequencyPerMonthFK: " + _EmailReportSchedule.FrequencyPerMonthFK.ToString() + "<br>";

                // "N0" rounds to a whole number and adds group separators by the current culture.
                // Under en-US, for example, 12345 becomes "12,345".
                if (_EmailReportSchedule.FrequencyPerWeekFK != null) _Message += @" FrequencyPerWeekFK: " + _EmailReportSchedule.FrequencyPerWeekFK.Value.ToString("N0") + "<br>";

                if (_EmailReportSchedule.FrequencyPerDayFK != null) _Message += @" FrequencyPerDayFK: " + _EmailReportSchedule.FrequencyPerDayFK.Value.ToString("N0") + "<br>";

                if (_EmailReportSchedule.FrequencyPerHourFK != null) _Message += @" FrequencyPerHourFK: " + _EmailReportSchedule.FrequencyPerHourFK.Value.ToString("N0") + "<br>";

                if (_EmailReportSchedule.FrequencyPerMinuteFK != null) _Message += @" FrequencyPerMinuteFK: " + _EmailReportSchedule.FrequencyPerMinuteFK.Value.ToString("N0") + "<br>";

                // The date is formatted with the shared DisplayDateFormat2 pattern, not the
                // literal "dd MMM yyyy" used by the other methods.
                _Message += @" StartDate: " + _EmailReportSchedule.StartDate.ToString(Constants.DisplayDateFormat2) + "<br>";
                _Message += @" IsSuspended: " + _EmailReportSchedule.IsSuspended.ToString() + "<br>";
                _Message += @" IsTesting: " + _EmailReportSchedule.IsTesting.ToString() + "<br>";

                // Free-text fields are HTML-encoded before being added to the HTML body, so
                // characters such as "<" or "&" show as text instead of being read as markup.
                if (_EmailReportSchedule.TestEmails != null) _Message += @" TestEmails: " + HttpUtility.HtmlEncode(_EmailReportSchedule.TestEmails) + "<br>";

                if (_EmailReportSchedule.SysRef != null) _Message += @" SysRef: " + HttpUtility.HtmlEncode(_EmailReportSchedule.SysRef) + "<br>";

                _Message += @" OnlyOnceAtStartDate: " + _EmailReportSchedule.OnlyOnceAtStartDate.ToString() + "<br>";


                // Email Stuff

                string _FromAddress = _EmailRecipients;

                // The current user's email is fetched and passed to SendMail together with the
                // looked-up recipients string.
                string _UserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject puts the client name in upper case, while the SMS below keeps its
                // original case. Because the calls are awaited in sequence, an exception thrown
                // here leaves the method before any SMS is sent.
                await Utils.SendMail(_FromAddress, _UserEmail, "", "", _Message, @"Automated E-Mail From: " + _ClientName.ToUpper() + " - Email Rule Setup", true, "", System.Array.Empty<string>());

                _FromAddress = null;
                _UserEmail = null;

                _Message = null;

            }

            // SMS

            if (_SmsRecipients != "")
            {

                // The SMS carries only a fixed notice naming the client and the area. None of the
                // record's fields are included.
                await Utils.SendSMS(_SmsRecipients, @"Automated SMS From: " + _ClientName + " - Email Rule Setup", "", "YOUR_SMS_API_KEY", "", "");
            }



        }

        /// <summary>
        /// The body reports fuel voucher allocation fields in the same way. _XmlRecords and
        /// _ChkIncludeAccounting are accepted but are not read in this body.
        /// </summary>
        public static async Task AutomateSendingOfAutomatedEmail_FuelVoucherAllocation(FuelVoucherAllocation _FuelVoucherAllocation, CrudAction _CrudAction, string _XmlRecords, bool _ChkIncludeAccounting)
        {

            var _ClientName = GetClientName();

            string _EmailRecipients = "";
            string _SmsRecipients = "";
            (_EmailRecipients, _SmsRecipients) = await GetEmailSmsAddress(_FuelVoucherAllocation._TableName, _FuelVoucherAllocation.EntryID, _EmailRecipients, _SmsRecipients);

            // Email

            if (_EmailRecipients != "")
            {

                // Message & Subject

                string _Message = "";

                _Message += @"""<div> <p class=MsoNormal> <u> <strong> Contents of Email </strong> </u> </p> <p> <strong> Base </strong> </p> </div> <br>";

                _Message += @" EntryID: " + _FuelVoucherAllocation.EntryID.ToString() + "<br>";

                if (_CrudAction == CrudAction.Create) _Message += @" CreatedBy: " + _FuelVoucherAllocation.CreatedBy.ToString() + "<br>";
                if (_CrudAction == CrudAction.Edit) _Message += @" UpdatedBy: " + _FuelVoucherAllocation.UpdatedBy.ToString() + "<br>";
                if (_CrudAction == CrudAction.Delete) _Message += @" UpdatedBy: " + _FuelVoucherAllocation.UpdatedBy.ToString() + "<br>";

                _Message += @" EmployeeVehicleFK: " + _FuelVoucherAllocation.EmployeeVehicleFK.ToString() + "<br>";

                if (_FuelVoucherAllocation.FuelTypeFK != null) _Message += @" FuelTypeFK: " + _FuelVoucherAllocation.FuelTypeFK.Value.ToString("N0") + "<br>";

                // Dates are written with the "dd MMM yyyy" pattern. Month names follow the current
                // culture, so under en-US a date reads like "05 Mar 2021".
                _Message += @" StartDate: " + _FuelVoucherAllocation.StartDate.ToString("dd MMM yyyy") + "<br>";

                if (_FuelVoucherAllocation.ExpiryDate != null) _Message += @" ExpiryDate: " + _FuelVoucherAllocation.ExpiryDate.Value.ToString("dd MMM yyyy") + "<br>";

                // AmountAllocated is always written, with "N0" rounding it to a whole number with
                // separators.
                _Message += @" AmountAllocated: " + _FuelVoucherAllocation.AmountAllocated.ToString("N0") + "<br>";

                if (_FuelVoucherAllocation.Mileage != null) _Message += @" Mileage: " + _FuelVoucherAllocation.Mileage.Value.ToString("N0") + "<br>";

                if (_FuelVoucherAllocation.PostingChartFK != null) _Message += @" PostingChartFK: " + _FuelVoucherAllocation.PostingChartFK.Value.ToString("N0") + "<br>";

                if (_FuelVoucherAllocation.SysRef != null) _Message += @" SysRef: " + HttpUtility.HtmlEncode(_FuelVoucherAllocation.SysRef) + "<br>";


                // Email Stuff

                string _FromAddress = _EmailRecipients;

                string _UserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject suffix "Fuel Voucher Allocations" matches the SMS text below.
                await Utils.SendMail(_FromAddress, _UserEmail, "", "", _Message, @"Automated E-Mail From: " + _ClientName.ToUpper() + " - Fuel Voucher Allocations", true, "", System.Array.Empty<string>());

                _FromAddress = null;
                _UserEmail = null;

                _Message = null;

            }

            // SMS

            if (_SmsRecipients != "")
            {

                await Utils.SendSMS(_SmsRecipients, @"Automated SMS From: " + _ClientName + " - Fuel Voucher Allocations", "", "YOUR_SMS_API_KEY", "", "");
            }



        }

        /// <summary>
        /// The body reports a general ledger chart account. Its notifications are titled "Financial
        /// Postings".
        /// </summary>
        public static async Task AutomateSendingOfAutomatedEmail_GLChart(GLChart _GLChart, CrudAction _CrudAction, string _XmlRecords, bool _ChkIncludeAccounting)
        {

            var _ClientName = GetClientName();

            string _EmailRecipients = "";
            string _SmsRecipients = "";
            (_EmailRecipients, _SmsRecipients) = await GetEmailSmsAddress(_GLChart._TableName, _GLChart.EntryID, _EmailRecipients, _SmsRecipients);

            // Email

            if (_EmailRecipients != "")
            {

                // Message & Subject

                string _Message = "";

                _Message += @"""<div> <p class=MsoNormal> <u> <strong> Contents of Email </strong> </u> </p> <p> <strong> Base </strong> </p> </div> <br>";

                _Message += @" EntryID: " + _GLChart.EntryID.ToString() + "<br>";

                if (_CrudAction == CrudAction.Create) _Message += @" CreatedBy: " + _GLChart.CreatedBy.ToString() + "<br>";
                if (_CrudAction == CrudAction.Edit) _Message += @" UpdatedBy: " + _GLChart.UpdatedBy.ToString() + "<br>";
                if (_CrudAction == CrudAction.Delete) _Message += @" UpdatedBy: " + _GLChart.UpdatedBy.ToString() + "<br>";

                // ParentFK appears only when the account has a parent.
                if (_GLChart.ParentFK != null) _Message += @" ParentFK: " + _GLChart.ParentFK.Value.ToString("N0") + "<br>";

                // AccountCode and AccountName are written without a null check. HtmlEncode of a
                // null string returns null, and concatenation turns it into an empty value after
                // the label.
                _Message += @" AccountCode: " + HttpUtility.HtmlEncode(_GLChart.AccountCode) + "<br>";
                _Message += @" AccountName: " + HttpUtility.HtmlEncode(_GLChart.AccountName) + "<br>";

                // ClosedDate appears only when the account has a closing date.
                if (_GLChart.ClosedDate != null) _Message += @" ClosedDate: " + _GLChart.ClosedDate.Value.ToString("dd MMM yyyy") + "<br>";

                if (_GLChart.DetailsTable != null) _Message += @" DetailsTable: " + HttpUtility.HtmlEncode(_GLChart.DetailsTable) + "<br>";

                _Message += @" IsPostingAllowed: " + _GLChart.IsPostingAllowed.ToString() + "<br>";

                if (_GLChart.SysRef != null) _Message += @" SysRef: " + HttpUtility.HtmlEncode(_GLChart.SysRef) + "<br>";

                // The four classification flags are always written as the bool ToString results
                // "True" or "False".
                _Message += @" IsExpense: " + _GLChart.IsExpense.ToString() + "<br>";
                _Message += @" IsRevenue: " + _GLChart.IsRevenue.ToString() + "<br>";
                _Message += @" IsAsset: " + _GLChart.IsAsset.ToString() + "<br>";
                _Message += @" IsLiability: " + _GLChart.IsLiability.ToString() + "<br>";


                // Email Stuff

                string _FromAddress = _EmailRecipients;

                string _UserEmail = await CommonBusinessLogic.GetUserEmail();

                // The chart notifications use the "Financial Postings" title, not a name derived
                // from the class.
                await Utils.SendMail(_FromAddress, _UserEmail, "", "", _Message, @"Automated E-Mail From: " + _ClientName.ToUpper() + " - Financial Postings", true, "", System.Array.Empty<string>());

                _FromAddress = null;
                _UserEmail = null;

                _Message = null;

            }

            // SMS

            if (_SmsRecipients != "")
            {

                await Utils.SendSMS(_SmsRecipients, @"Automated SMS From: " + _ClientName + " - Financial Postings", "", "YOUR_SMS_API_KEY", "", "");
            }



        }

        /// <summary>
        /// The body reports a general ledger transaction. Before it builds the message, it fills
        /// display properties on the passed record, but only when there are email recipients.
        /// </summary>
        public static async Task AutomateSendingOfAutomatedEmail_GLTrans(GLTrans _GLTrans, CrudAction _CrudAction, string _XmlRecords, bool _ChkIncludeAccounting)
        {

            var _ClientName = GetClientName();

            string _EmailRecipients = "";
            string _SmsRecipients = "";
            (_EmailRecipients, _SmsRecipients) = await GetEmailSmsAddress(_GLTrans._TableName, _GLTrans.EntryID, _EmailRecipients, _SmsRecipients);

            // Email

            if (_EmailRecipients != "")
            {

                // Both ClientName and CompanyName receive the same client name. They are not read
                // again anywhere in this method.
                _GLTrans.ClientName = _ClientName;
                _GLTrans.CompanyName = _ClientName;

                // DisplayAction is set only for Create. For Edit and Delete the record keeps
                // whatever value it already had.
                if (_CrudAction == CrudAction.Create)
                {
                    _GLTrans.DisplayAction = "Added";
                }

                // ActionTaken is likewise set only for Create.
                if (_CrudAction == CrudAction.Create)
                {
                    _GLTrans.ActionTaken = "Created";
                }

                // Message & Subject

                string _Message = "";

                _Message += @"""<div> <p class=MsoNormal> <u> <strong> Contents of Email </strong> </u> </p> <p> <strong> Base </strong> </p> </div> <br>";

                _Message += @" EntryID: " + _GLTrans.EntryID.ToString() + "<br>";

                if (_CrudAction == CrudAction.Create) _Message += @" CreatedBy: " + _GLTrans.CreatedBy.ToString() + "<br>";
                if (_CrudAction == CrudAction.Edit) _Message += @" UpdatedBy: " + _GLTrans.UpdatedBy.ToString() + "<br>";
                if (_CrudAction == CrudAction.Delete) _Message += @" UpdatedBy: " + _GLTrans.UpdatedBy.ToString() + "<br>";

                // ChartTypeFK and PeriodFK are written on every message. ChartFK below appears
                // only when it has a value.
                _Message += @" ChartTypeFK: " + _GLTrans.ChartTypeFK.ToString() + "<br>";

                if (_GLTrans.ChartFK != null) _Message += @" ChartFK: " + _GLTrans.ChartFK.Value.ToString("N0") + "<br>";

                _Message += @" PeriodFK: " + _GLTrans.PeriodFK.ToString() + "<br>";

                _Message += @" TransDocNo: " + HttpUtility.HtmlEncode(_GLTrans.TransDocNo) + "<br>";

                // The null-conditional call gives null when there is no TransDate, and
                // concatenation then leaves "TransDate: <br>". The line is therefore still
                // written, unlike the nullable fields that are guarded by an if.
                _Message += @" TransDate: " + _GLTrans.TransDate?.ToString("dd MMM yyyy") + "<br>";

                _Message += @" Narration: " + HttpUtility.HtmlEncode(_GLTrans.Narration) + "<br>";
                // "N2" keeps two decimals with group separators, so 1234.5 becomes "1,234.50"
                // under en-US. A missing Debit or Credit leaves the value empty but keeps the
                // label.
                _Message += @" Debit: " + _GLTrans.Debit?.ToString("N2") + "<br>";
                _Message += @" Credit: " + _GLTrans.Credit?.ToString("N2") + "<br>";

                // Quantity follows the same rule: two decimals when present, an empty value after
                // the label when absent.
                _Message += @" Quantity: " + _GLTrans.Quantity?.ToString("N2") + "<br>";

                // PartTransType and TaxType are text fields, so they are HTML-encoded and written
                // only when not null.
                if (_GLTrans.PartTransType != null) _Message += @" PartTransType: " + HttpUtility.HtmlEncode(_GLTrans.PartTransType) + "<br>";

                // CaseFK is written on every message using its plain ToString, with no number
                // formatting.
                _Message += @" CaseFK: " + _GLTrans.CaseFK.ToString() + "<br>";

                if (_GLTrans.SysRef != null) _Message += @" SysRef: " + HttpUtility.HtmlEncode(_GLTrans.SysRef) + "<br>";

                if (_GLTrans.ModuleFK != null) _Message += @" ModuleFK: " + _GLTrans.ModuleFK.Value.ToString("N0") + "<br>";

                if (_GLTrans.TaxType != null) _Message += @" TaxType: " + HttpUtility.HtmlEncode(_GLTrans.TaxType) + "<br>";


                // Email Stuff

                string _FromAddress = _EmailRecipients;

                string _UserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject and the SMS text both end in "General Ledger Transactions". As in
                // the other methods, the SMS waits until the email call has finished.
                await Utils.SendMail(_FromAddress, _UserEmail, "", "", _Message, @"Automated E-Mail From: " + _ClientName.ToUpper() + " - General Ledger Transactions", true, "", System.Array.Empty<string>());

                _FromAddress = null;
                _UserEmail = null;

                _Message = null;

            }

            // SMS

            if (_SmsRecipients != "")
            {

                await Utils.SendSMS(_SmsRecipients, @"Automated SMS From: " + _ClientName + " - General Ledger Transactions", "", "YOUR_SMS_API_KEY", "", "");
            }



        }





    }

}
