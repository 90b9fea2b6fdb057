/*
 * Sends a debug-only notification for a BilledPropertyItemSchedule row. It looks up email and SMS
 * addresses for the row's table and EntryID, builds an HTML body of <br />-separated fields, and
 * sends each message only if its address is non-empty. The schedule body is short: the two parent
 * FKs, the billing year and month, and an optional amount, posting chart, notes and reference.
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




        async Task SendEmailBilledPropertyItemSchedule(BilledPropertyItemSchedule h, Utils.CrudAction ca)
        {
        }


        /// <summary>
        /// ca decides whether a Created-by or an Updated-by line follows EntryID. Delete also
        /// reports UpdatedBy, and any other action adds neither.
        /// </summary>
        async Task SendEmailGenericBilledPropertyItemSchedule(BilledPropertyItemSchedule h, Utils.CrudAction ca, string StatusBoxId, bool Notify = false)
        {
            string ClientName = Utils.GetClientName();

            string emailTo = "", smsTo = "";

            // email address stored in server
            (emailTo, smsTo) = await Utils.GetEmailSmsAddress(h._TableName, h.EntryID, emailTo, smsTo);

            if (emailTo != "")
            {
                string emailBody = "A new BilledPropertyItemSchedule ";
                emailBody = emailBody + "EntryID: " + h.EntryID.ToString() + "<br />";

                // row created by and edited by
                if (ca == Utils.CrudAction.Create) emailBody = emailBody + "Created by userid: " + h.CreatedBy.ToString() + "<br />";

                if (ca == Utils.CrudAction.Edit) emailBody = emailBody + "Edited by userid: " + h.UpdatedBy.ToString() + "<br />";

                if (ca == Utils.CrudAction.Delete) emailBody = emailBody + "Deleted by userid: " + h.UpdatedBy.ToString() + "<br />";

                // Both FKs are non-nullable and print as plain numbers without group separators.
                emailBody = emailBody + "BilledPropertyFK: " + h.BilledPropertyFK.ToString() + "<br />";
                emailBody = emailBody + "BilledPropertyItemFK: " + h.BilledPropertyItemFK.ToString() + "<br />";

                // "#,##0" rounds Amount to a whole number, e.g. 2500.75 becomes 2,501.
                if (h.Amount.HasValue) emailBody = emailBody + "Amount : " + h.Amount.Value.ToString("#,##0") + "<br />";
                // BillYear and BillMonth print as plain numbers, so a month appears as 3, not 03
                // or a month name.
                emailBody = emailBody + "BillYear : " + h.BillYear.ToString() + "<br />";
                emailBody = emailBody + "BillMonth : " + h.BillMonth.ToString() + "<br />";
                if (h.PostingChartFK.HasValue) emailBody = emailBody + "PostingChartFK: " + h.PostingChartFK.Value.ToString("#,##0") + "<br />";
                // Notes is skipped when null here, so no empty Notes line appears.
                if (h.Notes != null) emailBody = emailBody + "Notes: " + h.Notes + "<br />";
                if (h.SysRef != null) emailBody = emailBody + "SysRef: " + h.SysRef + "<br />";


                // The looked-up address is passed first to SendMail, and the current user's email
                // from GetUserEmail second.
                string emailFrom = emailTo;
                string emailFromUserId = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailFrom, emailFromUserId, "", "", emailBody, "DEBUG ONLY - EMAIL SENT FROM " + ClientName.ToUpper() + " - BILLED PROPERTY ITEM SCHEDULE", true, "", new string[] { });
                emailFrom = null;
                emailFromUserId = null;
                emailBody = null;
            }

            // The SMS is sent whether or not an email went out, and it holds no schedule data.
            if (smsTo != "")
            {
                await Utils.SendSMS(smsTo, "DEBUG ONLY - SMS SENT FROM " + ClientName + ".", "", "0", "", "");

            }
        }


        #endregion


    }
}
