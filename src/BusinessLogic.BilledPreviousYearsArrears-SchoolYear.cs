/*
 * Sends change notifications for four kinds of record: billed previous-years arrears, billed meter
 * items, employee query responses and school years. Each async method takes the record and a
 * Utils.CrudAction, asks Utils.GetEmailSmsAddress for the email and mobile targets keyed by the
 * record's _TableName and EntryID, and builds a text body by appending OTWB.B pieces around the
 * record's field values. The body goes out through Utils.SendMail with a subject built from the
 * upper-cased client name, then a short SMS goes out through Utils.SendSMS. No state is shared
 * between the methods or between calls, so they can be called in any order.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a BilledPreviousYearsArrears change. The email is built and sent only
        /// when an email address comes back, and the SMS only when a mobile number comes back.
        /// </summary>
        public async Task WriteBLB(BilledPreviousYearsArrears _BilledPreviousYearsArrears, Utils.CrudAction _CrudAction)
        {
            try
            {
                // The client name is read once and reused in both the email subject and the SMS
                // text.
                string _DistrictName = Utils.GetClientName();
                //Send email                   
                string email = "";
                // Both targets start empty and are passed into the lookup. An empty string
                // afterwards means that channel is skipped.
                string mobile = "";
                //Send email and SMS
                (email, mobile) = await Utils.GetEmailSmsAddress(_BilledPreviousYearsArrears._TableName, _BilledPreviousYearsArrears.EntryID, email, mobile);
                // Email and SMS are decided separately. With email "" and a mobile number set,
                // only the SMS is sent.
                if (email != "")
                {
                    // Each field line below is one value placed between an opening OTWB.B piece
                    // and the closing piece OTWB.B(1490130). The same closing piece is used after
                    // every value, so the lines stay uniform.
                    string _EmailBody = OTWB.B(3081012);
                    _EmailBody += OTWB.B(2951020) + _BilledPreviousYearsArrears.EntryID.ToString() + OTWB.B(1490130);
                    // Exactly one of these three branches matches a given action. Create reports
                    // CreatedBy, while Edit and Delete both report UpdatedBy, each under its own
                    // label.
                    if (_CrudAction == Utils.CrudAction.Create)
                        _EmailBody += OTWB.B(2951041) + _BilledPreviousYearsArrears.CreatedBy.ToString() + OTWB.B(1490130);
                    if (_CrudAction == Utils.CrudAction.Edit)
                        _EmailBody += OTWB.B(2951066) + _BilledPreviousYearsArrears.UpdatedBy.ToString() + OTWB.B(1490130);
                    if (_CrudAction == Utils.CrudAction.Delete)
                        _EmailBody += OTWB.B(2951089) + _BilledPreviousYearsArrears.UpdatedBy.ToString() + OTWB.B(1490130);

                    //Fields
                    if (_BilledPreviousYearsArrears.CustomerCustomerFK.CorporateFK != null)
                        _EmailBody += OTWB.B(2951530) + _BilledPreviousYearsArrears.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + OTWB.B(1490130);
                    // This branch and the corporate one above use the same label OTWB.B(2951530).
                    // If both CorporateFK and NoncorporateFK are set, two name lines appear.
                    if (_BilledPreviousYearsArrears.CustomerCustomerFK.NoncorporateFK != null)
                        _EmailBody += OTWB.B(2951530) + _BilledPreviousYearsArrears.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + OTWB.B(1490130);
                    // These four lines are written without a null check. If a value is null,
                    // string concatenation adds empty text instead of throwing.
                    _EmailBody += OTWB.B(2964217) + _BilledPreviousYearsArrears.BillItemFK + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3063023) + _BilledPreviousYearsArrears.pYear + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3081184) + _BilledPreviousYearsArrears.pMonth.ToString() + OTWB.B(1490130);
                    // OTWB.B(1485974) is passed as the numeric format string. The same format is
                    // reused for the optional key values further down.
                    _EmailBody += OTWB.B(2953101) + _BilledPreviousYearsArrears.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    // The currency line joins the key and the related CurrencyName, separated by
                    // OTWB.B(9524). It is written only when CurrencyFK is set.
                    if (_BilledPreviousYearsArrears.CurrencyFK != null)
                        _EmailBody += OTWB.B(2961605) + _BilledPreviousYearsArrears.CurrencyFK.ToString() + OTWB.B(9524) + _BilledPreviousYearsArrears.CurrencyCurrencyFK.CurrencyName + OTWB.B(1490130);
                    // The null check must come first, because reading .Value on an empty Nullable
                    // throws InvalidOperationException.
                    if (_BilledPreviousYearsArrears.BilledPropertyFK != null)
                        _EmailBody += OTWB.B(3081203) + _BilledPreviousYearsArrears.BilledPropertyFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    if (_BilledPreviousYearsArrears.BilledMeterFK != null)
                        _EmailBody += OTWB.B(3081238) + _BilledPreviousYearsArrears.BilledMeterFK + OTWB.B(1490130);
                    if (_BilledPreviousYearsArrears.BilledVehicleFK != null)
                        _EmailBody += OTWB.B(3081267) + _BilledPreviousYearsArrears.BilledVehicleFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    if (_BilledPreviousYearsArrears.BilledCustomerFK != null)
                        _EmailBody += OTWB.B(3081300) + _BilledPreviousYearsArrears.BilledCustomerFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    // WebGUID and SysRef are concatenated directly, so they need only the null
                    // check and no format string.
                    if (_BilledPreviousYearsArrears.WebGUID != null)
                        _EmailBody += OTWB.B(3081335) + _BilledPreviousYearsArrears.WebGUID + OTWB.B(1490130);
                    if (_BilledPreviousYearsArrears.IcePaymentFK != null)
                        _EmailBody += OTWB.B(2969975) + _BilledPreviousYearsArrears.IcePaymentFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    if (_BilledPreviousYearsArrears.SysRef != null)
                        _EmailBody += OTWB.B(2951187) + _BilledPreviousYearsArrears.SysRef + OTWB.B(1490130);
                    if (_BilledPreviousYearsArrears.BillHeaderFK != null)
                        _EmailBody += OTWB.B(3081356) + _BilledPreviousYearsArrears.BillHeaderFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    //EmailBody

                    string _Email = email;
                    // The result of CommonBusinessLogic.GetUserEmail is passed as the second
                    // argument of SendMail.
                    string _Password = await CommonBusinessLogic.GetUserEmail();

                    // The subject is OTWB.B(1490557), then the upper-cased client name, then a
                    // suffix specific to this record type. The other arguments are fixed values.
                    await Utils.SendMail(_Email, _Password, "", "", _EmailBody, OTWB.B(1490557) + _DistrictName.ToUpper() + OTWB.B(3081383), true, "");
                    // The locals are cleared once the mail has gone out. Nothing later in the
                    // method reads them.
                    _Email = null;
                    _Password = null;
                    _EmailBody = null;
                }
                if (mobile != "")
                {
                    // The SMS carries no record fields, only the client name between two OTWB.B
                    // pieces.
                    await Utils.SendSMS(mobile, OTWB.B(3081438) + _DistrictName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
                }
            }

            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so any failure reaches the
                // caller. If SendMail fails, the SMS step is never reached.
                throw;
            }

        }
        /// <summary>
        /// Notifies about a BilledMeterItem change. It follows the same lookup, build and send
        /// sequence as WriteBLB, with a much longer field list.
        /// </summary>
        public async Task MWBLB(BilledMeterItem _BilledMeterItem, Utils.CrudAction _CrudAction, string _Extra, bool _Flag)
        {
            try
            {
                string _DistrictName = Utils.GetClientName();
                //Send email                   
                string email = "";
                string mobile = "";
                //Send email and SMS
                (email, mobile) = await Utils.GetEmailSmsAddress(_BilledMeterItem._TableName, _BilledMeterItem.EntryID, email, mobile);
                if (email != "")
                {
                    // The body opens with a piece specific to meter items, then the EntryID and
                    // the action lines shared with the other methods.
                    string _EmailBody = OTWB.B(3081911);
                    //Tags
                    _EmailBody += OTWB.B(2951020) + _BilledMeterItem.EntryID.ToString() + OTWB.B(1490130);
                    if (_CrudAction == Utils.CrudAction.Create)
                        _EmailBody += OTWB.B(2951041) + _BilledMeterItem.CreatedBy.ToString() + OTWB.B(1490130);
                    if (_CrudAction == Utils.CrudAction.Edit)
                        _EmailBody += OTWB.B(2951066) + _BilledMeterItem.UpdatedBy.ToString() + OTWB.B(1490130);
                    if (_CrudAction == Utils.CrudAction.Delete)
                        _EmailBody += OTWB.B(2951089) + _BilledMeterItem.UpdatedBy.ToString() + OTWB.B(1490130);
                    //Fields
                    if (_BilledMeterItem.ParentFK != null)
                        _EmailBody += OTWB.B(2959059) + _BilledMeterItem.ParentFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    // The meter class, bill group and bill item lines are always written, even
                    // when their values are empty.
                    _EmailBody += OTWB.B(3082059) + _BilledMeterItem.BilledMeterClassFK + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082100) + _BilledMeterItem.BillGroupFK + OTWB.B(1490130);
                    _EmailBody += OTWB.B(2964217) + _BilledMeterItem.BillItemFK + OTWB.B(1490130);
                    // OTWB.B(2953735) is the date format string. It is shared by DateStarted,
                    // DateStopped and the dates in the other methods.
                    _EmailBody += OTWB.B(2953706) + _BilledMeterItem.DateStarted.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                    if (_BilledMeterItem.DateStopped != null)
                        _EmailBody += OTWB.B(2953738) + _BilledMeterItem.DateStopped.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                    // The optional amounts and rates are each written only when present, and all
                    // use the numeric format OTWB.B(1485974).
                    if (_BilledMeterItem.FixedAmount != null)
                        _EmailBody += OTWB.B(2959030) + _BilledMeterItem.FixedAmount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    if (_BilledMeterItem.MinAmount != null)
                        _EmailBody += OTWB.B(3082125) + _BilledMeterItem.MinAmount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    if (_BilledMeterItem.MaxAmount != null)
                        _EmailBody += OTWB.B(3082150) + _BilledMeterItem.MaxAmount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    if (_BilledMeterItem.CurrencyFK != null)
                        _EmailBody += OTWB.B(2961605) + _BilledMeterItem.CurrencyFK.ToString() + OTWB.B(9524) + _BilledMeterItem.CurrencyCurrencyFK.CurrencyName + OTWB.B(1490130);
                    // MeterRate is written with plain ToString(), unlike the neighbouring values,
                    // which use the OTWB.B(1485974) format.
                    if (_BilledMeterItem.MeterRate != null)
                        _EmailBody += OTWB.B(3082175) + _BilledMeterItem.MeterRate.ToString() + OTWB.B(1490130);
                    if (_BilledMeterItem.ValuationRate != null)
                        _EmailBody += OTWB.B(3082200) + _BilledMeterItem.ValuationRate.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    if (_BilledMeterItem.ParentPercent != null)
                        _EmailBody += OTWB.B(3082233) + _BilledMeterItem.ParentPercent.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    if (_BilledMeterItem.PricePerUnit != null)
                        _EmailBody += OTWB.B(3082266) + _BilledMeterItem.PricePerUnit.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    if (_BilledMeterItem.UnitsOfMeasureFK != null)
                        _EmailBody += OTWB.B(3065312) + _BilledMeterItem.UnitsOfMeasureFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    // The schedule flags are written without condition, one line each, in this
                    // fixed order: deduction, once at start, once at end, monthly, yearly, months
                    // 01 to 12, and by schedule.
                    _EmailBody += OTWB.B(3082299) + _BilledMeterItem.IsDeduction.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082324) + _BilledMeterItem.IsOnceAtStart.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082357) + _BilledMeterItem.IsOnceAtEnd.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082386) + _BilledMeterItem.IsMonthly.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082407) + _BilledMeterItem.IsYearly.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082426) + _BilledMeterItem.IsMonth01.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082447) + _BilledMeterItem.IsMonth02.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082468) + _BilledMeterItem.IsMonth03.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082489) + _BilledMeterItem.IsMonth04.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082510) + _BilledMeterItem.IsMonth05.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082531) + _BilledMeterItem.IsMonth06.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082552) + _BilledMeterItem.IsMonth07.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082573) + _BilledMeterItem.IsMonth08.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082594) + _BilledMeterItem.IsMonth09.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082615) + _BilledMeterItem.IsMonth10.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082636) + _BilledMeterItem.IsMonth11.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082657) + _BilledMeterItem.IsMonth12.ToString() + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3082678) + _BilledMeterItem.IsBySchedule.ToString() + OTWB.B(1490130);
                    // The violation counts and the posting chart key are optional. Each uses the
                    // same numeric format as the amounts.
                    if (_BilledMeterItem.MinViolationCount != null)
                        _EmailBody += OTWB.B(3082707) + _BilledMeterItem.MinViolationCount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    if (_BilledMeterItem.MaxViolationCount != null)
                        _EmailBody += OTWB.B(3082750) + _BilledMeterItem.MaxViolationCount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    if (_BilledMeterItem.PostingChartFK != null)
                        _EmailBody += OTWB.B(2964917) + _BilledMeterItem.PostingChartFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                    // Notes has no null check, so a null note still produces its label line with
                    // empty text.
                    _EmailBody += OTWB.B(2953118) + _BilledMeterItem.Notes + OTWB.B(1490130);
                    if (_BilledMeterItem.SysRef != null)
                        _EmailBody += OTWB.B(2951187) + _BilledMeterItem.SysRef + OTWB.B(1490130);
                    //EmailBody

                    string _Email = email;
                    string _Password = await CommonBusinessLogic.GetUserEmail();
                    // Only the subject suffix OTWB.B(3082793) differs from the other methods' send
                    // calls.
                    await Utils.SendMail(_Email, _Password, "", "", _EmailBody, OTWB.B(1490557) + _DistrictName.ToUpper() + OTWB.B(3082793), true, "");
                    _Email = null;
                    _Password = null;
                    _EmailBody = null;
                }

                if (mobile != "")
                {
                    // The SMS text differs only in its opening piece, OTWB.B(3082826).
                    await Utils.SendSMS(mobile, OTWB.B(3082826) + _DistrictName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
                }
            }

            catch (Exception)
            {
                // Failures are rethrown unchanged, as in the other methods.
                throw;
            }

        }
        /// <summary>
        /// Notifies about an EmployeeQueryResponse change. It also adds the queried employee's own
        /// address to the email recipients before sending.
        /// </summary>
        public async Task MCLB(EmployeeQueryResponse _EmployeeQueryResponse, Utils.CrudAction _CrudAction, string _Extra, bool _Flag)
        {
            try
            {
                string _DistrictName = Utils.GetClientName();
                //Send email                   
                string email = "";
                string mobile = "";
                //Send email and SMS
                (email, mobile) = await Utils.GetEmailSmsAddress(_EmployeeQueryResponse._TableName, _EmployeeQueryResponse.EntryID, email, mobile);
                if (email != "")
                {
                    // The body starts with a piece specific to query responses, followed by the
                    // shared EntryID and action lines.
                    string _EmailBody = OTWB.B(3084369);
                    //Tags
                    _EmailBody += OTWB.B(2951020) + _EmployeeQueryResponse.EntryID.ToString() + OTWB.B(1490130);
                    if (_CrudAction == Utils.CrudAction.Create)
                        _EmailBody += OTWB.B(2951041) + _EmployeeQueryResponse.CreatedBy.ToString() + OTWB.B(1490130);
                    if (_CrudAction == Utils.CrudAction.Edit)
                        _EmailBody += OTWB.B(2951066) + _EmployeeQueryResponse.UpdatedBy.ToString() + OTWB.B(1490130);
                    if (_CrudAction == Utils.CrudAction.Delete)
                        _EmailBody += OTWB.B(2951089) + _EmployeeQueryResponse.UpdatedBy.ToString() + OTWB.B(1490130);
                    //Fields
                    _EmailBody += OTWB.B(3084529) + _EmployeeQueryResponse.EmployeeQueriesFK + OTWB.B(1490130);
                    // The parent query record supplies the queried employee, the employee who
                    // raised the query, the subject and the query date.
                    EmployeeQueries _EmployeeQueries = _EmployeeQueryResponse.EmployeeQueriesEmployeeQueriesFK;
                    // Employee names are turned into display text by
                    // CommonBusinessLogic.CustomerFullName.
                    _EmailBody += OTWB.B(3084566) + CommonBusinessLogic.CustomerFullName(_EmployeeQueries.EmployeeEmployeeQueriedFK) + OTWB.B(1490130);
                    // The address comes from the queried employee's noncorporate record.
                    String _EmployeeQueriedEmailToUpdate = _EmployeeQueries.EmployeeEmployeeQueriedFK.NoncorporateNoncorporateFK.EmailAddress;
                    if (!email.ToLower().Contains(_EmployeeQueriedEmailToUpdate.ToLower()))//only add the queried employee if not already a recipient
                        email += OTWB.B(3791) + _EmployeeQueriedEmailToUpdate;
                    // The queried-by line uses the same name helper as the queried-employee line.
                    _EmailBody += OTWB.B(3010617) + CommonBusinessLogic.CustomerFullName(_EmployeeQueries.EmployeeQueriedByFK) + OTWB.B(1490130);
                    _EmailBody += OTWB.B(3084603) + _EmployeeQueries.QueySubject + OTWB.B(1490130);
                    // QueriedOn uses plain ToString(), while ResponseDate below uses the
                    // OTWB.B(2953735) format.
                    _EmailBody += OTWB.B(3084603) + _EmployeeQueries.QueriedOn.ToString() + OTWB.B(1490130);
                    // The response text, the response date and the three sets of notes are each
                    // written only when present.
                    if (_EmployeeQueryResponse.EmployeeResponse != null)
                        _EmailBody += OTWB.B(3084634) + _EmployeeQueryResponse.EmployeeResponse + OTWB.B(1490130);
                    if (_EmployeeQueryResponse.ResponseDate != null)
                        _EmailBody += OTWB.B(3084673) + _EmployeeQueryResponse.ResponseDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                    if (_EmployeeQueryResponse.HODNotes != null)
                        _EmailBody += OTWB.B(3084704) + _EmployeeQueryResponse.HODNotes + OTWB.B(1490130);
                    if (_EmployeeQueryResponse.HRNotes != null)
                        _EmailBody += OTWB.B(3084727) + _EmployeeQueryResponse.HRNotes + OTWB.B(1490130);
                    if (_EmployeeQueryResponse.MDNotes != null)
                        _EmailBody += OTWB.B(3084748) + _EmployeeQueryResponse.MDNotes + OTWB.B(1490130);
                    if (_EmployeeQueryResponse.SysRef != null)
                        _EmailBody += OTWB.B(2951187) + _EmployeeQueryResponse.SysRef + OTWB.B(1490130);
                    //EmailBody

                    string _Email = email;
                    string _Password = await CommonBusinessLogic.GetUserEmail();
                    // The recipient list sent here can include the queried employee added above.
                    await Utils.SendMail(_Email, _Password, "", "", _EmailBody, OTWB.B(1490557) + _DistrictName.ToUpper() + OTWB.B(3084769), true, "");
                    _Email = null;
                    _Password = null;
                    _EmailBody = null;
                    // The query reference and the added address are cleared along with the other
                    // locals after the send.
                    _EmployeeQueries = null;
                    _EmployeeQueriedEmailToUpdate = null;
                }

                // The SMS goes only to the mobile number from the lookup. The queried employee is
                // not added to it.
                if (mobile != "")
                {
                    await Utils.SendSMS(mobile, OTWB.B(3084814) + _DistrictName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
                }
            }

            catch (Exception)
            {
                // Exceptions reach the caller with their original stack trace.
                throw;
            }

        }
        /// <summary>
        /// Notifies about a SchoolYear change, writing the school year's dates as a chain of lines.
        /// </summary>
        public async Task SCLB(SchoolYear _SchoolYear, Utils.CrudAction _CrudAction, string _Extra, bool _Flag)
        {
            try
            {

                // The client name feeds both the subject and the SMS text.
                string _DistrictName = Utils.GetClientName();
                string email = "";
                string mobile = "";
                //Send email and SMS
                (email, mobile) = await Utils.GetEmailSmsAddress(_SchoolYear._TableName, _SchoolYear.EntryID, email, mobile);
                // Unlike the other methods, the body is built and mailed outside any check on
                // email. This part therefore runs on every call.
                string _EmailBody = OTWB.新疆维吾尔自治区_5128 + _SchoolYear.EntryID.ToString() + OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Create)
                    _EmailBody += OTWB.B(2951041) + _SchoolYear.CreatedBy.ToString() + OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Edit)
                    _EmailBody += OTWB.B(2951066) + _SchoolYear.UpdatedBy.ToString() + OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Delete)
                    _EmailBody += OTWB.B(2951089) + _SchoolYear.UpdatedBy.ToString() + OTWB.B(1490130);

                // Each line ends with the next date formatted by OTWB.yyyy, and the following line
                // starts with that same date in the full OTWB.B(2953735) format. For example,
                // SupportYearFrom appears here as a year and again in full on the next line.
                _EmailBody += OTWB.NEWSCHOOLYEARNAME + _SchoolYear.SchoolYearName + OTWB.新疆农业大学_9123 + _SchoolYear.SupportYearFrom.ToString(OTWB.yyyy) + OTWB.B(1490130);
                // The chain runs SupportYearFrom, SupportYearTo, SchoolOpenDate, SchoolCloseDate,
                // AdmissionDate1, AdmissionDate2 and AdmissionDate3. Reordering these lines breaks
                // the pairing between each year and its full date.
                _EmailBody += OTWB.ANDRUNNINGON + _SchoolYear.SupportYearFrom.ToString(OTWB.B(2953735)) + OTWB.新疆农业大学_9280 + _SchoolYear.SupportYearTo.ToString(OTWB.yyyy) + OTWB.B(1490130);
                _EmailBody += OTWB.SCHOOLYEARUPON + _SchoolYear.SupportYearTo.ToString(OTWB.B(2953735)) + OTWB.新疆农业大学_9266 + _SchoolYear.SchoolOpenDate.ToString(OTWB.yyyy) + OTWB.B(1490130);
                _EmailBody += OTWB.SCHOOLWILLOPENON + _SchoolYear.SchoolOpenDate.ToString(OTWB.B(2953735)) + OTWB.新疆农业大学_9436 + _SchoolYear.SchoolCloseDate.ToString(OTWB.yyyy) + OTWB.B(1490130);
                _EmailBody += OTWB.SCHOOLCLOSEDATE + _SchoolYear.SchoolCloseDate.ToString(OTWB.B(2953735)) + OTWB.新疆农业大学_9375 + _SchoolYear.AdmissionDate1.ToString(OTWB.yyyy) + OTWB.B(1490130);
                _EmailBody += OTWB.FIRSTTERMCLOSING + _SchoolYear.AdmissionDate1.ToString(OTWB.B(2953735)) + OTWB.新疆农业大学_9530 + _SchoolYear.AdmissionDate2.ToString(OTWB.yyyy) + OTWB.B(1490130);
                _EmailBody += OTWB.SECONDTERMCLOSING + _SchoolYear.AdmissionDate2.ToString(OTWB.B(2953735)) + OTWB.新疆农业大学_9473 + _SchoolYear.AdmissionDate3.ToString(OTWB.yyyy) + OTWB.B(1490130);
                // AdmissionDate3 closes the chain, so it appears only in its full form.
                _EmailBody += OTWB.THIRDTERMCLOSING + _SchoolYear.AdmissionDate3.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                // The currency line is written only when CurrencyFK is set, in the same key and
                // name form as in the other methods.
                if (_SchoolYear.CurrencyFK != null)
                    _EmailBody += OTWB.B(2961605) + _SchoolYear.CurrencyFK.ToString() + OTWB.B(9524) + _SchoolYear.CurrencyCurrencyFK.CurrencyName + OTWB.B(1490130);
                if (_SchoolYear.SysRef != null)
                    _EmailBody += OTWB.B(2951187) + _SchoolYear.SysRef + OTWB.B(1490130);
                //EmailBody

                string _Email = email;
                string _Password = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix is the OTWB.新疆农业大学_9570 member rather than an OTWB.B value.
                await Utils.SendMail(_Email, _Password, "", "", _EmailBody, OTWB.B(1490557) + _DistrictName.ToUpper() + OTWB.新疆农业大学_9570, true, "");
                _Email = null;
                _Password = null;
                _EmailBody = null;

                // The SMS is still sent only when a mobile number was found.
                if (mobile != "")
                {
                    // The SMS text is the client name between two named OTWB members.
                    await Utils.SendSMS(mobile, OTWB.YOURENTRYINTOTHEDB + _DistrictName + OTWB.新疆农业大学_5651, "", OTWB.B(9421), "", "");
                }
            }

            catch (Exception)
            {
                // Exceptions reach the caller unchanged. A failed mail send means no SMS is
                // attempted.
                throw;
            }



        }

    }

}
