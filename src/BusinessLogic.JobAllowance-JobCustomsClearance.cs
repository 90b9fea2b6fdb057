/*
 * Builds and sends alerts after a create, edit or delete on four kinds of job cost records:
 * allowances, audit fees, building insurance and customs clearance. Each method looks up an email
 * sender and an SMS target for the record's table and entry ID. When the sender is non-empty, it
 * writes an HTML body of label-value lines joined by <br> and mails it to the current user. When
 * the SMS target is non-empty, it sends a short text naming the client. The two sends are checked
 * separately, so one call may send either, both or neither.
 */
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using static ErpWeb.Services.Models.BusinessLogic;
using static ErpWeb.Services.MyCode.Utils;
using DataTable = System.Data.DataTable;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async static Task SendJobAllowanceAlert(JobAllowance O, Utils.CrudAction I)
        {
            // The client name appears upper-cased in the email subject and as typed in the SMS
            // text.
            string W = Utils.GetClientName();

            // typename and admin start empty and are replaced by the lookup result. An empty
            // string after the lookup is what switches each channel off.
            string typename = "";

            string admin = "";

            string T = "";

            (typename, admin) = await Utils.GetEmailSmsAddress(O._TableName, O.EntryID, typename, admin);


            // The email is built only when the lookup yields a non-empty typename, which is then
            // used as the sender.
            if (typename != "")
            {
                // send an email alert
                T = "Hello:" + "<br><br>";
                // The body is HTML-style, with <br> after every label-value line and a blank line
                // after the greeting.
                T = T + "Job Allowance with Entry ID:" + O.EntryID.ToString() + "<br>";
                // Create reports CreatedBy, while Edit and Delete both report UpdatedBy. Any other
                // action value adds no user line.
                if (I == Utils.CrudAction.Create) T = T + " by user:" + O.CreatedBy.ToString() + "<br>";
                if (I == Utils.CrudAction.Edit) T = T + " by user:" + O.UpdatedBy.ToString() + "<br>";
                if (I == Utils.CrudAction.Delete) T = T + " by user:" + O.UpdatedBy.ToString() + "<br>";
                T = T + "Job Number:" + O.JobFK.ToString() + "<br>";
                T = T + "Company:" + O.NoncorporateFK.ToString() + "<br>";
                // N2 gives two decimals with culture grouping, so an Amount of 1234.5 appears as
                // 1,234.50 under an English culture.
                T = T + "Amount:" + O.Amount.ToString("N2") + "<br>";
                // When CurrencyFK is set, the related CurrencyCurrencyFK object must also be
                // present, because its CurrencyName is read without a null check. The line shows
                // the key, a hyphen, then the name.
                if (O.CurrencyFK != null) T = T + "Currency:" + O.CurrencyFK + "-" + O.CurrencyCurrencyFK.CurrencyName + "<br>";
                // dd-MMM-yyyy gives a two-digit day, the month's abbreviated name in the current
                // culture, and a four-digit year.
                T = T + "Transaction Date:" + O.TransDate.ToString("dd-MMM-yyyy") + "<br>";
                // Reference has no null check. C# concatenation treats null as empty, so a missing
                // reference still prints the label with nothing after it.
                T = T + "Reference:" + O.Reference + "<br>";
                if (O.Notes != null) T = T + "Notes:" + O.Notes + "<br>";
                if (O.SysRef != null) T = T + "SysRef:" + O.SysRef + "<br>";
                if (O.CostAllocation != null) T = T + "Cost Allocation:" + O.CostAllocation.Value.ToString("N2") + "<br>";
                // ItemCount is also formatted with N2, so a count of 3 shows as 3.00.
                if (O.ItemCount != null) T = T + "Item Count:" + O.ItemCount.Value.ToString("N2") + "<br>";



                string sender = typename;

                // The recipient is the email returned by GetUserEmail for the current user. The
                // looked-up value serves only as the sender.
                string RecipientEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sender, RecipientEmail, "", "", T, "ERP SYSTEM ALERT - " + W.ToUpper() + "-Job Allowance #:", true, "");

                // if sms exists send sms notification
            }


            // The SMS check runs whether or not an email went out, so an SMS target alone still
            // produces a text. The text carries no record details.
            if (admin != "")
                await Utils.SendSMS(admin, "New " + W + " ERP alert", "", "email", "", "");

        }


        /// <summary>
        /// Audit fee alert, following the same lookup, email and SMS steps as the allowance alert
        /// but listing the audit-specific fields.
        /// </summary>
        public async static Task SendJobAuditFeesAlert(JobAuditFees O, Utils.CrudAction I, string S, bool PlaySound)
        {
            string W = Utils.GetClientName();

            string typename = "";

            string admin = "";

            string T = "";

            (typename, admin) = await Utils.GetEmailSmsAddress(O._TableName, O.EntryID, typename, admin);


            if (typename != "")
            {
                // send an email alert
                T = "Hello:" + "<br><br>";
                T = T + "Audit Fee with Entry ID:" + O.EntryID.ToString() + "<br>";
                if (I == Utils.CrudAction.Create) T = T + " by user:" + O.CreatedBy.ToString() + "<br>";
                if (I == Utils.CrudAction.Edit) T = T + " by user:" + O.UpdatedBy.ToString() + "<br>";
                if (I == Utils.CrudAction.Delete) T = T + " by user:" + O.UpdatedBy.ToString() + "<br>";
                T = T + "Job Number:" + O.JobFK.ToString() + "<br>";
                // Auditors, TeamSize and FinancialAuditFK are appended every time. BillingRate and
                // BillingFrequencyFK appear only when they hold values.
                T = T + "Auditors:" + O.Auditors.ToString() + "<br>";
                T = T + "Team Size:" + O.TeamSize.ToString() + "<br>";
                T = T + "Financial Audit:" + O.FinancialAuditFK.ToString() + "<br>";
                if (O.BillingRate != null) T = T + "Billing Rate:" + O.BillingRate.Value.ToString("N2") + "<br>";
                // BillingFrequencyFK is printed through N2, so a key of 2 shows as 2.00.
                if (O.BillingFrequencyFK != null) T = T + "Billing Frequency:" + O.BillingFrequencyFK.Value.ToString("N2") + "<br>";
                T = T + "Amount:" + O.Amount.ToString("N2") + "<br>";
                if (O.CurrencyFK != null) T = T + "Currency:" + O.CurrencyFK + "-" + O.CurrencyCurrencyFK.CurrencyName + "<br>";
                T = T + "Transaction Date:" + O.TransDate.ToString("dd-MMM-yyyy") + "<br>";
                T = T + "Reference:" + O.Reference + "<br>";
                if (O.Notes != null) T = T + "Notes:" + O.Notes + "<br>";
                if (O.SysRef != null) T = T + "SysRef:" + O.SysRef + "<br>";
                if (O.CostAllocation != null) T = T + "Cost Allocation:" + O.CostAllocation.Value.ToString("N2") + "<br>";
                if (O.ItemCount != null) T = T + "Item Count:" + O.ItemCount.Value.ToString("N2") + "<br>";


                string sender = typename;

                string RecipientEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject ends with the record kind label Job Audit Fees after the upper-cased
                // client name.
                await Utils.SendMail(sender, RecipientEmail, "", "", T, "ERP SYSTEM ALERT - " + W.ToUpper() + "-Job Audit Fees #:", true, "");

                // if sms exists send sms notification
            }


            // As in the allowance alert, the SMS goes to the admin value independently of the
            // email branch.
            if (admin != "")
                await Utils.SendSMS(admin, "New " + W + " ERP alert", "", "email", "", "");

        }



        /// <summary>
        /// Building insurance alert, using the same order of lookup, email and SMS. Its only
        /// record-specific line is the property insurance key.
        /// </summary>
        public async static Task SendJobBuildingInsuranceAlert(JobBuildingInsurance O, Utils.CrudAction I, string S, bool PlaySound)
        {
            string W = Utils.GetClientName();

            string typename = "";

            string admin = "";

            string T = "";

            (typename, admin) = await Utils.GetEmailSmsAddress(O._TableName, O.EntryID, typename, admin);


            if (typename != "")
            {
                // send an email alert
                T = "Hello:" + "<br><br>";
                T = T + "Building Insurance with Entry ID:" + O.EntryID.ToString() + "<br>";
                if (I == Utils.CrudAction.Create) T = T + " by user:" + O.CreatedBy.ToString() + "<br>";
                if (I == Utils.CrudAction.Edit) T = T + " by user:" + O.UpdatedBy.ToString() + "<br>";
                if (I == Utils.CrudAction.Delete) T = T + " by user:" + O.UpdatedBy.ToString() + "<br>";
                T = T + "Job Number:" + O.JobFK.ToString() + "<br>";
                // PropertyInsuranceFK is printed as its raw value, with no name lookup.
                T = T + "Property Insurance:" + O.PropertyInsuranceFK.ToString() + "<br>";
                T = T + "Amount:" + O.Amount.ToString("N2") + "<br>";
                if (O.CurrencyFK != null) T = T + "Currency:" + O.CurrencyFK + "-" + O.CurrencyCurrencyFK.CurrencyName + "<br>";
                T = T + "Transaction Date:" + O.TransDate.ToString("dd-MMM-yyyy") + "<br>";
                T = T + "Reference:" + O.Reference + "<br>";
                if (O.Notes != null) T = T + "Notes:" + O.Notes + "<br>";
                if (O.SysRef != null) T = T + "SysRef:" + O.SysRef + "<br>";
                if (O.CostAllocation != null) T = T + "Cost Allocation:" + O.CostAllocation.Value.ToString("N2") + "<br>";
                if (O.ItemCount != null) T = T + "Item Count:" + O.ItemCount.Value.ToString("N2") + "<br>";


                string sender = typename;

                string RecipientEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject label here is Building Insurance, after the shared ERP SYSTEM ALERT
                // prefix and client name.
                await Utils.SendMail(sender, RecipientEmail, "", "", T, "ERP SYSTEM ALERT - " + W.ToUpper() + "-Building Insurance #:", true, "");

                // if sms exists send sms notification
            }


            if (admin != "")
                await Utils.SendSMS(admin, "New " + W + " ERP alert", "", "email", "", "");

        }


        /// <summary>
        /// Customs clearance alert. The lookup uses this record's _TableName and EntryID, so each
        /// record kind can resolve to its own sender and SMS target.
        /// </summary>
        public async static Task SendJobCustomsClearanceAlert(JobCustomsClearance O, Utils.CrudAction I, string S, bool PlaySound)
        {
            string W = Utils.GetClientName();

            string typename = "";

            string admin = "";

            string T = "";

            (typename, admin) = await Utils.GetEmailSmsAddress(O._TableName, O.EntryID,  typename, admin);


            if (typename != "")
            {
                // send an email alert
                T = "Hello:" + "<br><br>";
                T = T + "Customs-Clearance with Entry ID:" + O.EntryID.ToString() + "<br>";
                if (I == Utils.CrudAction.Create) T = T + " by user:" + O.CreatedBy.ToString() + "<br>";
                if (I == Utils.CrudAction.Edit) T = T + " by user:" + O.UpdatedBy.ToString() + "<br>";
                if (I == Utils.CrudAction.Delete) T = T + " by user:" + O.UpdatedBy.ToString() + "<br>";
                T = T + "Job Number:" + O.JobFK.ToString() + "<br>";
                // Service Type is shown as the raw MarineServiceTypeFK value, not a looked-up
                // name.
                T = T + "Service Type:" + O.MarineServiceTypeFK.ToString() + "<br>";
                T = T + "Amount:" + O.Amount.ToString("N2") + "<br>";
                if (O.CurrencyFK != null) T = T + "Currency:" + O.CurrencyFK + "-" + O.CurrencyCurrencyFK.CurrencyName + "<br>";
                T = T + "Transaction Date:" + O.TransDate.ToString("dd-MMM-yyyy") + "<br>";
                T = T + "Reference:" + O.Reference + "<br>";
                if (O.Notes != null) T = T + "Notes:" + O.Notes + "<br>";
                if (O.SysRef != null) T = T + "SysRef:" + O.SysRef + "<br>";
                if (O.CostAllocation != null) T = T + "Cost Allocation:" + O.CostAllocation.Value.ToString("N2") + "<br>";
                if (O.ItemCount != null) T = T + "Item Count:" + O.ItemCount.Value.ToString("N2") + "<br>";



                string sender = typename;

                string RecipientEmail =  await CommonBusinessLogic.GetUserEmail();
                // The subject carries Customs Clearance as the record kind, and the body goes to
                // the current user's email as in the other three methods.
                await Utils.SendMail(sender, RecipientEmail, "", "", T, "ERP SYSTEM ALERT - " + W.ToUpper() + "-Customs Clearance #:", true, "");

                // if sms exists send sms notification
            }


            // This SMS step is the last action, and it sends the same short client-named text as
            // the other methods.
            if (admin != "")
                await Utils.SendSMS(admin, "New " + W + " ERP alert", "", "email", "", "");

        }

    }
}
