/*
 * Sends email and SMS notifications about create, edit and delete actions on vehicle parking rate
 * and waste water records, as part of the shared BusinessLogic class. Each WriteLog overload first
 * asks Utils.GetEmailSmsAddress for recipients, keyed by the record's table name and entry ID.
 * When email recipients come back, it builds a message body by joining text pieces from
 * StringTable with the record's field values, then sends it together with the current user's email
 * address. Separately, when SMS recipients come back, it sends a short text naming the client. The
 * DeleteLog overloads take the same arguments but send nothing.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Web;
using A;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Vehicle Parking Rate

        /// <summary>
        /// Email and SMS are decided independently: either one, both or neither may be sent,
        /// depending only on which of the two looked-up strings is non-empty.
        /// </summary>
        public async Task WriteLog(VehicleParkingRate cls, Utils.CrudAction OperationType, string Remarks = "", bool Flag = false)
        {
            // The client name goes into both messages, upper-cased in the email subject and
            // unchanged in the SMS text.
            string ClientName = Utils.GetClientName();
            // Both start as empty strings because they are passed into the lookup and the later
            // checks compare against "". The tuple returned by the lookup replaces both values.
            string EmailData = "";
            string SmsData = "";
            //get email sms address
            (EmailData, SmsData) = await Utils.GetEmailSmsAddress(cls._TableName, cls.EntryID, EmailData, SmsData);
            //send email
            if (EmailData != "")
            {
                string AdminEmail = "";
                string STR = "";
                if (OperationType == Utils.CrudAction.Create) { }
                if (OperationType == Utils.CrudAction.Create) { }
                if (OperationType == Utils.CrudAction.Create) { }
                // The body opens with a heading piece. Every field after it is added as a label
                // piece, the value, then the same closing piece StringTable.Get(1490130), so each
                // field forms one label–value–terminator unit.
                STR = StringTable.Get(3495879);
                STR = STR + StringTable.Get(2951020) + cls.EntryID.ToString() + StringTable.Get(1490130);
                // At most one of these three lines applies. Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy under different labels. Any other action adds
                // no user line.
                if (OperationType == Utils.CrudAction.Create) STR = STR + StringTable.Get(2951041) + cls.CreatedBy.ToString() + StringTable.Get(1490130);
                if (OperationType == Utils.CrudAction.Edit) STR = STR + StringTable.Get(2951066) + cls.UpdatedBy.ToString() + StringTable.Get(1490130);
                if (OperationType == Utils.CrudAction.Delete) STR = STR + StringTable.Get(2951089) + cls.UpdatedBy.ToString() + StringTable.Get(1490130);
                // The vehicle class and parking location keys are always added. Most later fields
                // are added only when they have a value.
                STR = STR + StringTable.Get(3007490) + cls.VehicleClassFK.ToString() + StringTable.Get(1490130);
                STR = STR + StringTable.Get(3086775) + cls.ParkingLocationFK.ToString() + StringTable.Get(1490130);
                // Nullable dates here are formatted with one format string from StringTable, and
                // the nullable numbers below with another. When a field is null, its whole
                // label–value unit is left out of the body.
                if (cls.EffectiveDate != null) { STR = STR + StringTable.Get(3027481) + cls.EffectiveDate.Value.ToString(StringTable.Get(2953735)) + StringTable.Get(1490130); }
                if (cls.DaysOfWeekFK != null) { STR = STR + StringTable.Get(2994268) + cls.DaysOfWeekFK.Value.ToString(StringTable.Get(1485974)) + StringTable.Get(1490130); }
                if (cls.SpecificDate != null) { STR = STR + StringTable.Get(3496033) + cls.SpecificDate.Value.ToString(StringTable.Get(2953735)) + StringTable.Get(1490130); }
                if (cls.StartHour != null) { STR = STR + StringTable.Get(3496064) + cls.StartHour.Value.ToString(StringTable.Get(1485974)) + StringTable.Get(1490130); }
                if (cls.EndHour != null) { STR = STR + StringTable.Get(3496089) + cls.EndHour.Value.ToString(StringTable.Get(1485974)) + StringTable.Get(1490130); }
                // For a currency, the body shows the key, then a separator piece, then the name
                // taken from the related CurrencyCurrencyFK object.
                if (cls.CurrencyFK != null) STR = STR + StringTable.Get(2961605) + cls.CurrencyFK.ToString() + StringTable.Get(9524) + cls.CurrencyCurrencyFK.CurrencyName + StringTable.Get(1490130);
                if (cls.ParkingRateHalfHour != null) { STR = STR + StringTable.Get(3496110) + cls.ParkingRateHalfHour.Value.ToString(StringTable.Get(1485974)) + StringTable.Get(1490130); }
                // ParkingRate1Hour and, further down, IsFreeParking are added on every call with
                // default ToString formatting.
                STR = STR + StringTable.Get(3496159) + cls.ParkingRate1Hour.ToString() + StringTable.Get(1490130);
                if (cls.ParkingRate3Hours != null) { STR = STR + StringTable.Get(3496200) + cls.ParkingRate3Hours.Value.ToString(StringTable.Get(1485974)) + StringTable.Get(1490130); }
                if (cls.ParkingRate6Hours != null) { STR = STR + StringTable.Get(3496243) + cls.ParkingRate6Hours.Value.ToString(StringTable.Get(1485974)) + StringTable.Get(1490130); }
                if (cls.ParkingRate12Hours != null) { STR = STR + StringTable.Get(3496286) + cls.ParkingRate12Hours.Value.ToString(StringTable.Get(1485974)) + StringTable.Get(1490130); }
                if (cls.ParkingRate24Hours != null) { STR = STR + StringTable.Get(3496331) + cls.ParkingRate24Hours.Value.ToString(StringTable.Get(1485974)) + StringTable.Get(1490130); }
                if (cls.ParkingRate1Week != null) { STR = STR + StringTable.Get(3496376) + cls.ParkingRate1Week.Value.ToString(StringTable.Get(1485974)) + StringTable.Get(1490130); }
                if (cls.ParkingRate2Weeks != null) { STR = STR + StringTable.Get(3496417) + cls.ParkingRate2Weeks.Value.ToString(StringTable.Get(1485974)) + StringTable.Get(1490130); }
                // Unlike the rates above, the one-month and three-month rates call ToString on the
                // nullable value directly, so they use default formatting rather than the format
                // string from StringTable.
                if (cls.ParkingRate1Month != null) STR = STR + StringTable.Get(3496460) + cls.ParkingRate1Month.ToString() + StringTable.Get(1490130);
                if (cls.ParkingRate3Months != null) STR = STR + StringTable.Get(3496503) + cls.ParkingRate3Months.ToString() + StringTable.Get(1490130);
                if (cls.PostingChartFK != null) { STR = STR + StringTable.Get(2964917) + cls.PostingChartFK.Value.ToString(StringTable.Get(1485974)) + StringTable.Get(1490130); }
                if (cls.SysRef != null) STR = STR + StringTable.Get(2951187) + cls.SysRef + StringTable.Get(1490130);
                STR = STR + StringTable.Get(3496548) + cls.IsFreeParking.ToString() + StringTable.Get(1490130);
                if (cls.FreeParkingMinutes != null) { STR = STR + StringTable.Get(3496579) + cls.FreeParkingMinutes.Value.ToString(StringTable.Get(1485974)) + StringTable.Get(1490130); }
                // The whole recipient string from the lookup is used as the email address
                // argument, unchanged.
                AdminEmail = EmailData;
                string CurrentUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is a common prefix, the upper-cased client name, and a suffix
                // specific to vehicle parking rates.
                await Utils.SendMail(AdminEmail, CurrentUserEmail, "", "", STR, StringTable.Get(1490557) + ClientName.ToUpper() + StringTable.Get(3496624), true, "");
                AdminEmail = null;
                STR = null;
            }
            //send sms
            if (SmsData != "")
            {
                // The SMS carries only a prefix, the client name and a suffix, with none of the
                // record's fields. It is sent only after any email has finished.
                await Utils.SendSMS(SmsData, StringTable.Get(3496663) + ClientName + StringTable.Get(2951288), "", StringTable.Get(9421), "", "");
            }
        }

        #endregion Vehicle Parking Rate

        /// <summary>
        /// Accepts a waste water record and an action, sends nothing and completes without doing
        /// any work.
        /// </summary>
        public async Task DeleteLog(WasteWater cls, Utils.CrudAction OperationType)
        {
            if (OperationType == Utils.CrudAction.Create) { }
            if (OperationType == Utils.CrudAction.Edit) { }
            if (OperationType == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Follows the same lookup, email and SMS steps as the parking rate version, but with waste
        /// water fields and its own subject and SMS text.
        /// </summary>
        public async Task WriteLog(WasteWater cls, Utils.CrudAction OperationType, string Remarks = "", bool Flag = false)
        {
            string ClientName = Utils.GetClientName();
            string EmailData = "";
            string SmsData = "";
            //get email sms address
            (EmailData, SmsData) = await Utils.GetEmailSmsAddress(cls._TableName, cls.EntryID, EmailData, SmsData);
            //send email
            if (EmailData != "")
            {
                string AdminEmail = "";
                string STR = "";
                if (OperationType == Utils.CrudAction.Create) { }
                if (OperationType == Utils.CrudAction.Create) { }
                if (OperationType == Utils.CrudAction.Create) { }
                STR = StringTable.Get(3496756);
                STR = STR + StringTable.Get(2951020) + cls.EntryID.ToString() + StringTable.Get(1490130);
                if (OperationType == Utils.CrudAction.Create) STR = STR + StringTable.Get(2951041) + cls.CreatedBy.ToString() + StringTable.Get(1490130);
                if (OperationType == Utils.CrudAction.Edit) STR = STR + StringTable.Get(2951066) + cls.UpdatedBy.ToString() + StringTable.Get(1490130);
                if (OperationType == Utils.CrudAction.Delete) STR = STR + StringTable.Get(2951089) + cls.UpdatedBy.ToString() + StringTable.Get(1490130);
                // Shows the address location key, a separator, and the text that
                // CommonBusinessLogic.GetAddressLocation produces from the related address
                // location object.
                STR = STR + StringTable.Get(2984329) + cls.AddressLocationFK.ToString() + StringTable.Get(9524) + CommonBusinessLogic.GetAddressLocation(cls.AddressLocationAddressLocationFK) + StringTable.Get(1490130);
                // InspectionDate is formatted without a null check, so this line is added on every
                // call, using the same date format string as the parking rate dates.
                STR = STR + StringTable.Get(3491866) + cls.InspectionDate.ToString(StringTable.Get(2953735)) + StringTable.Get(1490130);
                // Notes and SysRef are added only when not null, so empty text still produces a
                // line but a null value does not.
                if (cls.Notes != null) STR = STR + StringTable.Get(2953118) + cls.Notes + StringTable.Get(1490130);
                if (cls.SysRef != null) STR = STR + StringTable.Get(2951187) + cls.SysRef + StringTable.Get(1490130);
                AdminEmail = EmailData;
                string CurrentUserEmail = await CommonBusinessLogic.GetUserEmail();
                // Uses the shared subject prefix with a suffix specific to waste water.
                await Utils.SendMail(AdminEmail, CurrentUserEmail, "", "", STR, StringTable.Get(1490557) + ClientName.ToUpper() + StringTable.Get(3496892), true, "");
                AdminEmail = null;
                STR = null;
            }
            //send sms
            if (SmsData != "")
            {
                // The SMS prefix differs from the other overloads, while the suffix and fourth
                // argument are shared with them.
                await Utils.SendSMS(SmsData, StringTable.Get(3496915) + ClientName + StringTable.Get(2951288), "", StringTable.Get(9421), "", "");
            }
        }

        /// <summary>
        /// Accepts a waste water criteria record and an action, sends nothing and completes without
        /// doing any work.
        /// </summary>
        public async Task DeleteLog(WasteWaterCriteria cls, Utils.CrudAction OperationType)
        {
            if (OperationType == Utils.CrudAction.Create) { }
            if (OperationType == Utils.CrudAction.Edit) { }
            if (OperationType == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Builds the shortest field list of the overloads: entry ID, the user line for the action,
        /// and the criteria name.
        /// </summary>
        public async Task WriteLog(WasteWaterCriteria cls, Utils.CrudAction OperationType, string Remarks = "", bool Flag = false)
        {
            string ClientName = Utils.GetClientName();
            string EmailData = "";
            string SmsData = "";
            //get email sms address
            (EmailData, SmsData) = await Utils.GetEmailSmsAddress(cls._TableName, cls.EntryID, EmailData, SmsData);
            //send email
            if (EmailData != "")
            {
                string AdminEmail = "";
                string STR = "";
                if (OperationType == Utils.CrudAction.Create) { }
                if (OperationType == Utils.CrudAction.Create) { }
                if (OperationType == Utils.CrudAction.Create) { }
                STR = StringTable.Get(3496990);
                STR = STR + StringTable.Get(2951020) + cls.EntryID.ToString() + StringTable.Get(1490130);
                if (OperationType == Utils.CrudAction.Create) STR = STR + StringTable.Get(2951041) + cls.CreatedBy.ToString() + StringTable.Get(1490130);
                if (OperationType == Utils.CrudAction.Edit) STR = STR + StringTable.Get(2951066) + cls.UpdatedBy.ToString() + StringTable.Get(1490130);
                if (OperationType == Utils.CrudAction.Delete) STR = STR + StringTable.Get(2951089) + cls.UpdatedBy.ToString() + StringTable.Get(1490130);
                // The criteria name is appended with no null check. In C#, joining a null string
                // adds no text, so a null name still leaves its label and terminator in the body.
                STR = STR + StringTable.Get(3497144) + cls.WasteWaterCriteriaName + StringTable.Get(1490130);
                AdminEmail = EmailData;
                string CurrentUserEmail = await CommonBusinessLogic.GetUserEmail();
                // Uses the shared subject prefix with a suffix specific to waste water criteria.
                await Utils.SendMail(AdminEmail, CurrentUserEmail, "", "", STR, StringTable.Get(1490557) + ClientName.ToUpper() + StringTable.Get(3497199), true, "");
                AdminEmail = null;
                STR = null;
            }
            //send sms
            if (SmsData != "")
            {
                await Utils.SendSMS(SmsData, StringTable.Get(3497238) + ClientName + StringTable.Get(2951288), "", StringTable.Get(9421), "", "");
            }
        }

        /// <summary>
        /// Accepts a waste water details record and an action, sends nothing and completes without
        /// doing any work.
        /// </summary>
        public async Task DeleteLog(WasteWaterDetails cls, Utils.CrudAction OperationType)
        {
            if (OperationType == Utils.CrudAction.Create) { }
            if (OperationType == Utils.CrudAction.Edit) { }
            if (OperationType == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Runs the same recipient lookup and the same email-then-SMS order as the other overloads,
        /// with its own subject suffix and SMS prefix.
        /// </summary>
        public async Task WriteLog(WasteWaterDetails cls, Utils.CrudAction OperationType, string Remarks = "", bool Flag = false)
        {
            string ClientName = Utils.GetClientName();
            string EmailData = "";
            string SmsData = "";
            //get email sms address
            (EmailData, SmsData) = await Utils.GetEmailSmsAddress(cls._TableName, cls.EntryID, EmailData, SmsData);
            //send email
            if (EmailData != "")
            {
                string AdminEmail = "";
                string STR = "";
                if (OperationType == Utils.CrudAction.Create) { }
                if (OperationType == Utils.CrudAction.Create) { }
                if (OperationType == Utils.CrudAction.Create) { }
                AdminEmail = EmailData;
                string CurrentUserEmail = await CommonBusinessLogic.GetUserEmail();
                // Uses the shared subject prefix, the upper-cased client name and a suffix
                // specific to waste water details.
                await Utils.SendMail(AdminEmail, CurrentUserEmail, "", "", STR, StringTable.Get(1490557) + ClientName.ToUpper() + StringTable.Get(3497770), true, "");
                AdminEmail = null;
                STR = null;
            }
            //send sms
            if (SmsData != "")
            {
                // As in the other overloads, this step depends only on the SMS lookup result and
                // runs even when no email was sent.
                await Utils.SendSMS(SmsData, StringTable.Get(3494145) + ClientName + StringTable.Get(2951288), "", StringTable.Get(9421), "", "");
            }
        }
    }
}
