/*
 * Builds a debug-only HTML email and a short SMS about a BilledPropertyItem row after a create,
 * edit or delete. The single method first asks Utils.GetEmailSmsAddress for the addresses tied to
 * the row's table name and EntryID. If an email address comes back, it builds the body as "Field:
 * value" lines joined by <br /> and passes it to Utils.SendMail. It then sends a separate SMS
 * through Utils.SendSMS if an SMS address comes back.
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




        /// <summary>
        /// ca decides which single audit line follows EntryID. Any action other than Create, Edit
        /// or Delete adds none, which leaves EntryID as the only identifying line.
        /// </summary>
        async Task SendEmailGenericBilledPropertyItem(BilledPropertyItem h, Utils.CrudAction ca, string StatusBoxId)
        {
            // The client name is read once and used twice: upper-cased in the email subject, and
            // as returned in the SMS text.
            string ClientName = Utils.GetClientName();

            // Both addresses start empty and are passed into the lookup. Any channel whose address
            // is still empty afterwards is skipped.
            string emailTo = "", smsTo = "";

            // email address stored in server
            (emailTo, smsTo) = await Utils.GetEmailSmsAddress(h._TableName, h.EntryID, emailTo, smsTo);

            if (emailTo != "")
            {
                // The opening words are the same for every action, so an edited or deleted row is
                // also described as new. No line break follows them, so EntryID sits on the same
                // line.
                string emailBody = "A new BilledPropertyItem ";
                emailBody = emailBody + "EntryID: " + h.EntryID.ToString() + "<br />";

                // row created by and edited by
                if (ca == Utils.CrudAction.Create) emailBody = emailBody + "Created by userid: " + h.CreatedBy.ToString() + "<br />";

                // Edit and Delete both report UpdatedBy; only Create reads CreatedBy.
                if (ca == Utils.CrudAction.Edit) emailBody = emailBody + "Edited by userid: " + h.UpdatedBy.ToString() + "<br />";

                if (ca == Utils.CrudAction.Delete) emailBody = emailBody + "Deleted by userid: " + h.UpdatedBy.ToString() + "<br />";

                // Nullable fields are written only when they hold a value, so a missing one leaves
                // no line at all. Ids formatted with "#,##0" get group separators, e.g. 1234
                // prints as 1,234 under comma grouping. The three non-nullable FKs below print
                // plain.
                if (h.ParentFK.HasValue) emailBody = emailBody + "ParentFK: " + h.ParentFK.Value.ToString("#,##0") + "<br />";
                emailBody = emailBody + "BilledPropertyClassFK: " + h.BilledPropertyClassFK.ToString() + "<br />";
                emailBody = emailBody + "BillGroupFK: " + h.BillGroupFK.ToString() + "<br />";
                emailBody = emailBody + "BillItemFK: " + h.BillItemFK.ToString() + "<br />";

                // dd-MMM-yyyy gives a two-digit day, the current culture's abbreviated month name
                // and a four-digit year.
                emailBody = emailBody + "DateStarted : " + h.DateStarted.ToString("dd-MMM-yyyy") + "<br />";


                if (h.DateStopped.HasValue) emailBody = emailBody + "DateStopped : " + h.DateStopped.Value.ToString("dd-MMM-yyyy") + "<br />";


                // "#,##0" rounds to a whole number, so 1234.56 prints as 1,235 and the fraction is
                // lost.
                if (h.FixedAmount.HasValue) emailBody = emailBody + "FixedAmount : " + h.FixedAmount.Value.ToString("#,##0") + "<br />";
                if (h.MinAmount.HasValue) emailBody = emailBody + "MinAmount : " + h.MinAmount.Value.ToString("#,##0") + "<br />";
                if (h.MaxAmount.HasValue) emailBody = emailBody + "MaxAmount : " + h.MaxAmount.Value.ToString("#,##0") + "<br />";

                // CurrencyName is read through the CurrencyCurrencyFK navigation with no null
                // check. That related row must therefore be loaded whenever CurrencyFK has a
                // value.
                if (h.CurrencyFK.HasValue) emailBody = emailBody + "Currency: (id=" + h.CurrencyFK.ToString() + ") " + h.CurrencyCurrencyFK.CurrencyName + "<br />";

                // MeterRate alone uses plain ToString and so keeps its decimals, unlike the rates
                // formatted around it.
                if (h.MeterRate.HasValue) emailBody = emailBody + "MeterRate : " + h.MeterRate.ToString() + "<br />";
                if (h.ValuationRate.HasValue) emailBody = emailBody + "ValuationRate : " + h.ValuationRate.Value.ToString("#,##0") + "<br />";
                // A percentage such as 12.6 prints as 13 here.
                if (h.ParentPercent.HasValue) emailBody = emailBody + "ParentPercent : " + h.ParentPercent.Value.ToString("#,##0") + "<br />";

                if (h.PricePerUnit.HasValue) emailBody = emailBody + "PricePerUnit : " + h.PricePerUnit.Value.ToString("#,##0") + "<br />";
                if (h.UnitsOfMeasureFK.HasValue) emailBody = emailBody + "UnitsOfMeasureFK : " + h.UnitsOfMeasureFK.Value.ToString("#,##0") + "<br />";

                // Booleans concatenate as True or False, so each of these flags always yields a
                // line.
                emailBody = emailBody + "IsDeduction : " + h.IsDeduction + "<br />";
                emailBody = emailBody + "IsOnceAtStart : " + h.IsOnceAtStart + "<br />";
                emailBody = emailBody + "IsOnceAtEnd : " + h.IsOnceAtEnd + "<br />";
                emailBody = emailBody + "IsMonthly : " + h.IsMonthly + "<br />";
                emailBody = emailBody + "IsYearly : " + h.IsYearly + "<br />";
                emailBody = emailBody + "IsMonth01 : " + h.IsMonth01 + "<br />";
                emailBody = emailBody + "IsMonth02 : " + h.IsMonth02 + "<br />";
                emailBody = emailBody + "IsMonth03 : " + h.IsMonth03 + "<br />";
                emailBody = emailBody + "IsMonth04 : " + h.IsMonth04 + "<br />";
                emailBody = emailBody + "IsMonth05 : " + h.IsMonth05 + "<br />";
                emailBody = emailBody + "IsMonth06 : " + h.IsMonth06 + "<br />";
                emailBody = emailBody + "IsMonth07 : " + h.IsMonth07 + "<br />";
                emailBody = emailBody + "IsMonth08 : " + h.IsMonth08 + "<br />";
                emailBody = emailBody + "IsMonth09 : " + h.IsMonth09 + "<br />";
                emailBody = emailBody + "IsMonth10 : " + h.IsMonth10 + "<br />";
                emailBody = emailBody + "IsMonth11 : " + h.IsMonth11 + "<br />";
                emailBody = emailBody + "IsMonth12 : " + h.IsMonth12 + "<br />";
                emailBody = emailBody + "IsBySchedule : " + h.IsBySchedule + "<br />";
                if (h.MinViolationCount.HasValue) emailBody = emailBody + "MinViolationCount : " + h.MinViolationCount.Value.ToString("#,##0") + "<br />";
                if (h.MaxViolationCount.HasValue) emailBody = emailBody + "MaxViolationCount : " + h.MaxViolationCount.Value.ToString("#,##0") + "<br />";
                if (h.PostingChartFK.HasValue) emailBody = emailBody + "PostingChartFK: " + h.PostingChartFK.Value.ToString("#,##0") + "<br />";
                // Notes is appended without a null check. A null concatenates as empty, so the
                // "Notes:" label still appears.
                emailBody = emailBody + "Notes: " + h.Notes + "<br />";
                if (h.SysRef != null) emailBody = emailBody + "SysRef: " + h.SysRef + "<br />";
                emailBody = emailBody + "IsRenewalBillingOnly: " + h.IsRenewalBillingOnly + "<br />";


                // The address from the lookup, not the current user's, is the first argument to
                // SendMail. The user's email from GetUserEmail goes second.
                string emailFrom = emailTo;
                string emailFromUserId = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailFrom, emailFromUserId, "", "", emailBody, "DEBUG ONLY - EMAIL SENT FROM " + ClientName.ToUpper() + " - BILLED PROPERTY ITEM", true, "", new string[] { });
                emailFrom = null;
                emailFromUserId = null;
                emailBody = null;
            }

            // This check is separate from the email's, so an SMS goes out even when no email
            // address was found.
            if (smsTo != "")
            {
                // The SMS carries only the client name and none of the record's fields.
                await Utils.SendSMS(smsTo, "DEBUG ONLY - SMS SENT FROM " + ClientName + ".", "", "0", "", "");

            }
        }



        #endregion


    }
}
