/*
 * Handles premium features. TypeCast normalises only SysRef, and the pre-save hook performs no
 * checks. The after-post hook looks up subscribers for the record's _TableName and EntryID, emails
 * the feature's name and excess threshold, and sends an SMS, each only when its recipient string
 * is non-empty.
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
        private static void TypeCastPremiumFeature(ref PremiumFeature mGetRec)
        {
            #region TypCastColumn
            mGetRec.SysRef = MyUtils.NullVal(mGetRec.SysRef, "System.String").ToString();
            #endregion
        }

        public static async Task PremiumFeatureEvent(PremiumFeature premiumFeature, Utils.CrudAction action)
        {
            #region Validation
   
            #endregion validation
        }

        public static async Task PremiumFeatureAfterPost(
            PremiumFeature premiumFeature,
            Utils.CrudAction action,
            string message,
            bool CourierMode = false)
        {
            #region Email & SMS Notifications

            string clientname = Utils.GetClientName();
            string ToEmail = "";
            string ToSMS = "";

            (ToEmail, ToSMS) = await Utils.GetEmailSmsAddress(premiumFeature._TableName, premiumFeature.EntryID, ToEmail, ToSMS);

            if (ToEmail != "")
            {
                string mailText = "";
                // Opens with the entry ID, then adds exactly one "By" line for Create, Edit or
                // Delete, reusing UpdatedBy for deletions.
                mailText = "Premium Feature Accepted.\n\n" + "Entry ID : " + premiumFeature.EntryID + "\n";
                if (action == Utils.CrudAction.Create) mailText += "Created By : " + premiumFeature.CreatedBy + "\n";
                if (action == Utils.CrudAction.Edit) mailText += "Updated By : " + premiumFeature.UpdatedBy + "\n";
                if (action == Utils.CrudAction.Delete) mailText += "Deleted By : " + premiumFeature.UpdatedBy + "\n";
                mailText += "Premium Feature Name : " + premiumFeature.PremiumFeatureName + "\n";
                // ExcessOver is cast to int and formatted with "#,#": 12500 prints as 12,500, but
                // 0 prints as an empty value because # omits a zero; grouping follows the current
                // culture.
                if (premiumFeature.ExcessOver != null) mailText += "Excess Over : " + ((int)premiumFeature.ExcessOver).ToString("#,#") + "\n";

                string email = await CommonBusinessLogic.GetUserEmail();

                // The subject carries the upper-cased client name; the current user's address goes
                // as the second argument.
                await Utils.SendMail(ToEmail, email, "",
                        "", mailText, clientname.ToUpper() + " :: Premium Feature", true);
            }

            // Sent whenever SMS recipients exist, independently of the email branch.
            if (ToSMS != "")
                await Utils.SendSMS(ToSMS, "A Premim Feature has been created for " + clientname + " by ", "", "9421");
            #endregion
        }
    }
}
