/*
 * Covers premium courier charges. TypeCast normalises only SysRef, and the pre-save hook performs
 * no checks. The after-post hook looks up subscribers by the record's _TableName and EntryID,
 * emails a text summary of the charge, and sends an SMS, each only when its recipient string is
 * non-empty.
 */
using Dapper;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        private static void TypeCastCourierChargesPremium(ref CourierChargesPremium mGetRec)
        {
            #region TypCastColumn
            mGetRec.SysRef = MyUtils.NullVal(mGetRec.SysRef, "System.String").ToString();
            #endregion
        }

        public static async Task CourierChargesPremiumEvent(CourierChargesPremium courierchargespremium, Utils.CrudAction action)
        {
            #region Validation
            #endregion validation
        }

        public static async Task CourierChargesPremiumAfterPost(
            CourierChargesPremium courierchargespremium,
            Utils.CrudAction action,
            string message,
            bool CourierMode = false)
        {
            #region Email & SMS Notifications

            string clientname = Utils.GetClientName();
            string ToEmail = "";
            string ToSMS = "";

            (ToEmail, ToSMS) = await Utils.GetEmailSmsAddress(courierchargespremium._TableName, courierchargespremium.EntryID, ToEmail, ToSMS);

            if (ToEmail != "")
            {
                string mailText = "";
                // Lines follow the "Label : value" pattern joined with "\n", with one "By" line
                // chosen by action and none for other actions.
                mailText = "Courier Charges Premium Accepted.\n\n" + "Entry ID : " + courierchargespremium.EntryID + "\n";
                if (action == Utils.CrudAction.Create) mailText += "Created By : " + courierchargespremium.CreatedBy + "\n";
                if (action == Utils.CrudAction.Edit) mailText += "Updated By : " + courierchargespremium.UpdatedBy + "\n";
                if (action == Utils.CrudAction.Delete) mailText += "Deleted By : " + courierchargespremium.UpdatedBy + "\n";
                // The From, To and premium feature keys are printed as raw values with no name
                // lookup, unlike Currency below, which adds its name.
                mailText += "From CourierChargesFrom ID (Mulitple FKs) : " + courierchargespremium.FromFK + "\n";
                mailText += "To CourierChargesTo ID (Mulitple FKs) : " + courierchargespremium.ToFK + "\n";
                mailText += "Premium Feature FK : " + courierchargespremium.PremiumFeatureFK + "\n";
                // PremiumCharge is concatenated without a format string, so its decimal places and
                // separators are whatever its default ToString produces.
                mailText += "Premium Charge : " + courierchargespremium.PremiumCharge + "\n";
                // DateStopped appears only when set, shown day-first to the minute.
                if (courierchargespremium.DateStopped != null) mailText += "Date Stopped : " + ((DateTime)courierchargespremium.DateStopped).ToString("dd-MM-yyyy HH:mm") + "\n";
                // CurrencyCurrencyFK must be loaded whenever CurrencyFK has a value, because its
                // CurrencyName is read here.
                if (courierchargespremium.CurrencyFK.HasValue) mailText += "Currency : " + courierchargespremium.CurrencyFK + " : " + courierchargespremium.CurrencyCurrencyFK.CurrencyName + "\n";
                if (courierchargespremium.Notes != null) mailText += "Notes : " + courierchargespremium.Notes + "\n";
                // SysRef prints only when non-null after the TypeCast pass, so whether this line
                // appears depends on what MyUtils.NullVal returned.
                if (courierchargespremium.SysRef != null) mailText += "SysRef : " + courierchargespremium.SysRef + "\n";

                string email = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(ToEmail, email, "",
                        "", mailText, clientname.ToUpper() + " :: Courier Charges Premium", true);
            }

            // The SMS text is fixed and does not reflect the action or any charge detail.
            if (ToSMS != "")
                await Utils.SendSMS(ToSMS, "A courier charge premium has been created for " + clientname + " by ", "", "9421");
            #endregion
        }
    }
}
