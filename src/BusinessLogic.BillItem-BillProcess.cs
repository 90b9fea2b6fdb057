/*
 * Notification hooks for four billing record types. Each After hook asks
 * MyCode.Utils.GetEmailSmsAddress for the recipients configured for the record's table and
 * EntryID. If an email recipient comes back, it builds an HTML table of the record's fields and
 * mails it along with the current user's email. If an SMS recipient comes back, it sends a short
 * text naming the client and the record type. Email and SMS are gated separately, so either, both
 * or neither may go out. The Before hooks have empty bodies and complete at once.
 */
using System;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.Net;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    using System;
    
    public partial class BusinessLogic
    {
        #region Partial Class Methods
        
        /// <summary>
        /// Unlike the other After hooks, this one takes only the record and the CRUD action. The
        /// email step is awaited before the SMS step, so an exception from the address lookup, the
        /// user email lookup or SendMail ends the method before any SMS is sent.
        /// </summary>
        static async Task AfterBillItem(BillItem obj, MyCode.Utils.CrudAction crudType)
        {
            // The client name appears in two places: upper-cased in the mail subject and unchanged
            // in the SMS text.
            string strClient = MyCode.Utils.GetClientName();
            // Both start empty and are passed into the lookup. Only the strings the lookup returns
            // decide whether a mail or an SMS is sent.
            string strEmail = "";
            string strSMS = "";
            (strEmail, strSMS) = await MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, strEmail, strSMS);
            // The whole HTML body is built only when there is an email recipient, so no formatting
            // work is done for records nobody is subscribed to.
            if (strEmail != "")
            {
                string strMessageFull = "";

                // Each row below is a bold label cell followed by a value cell. The table is
                // closed just before sending, so any new row must be appended before that closing
                // tag.
                strMessageFull = "<table cellpadding='5' cellspacing='0' style='font-family: Arial, Helvetica, sans-serif; font-size: 14px; color: #333333; margin-bottom: 15px; width: 100%;'>";
                strMessageFull += "<tr>";
                strMessageFull += "<td style='border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Bill Item ID:</td>";
                // EntryID is written without HtmlEncode, unlike the string fields, which all go
                // through WebUtility.HtmlEncode so their text cannot break the markup.
                strMessageFull += "<td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.EntryID.ToString() + "</td>";
                strMessageFull += "</tr>";
                // At most one of these three audit rows is added, chosen by crudType. Any other
                // CrudAction value adds none. The Delete row reads UpdatedBy, so the deleting user
                // must already be stored in that field when this hook runs.
                if (crudType == MyCode.Utils.CrudAction.Create) strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Created By:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(Convert.ToString(obj.CreatedBy)) + "</td></tr>";
if (crudType == MyCode.Utils.CrudAction.Edit) strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Updated By:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(Convert.ToString(obj.UpdatedBy)) + "</td></tr>";
if (crudType == MyCode.Utils.CrudAction.Delete) strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Deleted By:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(Convert.ToString(obj.UpdatedBy)) + "</td></tr>";

                // start of column mapping
                strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Bill Item Name:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(obj.BillItemName) + "</td></tr>";
if(obj.EarlyPaymentDiscountRate.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Early Payment Discount Rate:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.EarlyPaymentDiscountRate.Value.ToString("#,##0.##") + "</td></tr>";
if(obj.LatePaymentInterestRate.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Late Payment Interest Rate:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.LatePaymentInterestRate.Value.ToString("#,##0.##") + "</td></tr>";
if(obj.EarlyPaymentDaysForDiscount.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Early Payment Days For Discount:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.EarlyPaymentDaysForDiscount.Value.ToString("#,##0.##") + "</td></tr>";
if(obj.LatePaymentDaysForInterest.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Late Payment Days For Interest:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.LatePaymentDaysForInterest.Value.ToString("#,##0.##") + "</td></tr>";
// DueDays uses the same optional numeric rule as the rate fields. It differs only in taking the
// fixed 150px label width instead of text-wrap.
if(obj.DueDays.HasValue) strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Due Days:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.DueDays.Value.ToString("#,##0.##") + "</td></tr>";
// IsRecurring is appended unconditionally with plain ToString, so it appears in every Bill Item
// mail.
strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Is Recurring:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.IsRecurring.ToString() + "</td></tr>";
// Foreign key columns show the raw key and not a looked-up name. Through the grouping format, a
// key of 12345 prints as "12,345".
if(obj.RevenueFK.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Revenue:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.RevenueFK.Value.ToString("#,##0.##") + "</td></tr>";
if(obj.PostingChartFK.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Posting Charts:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.PostingChartFK.Value.ToString("#,##0.##") + "</td></tr>";
if(obj.PostingChartDiscountFK.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Posting Chart Discounts:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.PostingChartDiscountFK.Value.ToString("#,##0.##") + "</td></tr>";
if(obj.PostingChartPenaltyFK.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Posting Chart Penalties:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.PostingChartPenaltyFK.Value.ToString("#,##0.##") + "</td></tr>";
// A null SysRef skips the row, but an empty string still produces a row with an empty value cell.
if(obj.SysRef != null) strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>SysRef:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(obj.SysRef) + "</td></tr>";
if(obj.DepartmentFK.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Departments:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.DepartmentFK.Value.ToString("#,##0.##") + "</td></tr>";
// IsDeduction is another unconditional row, written with plain ToString like IsRecurring.
strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Is Deduction:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.IsDeduction.ToString() + "</td></tr>";
if(obj.BelongsTo.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Belongs To:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.BelongsTo.Value.ToString("#,##0.##") + "</td></tr>";
if(obj.ParentFK.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Parents:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.ParentFK.Value.ToString("#,##0.##") + "</td></tr>";
if(obj.ParentDiscountRate.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Parent Discount Rate:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.ParentDiscountRate.Value.ToString("#,##0.##") + "</td></tr>";
if(obj.MinDiscountAmount.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Min Discount Amount:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.MinDiscountAmount.Value.ToString("#,##0.##") + "</td></tr>";
if(obj.MinDiscountQuantity.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Min Discount Quantity:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.MinDiscountQuantity.Value.ToString("#,##0.##") + "</td></tr>";
if(obj.SysController  != null) strMessageFull +="<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>SysController:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(obj.SysController) + "</td></tr>" ;
// This row combines the key, without grouping, with the name from the FrequencyFrequencyFK
// navigation, for example "1234-" followed by the encoded name. Whenever FrequencyFK has a value,
// that navigation object must be loaded, or reading FrequencyName throws a NullReferenceException.
if (obj.FrequencyFK.HasValue) strMessageFull += "<tr><td style='border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Frequency:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.FrequencyFK.ToString() + "-" + WebUtility.HtmlEncode(obj.FrequencyFrequencyFK.FrequencyName) + "</td></tr>";
if(obj.FixedAmount.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Fixed Amount:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.FixedAmount.Value.ToString("#,##0.##") + "</td></tr>";
if(obj.RateTable.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Rate Table:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.RateTable.Value.ToString("#,##0.##") + "</td></tr>";
// This row follows the same key-plus-name pattern as Frequency. CurrencyCurrencyFK must be
// populated whenever CurrencyFK has a value.
if (obj.CurrencyFK.HasValue) strMessageFull += "<tr><td style='border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Currency:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.CurrencyFK.ToString() + "-" + WebUtility.HtmlEncode(obj.CurrencyCurrencyFK.CurrencyName) + "</td></tr>";
                // end of column mapping

                strMessageFull +="</table>";

                // The current user's email is fetched only after the body is complete and is
                // passed as SendMail's second argument.
                var strUser_Email = await CommonBusinessLogic.GetUserEmail();
                // The subject is the record type plus the upper-cased client name and a trailing "
                // - ". The body is flagged as HTML by the true argument, and an empty array is
                // passed as the last argument.
                await MyCode.Utils.SendMail(strEmail, strUser_Email, "", "", strMessageFull, "Bill Item Notification - " + strClient.ToUpper() + " - ", true, "", new string[] { });
                strEmail = null;strUser_Email = null;strMessageFull = null;
            }
            // The SMS check is independent of the email block, so a text can go out even when no
            // email recipient was found.
            if (strSMS != "")
            {
                // The SMS carries no field values, only the client and record type. The task is
                // created and then awaited immediately, so the hook does not finish until the SMS
                // call completes.
                var tskSMS = MyCode.Utils.SendSMS(strSMS, "Data Changed - " + strClient + " - Bill Item Notification", "", "", "", "");
                await tskSMS;
            }

        }


        /// <summary>
        /// This hook is an empty async method, so awaiting it finishes at once and leaves the
        /// record unchanged.
        /// </summary>
        static async Task BeforeBillMeter(BillMeter obj, MyCode.Utils.CrudAction crudType)
        {
        }


        /// <summary>
        /// strInfo and blnOption are accepted to match the hook signature but are not read here.
        /// Otherwise the flow matches AfterBillItem: address lookup, an optional HTML mail, then an
        /// optional SMS.
        /// </summary>
        static async Task AfterBillMeter(BillMeter obj, MyCode.Utils.CrudAction crudType, string strInfo, bool blnOption)
        {
            // The client name appears upper-cased in the mail subject and unchanged in the SMS
            // text.
            string strClient = MyCode.Utils.GetClientName();
            string strEmail = "";
            string strSMS = "";
            (strEmail, strSMS) = await MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, strEmail, strSMS);
            // The Bill Meter body is built and mailed only when the lookup returned a non-empty
            // email recipient.
            if (strEmail != "")
            {
                string strMessageFull = "";

                strMessageFull = "<table cellpadding='5' cellspacing='0' style='font-family: Arial, Helvetica, sans-serif; font-size: 14px; color: #333333; margin-bottom: 15px; width: 100%;'>";
                strMessageFull += "<tr>";
                strMessageFull += "<td style='border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Bill Meter ID:</td>";
                strMessageFull += "<td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.EntryID.ToString() + "</td>";
                strMessageFull += "</tr>";
                // As for bill items, only one audit row is chosen by crudType, and a delete
                // reports UpdatedBy.
                if (crudType == MyCode.Utils.CrudAction.Create) strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Created By:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(Convert.ToString(obj.CreatedBy)) + "</td></tr>";
if (crudType == MyCode.Utils.CrudAction.Edit) strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Updated By:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(Convert.ToString(obj.UpdatedBy)) + "</td></tr>";
if (crudType == MyCode.Utils.CrudAction.Delete) strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Deleted By:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(Convert.ToString(obj.UpdatedBy)) + "</td></tr>";

                // start of column mapping
                strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Meter Serial:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(obj.MeterSerial) + "</td></tr>";
// Optional text fields are skipped only when null and are HTML-encoded when present.
if(obj.MakeModel  != null) strMessageFull +="<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Make Model:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(obj.MakeModel) + "</td></tr>" ;
// Optional dates print as a two-digit day, the culture's abbreviated month name and a four-digit
// year. The slash in the format is replaced by the current culture's date separator.
if(obj.PurchaseDate.HasValue) strMessageFull += "<tr><td style='border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Purchase Date:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.PurchaseDate.Value.ToString("dd/MMM/yyyy") + "</td></tr>";
if(obj.DeploymentDate.HasValue) strMessageFull += "<tr><td style='border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Deployment Date:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.DeploymentDate.Value.ToString("dd/MMM/yyyy") + "</td></tr>";
// InitialReading is always printed, with plain ToString and no grouping, unlike the formatted
// optional numbers above.
strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Initial Reading:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.InitialReading.ToString() + "</td></tr>";
// IsInActive is always printed through plain ToString.
strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Is In Active:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.IsInActive.ToString() + "</td></tr>";
if(obj.Notes  != null) strMessageFull +="<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Notes:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(obj.Notes) + "</td></tr>" ;
                // end of column mapping

                strMessageFull +="</table>";

                // The user email is looked up only on the email path, after the Bill Meter table
                // has been closed.
                var strUser_Email = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(strEmail, strUser_Email, "", "", strMessageFull, "Bill Meter Notification - " + strClient.ToUpper() + " - ", true, "", new string[] { });
                strEmail = null;strUser_Email = null;strMessageFull = null;
            }
            if (strSMS != "")
            {
                // The SMS for Bill Meter names only the client and the record type, and it is sent
                // whether or not a mail went out.
                var tskSMS = MyCode.Utils.SendSMS(strSMS, "Data Changed - " + strClient + " - Bill Meter Notification", "", "", "", "");
                await tskSMS;
            }

        }


        /// <summary>
        /// This hook is an empty body, like the other Before hooks, so nothing is checked or
        /// changed before a meter reading is saved.
        /// </summary>
        static async Task BeforeBillMeterReadings(BillMeterReadings obj, MyCode.Utils.CrudAction crudType)
        {
        }


        /// <summary>
        /// This hook follows the same recipient lookup, HTML table and SMS sequence as the other
        /// After hooks, with strInfo and blnOption unused.
        /// </summary>
        static async Task AfterBillMeterReadings(BillMeterReadings obj, MyCode.Utils.CrudAction crudType, string strInfo, bool blnOption)
        {
            string strClient = MyCode.Utils.GetClientName();
            string strEmail = "";
            string strSMS = "";
            (strEmail, strSMS) = await MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, strEmail, strSMS);
            if (strEmail != "")
            {
                string strMessageFull = "";

                strMessageFull = "<table cellpadding='5' cellspacing='0' style='font-family: Arial, Helvetica, sans-serif; font-size: 14px; color: #333333; margin-bottom: 15px; width: 100%;'>";
                strMessageFull += "<tr>";
                strMessageFull += "<td style='border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Bill Meter Readings ID:</td>";
                strMessageFull += "<td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.EntryID.ToString() + "</td>";
                strMessageFull += "</tr>";
                // Only one audit row is written, and a delete shows UpdatedBy as with the other
                // record types.
                if (crudType == MyCode.Utils.CrudAction.Create) strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Created By:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(Convert.ToString(obj.CreatedBy)) + "</td></tr>";
if (crudType == MyCode.Utils.CrudAction.Edit) strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Updated By:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(Convert.ToString(obj.UpdatedBy)) + "</td></tr>";
if (crudType == MyCode.Utils.CrudAction.Delete) strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Deleted By:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(Convert.ToString(obj.UpdatedBy)) + "</td></tr>";

                // start of column mapping
                strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Bill Meters:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.BillMeterFK.ToString() + "</td></tr>";
// ReadingDate has no HasValue check and is always formatted with the day, abbreviated month and
// year pattern.
strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Reading Date:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.ReadingDate.ToString("dd/MMM/yyyy") + "</td></tr>";
// MeterReading is always printed with plain ToString, so large readings show no group separators.
strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Meter Reading:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.MeterReading.ToString() + "</td></tr>";
// ReadingBy is printed as a grouped number, the stored key itself, and is skipped when it has no
// value.
if(obj.ReadingBy.HasValue) strMessageFull += "<tr><td style='text-wrap:normal; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Reading By:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.ReadingBy.Value.ToString("#,##0.##") + "</td></tr>";
// SysRef is skipped only when null and is HTML-encoded otherwise.
if(obj.SysRef != null) strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>SysRef:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(obj.SysRef) + "</td></tr>";
                // end of column mapping

                strMessageFull +="</table>";

                var strUser_Email = await CommonBusinessLogic.GetUserEmail();
                // The subject follows the same pattern as the other hooks, with "Bill Meter
                // Readings" as the record type.
                await MyCode.Utils.SendMail(strEmail, strUser_Email, "", "", strMessageFull, "Bill Meter Readings Notification - " + strClient.ToUpper() + " - ", true, "", new string[] { });
                strEmail = null;strUser_Email = null;strMessageFull = null;
            }
            if (strSMS != "")
            {
                // The SMS text differs from the other hooks only in the record type it names.
                var tskSMS = MyCode.Utils.SendSMS(strSMS, "Data Changed - " + strClient + " - Bill Meter Readings Notification", "", "", "", "");
                await tskSMS;
            }

        }


        /// <summary>
        /// This hook has an empty body, so creating, editing or deleting a bill process runs
        /// nothing here beforehand.
        /// </summary>
        static async Task BeforeBillProcess(BillProcess obj, MyCode.Utils.CrudAction crudType)
        {
        }


        /// <summary>
        /// There is no column mapping here. The mailed table holds only the Bill Process ID and the
        /// one audit row chosen by crudType.
        /// </summary>
        static async Task AfterBillProcess(BillProcess obj, MyCode.Utils.CrudAction crudType, string strInfo, bool blnOption)
        {
            string strClient = MyCode.Utils.GetClientName();
            string strEmail = "";
            string strSMS = "";
            (strEmail, strSMS) = await MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, strEmail, strSMS);
            if (strEmail != "")
            {
                string strMessageFull = "";

                strMessageFull = "<table cellpadding='5' cellspacing='0' style='font-family: Arial, Helvetica, sans-serif; font-size: 14px; color: #333333; margin-bottom: 15px; width: 100%;'>";
                strMessageFull += "<tr>";
                strMessageFull += "<td style='border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Bill Process ID:</td>";
                strMessageFull += "<td style='border: solid 1px #CCCCCC; padding: 5px;'>" + obj.EntryID.ToString() + "</td>";
                strMessageFull += "</tr>";
                if (crudType == MyCode.Utils.CrudAction.Create) strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Created By:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(Convert.ToString(obj.CreatedBy)) + "</td></tr>";
if (crudType == MyCode.Utils.CrudAction.Edit) strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Updated By:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(Convert.ToString(obj.UpdatedBy)) + "</td></tr>";
if (crudType == MyCode.Utils.CrudAction.Delete) strMessageFull += "<tr><td style='width:150px; border: solid 1px #CCCCCC; padding: 5px; font-weight: bold;'>Deleted By:</td><td style='border: solid 1px #CCCCCC; padding: 5px;'>" + WebUtility.HtmlEncode(Convert.ToString(obj.UpdatedBy)) + "</td></tr>";

                // The table is closed directly after the audit row, so a Bill Process mail has at
                // most two rows.
                strMessageFull +="</table>";

                var strUser_Email = await CommonBusinessLogic.GetUserEmail();
                // If this await throws, the exception leaves the method and the SMS step below is
                // skipped.
                await MyCode.Utils.SendMail(strEmail, strUser_Email, "", "", strMessageFull, "Bill Process Notification - " + strClient.ToUpper() + " - ", true, "", new string[] { });
                strEmail = null;strUser_Email = null;strMessageFull = null;
            }
            if (strSMS != "")
            {
                // The SMS is still sent when no email recipient exists, because it depends only on
                // the returned SMS string.
                var tskSMS = MyCode.Utils.SendSMS(strSMS, "Data Changed - " + strClient + " - Bill Process Notification", "", "", "", "");
                await tskSMS;
            }

        }

        #endregion
    }
}
