/*
 * Sends a debug-only notification for a BilledPropertyValuation row. It first looks up email and
 * SMS addresses for the row's table and EntryID. If an email address is found, it builds an HTML
 * body listing the valuation's property links, rates, occupied areas, assessed value and valuation
 * date, and mails it. An SMS naming only the client follows if an SMS address is found. Each
 * channel is tested on its own, so either one, both or neither may be sent.
 */
using System;
using System.Threading.Tasks;
using System.Data.Entity.Core.Objects;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region 27-03-25 EMAIL SMS DRAFTS ------------------------




        async Task SendEmailBilledPropertyValuation(BilledPropertyValuation h, Utils.CrudAction ca)
        {
        }


        /// <summary>
        /// ca decides whether a Created-by or an Updated-by line follows EntryID. Delete also
        /// reports UpdatedBy.
        /// </summary>
        async Task SendEmailGenericBilledPropertyValuation(BilledPropertyValuation h, Utils.CrudAction ca, string StatusBoxId, bool Notify = false)
        {
            string ClientName = Utils.GetClientName();

            string emailTo = "", smsTo = "";

            // email address stored in server
            (emailTo, smsTo) = await Utils.GetEmailSmsAddress(h._TableName, h.EntryID, emailTo, smsTo);

            if (emailTo != "")
            {
                string emailBody = "A new BilledPropertyValuation ";
                emailBody = emailBody + "EntryID: " + h.EntryID.ToString() + "<br />";

                // row created by and edited by
                if (ca == Utils.CrudAction.Create) emailBody = emailBody + "Created by userid: " + h.CreatedBy.ToString() + "<br />";

                if (ca == Utils.CrudAction.Edit) emailBody = emailBody + "Edited by userid: " + h.UpdatedBy.ToString() + "<br />";

                if (ca == Utils.CrudAction.Delete) emailBody = emailBody + "Deleted by userid: " + h.UpdatedBy.ToString() + "<br />";

                emailBody = emailBody + "BilledPropertyFK: " + h.BilledPropertyFK.ToString() + "<br />";
                emailBody = emailBody + "PropertyUsageFK: " + h.PropertyUsageFK.ToString() + "<br />";
                // Rates and occupied areas print with plain ToString and keep their decimals; only
                // RevisedAssessedValue is rounded.
                emailBody = emailBody + "RatePerSquareMeterLand: " + h.RatePerSquareMeterLand.ToString() + "<br />";
                emailBody = emailBody + "RatePerSquareMeterBuilding: " + h.RatePerSquareMeterBuilding.ToString() + "<br />";
                emailBody = emailBody + "SquareMeterOccupiedLand: " + h.SquareMeterOccupiedLand.ToString() + "<br />";

                // SquareMeterOccupiedBuilding is nullable and left out when empty, while the land
                // area above always prints.
                if (h.SquareMeterOccupiedBuilding.HasValue) emailBody = emailBody + "SquareMeterOccupiedBuilding : " + h.SquareMeterOccupiedBuilding.ToString() + "<br />";
                // "#,##0" rounds to whole units, e.g. 150000.4 prints as 150,000.
                if (h.RevisedAssessedValue.HasValue) emailBody = emailBody + "RevisedAssessedValue : " + h.RevisedAssessedValue.Value.ToString("#,##0") + "<br />";
                // ValuationDate is non-nullable and always shown, in dd-MMM-yyyy form.
                emailBody = emailBody + "ValuationDate : " + h.ValuationDate.ToString("dd-MMM-yyyy") + "<br />";
                if (h.SysRef != null) emailBody = emailBody + "SysRef: " + h.SysRef + "<br />";


                // The address returned by the lookup becomes SendMail's first argument, and the
                // current user's email follows it.
                string emailFrom = emailTo;
                string emailFromUserId = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailFrom, emailFromUserId, "", "", emailBody, "DEBUG ONLY - EMAIL SENT FROM " + ClientName.ToUpper() + " - BILLED PROPERTY VALUATION", true, "", new string[] { });
                emailFrom = null;
                emailFromUserId = null;
                emailBody = null;
            }

            // The SMS check does not depend on the email branch, and the text carries only the
            // client name.
            if (smsTo != "")
            {
                await Utils.SendSMS(smsTo, "DEBUG ONLY - SMS SENT FROM " + ClientName + ".", "", "0", "", "");

            }
        }



        #endregion


    }
}
