/*
 * Builds change notifications for four kinds of job-linked records: trading license permits,
 * training, vehicle insurance and vehicle license entries. Each method follows the same path. It
 * looks up the e-mail and SMS recipients registered for the record's table and EntryID, then
 * writes an HTML summary of the record's fields. It mails that summary from the current user's
 * address and sends a short SMS naming the record type and client. Mail and SMS are independent,
 * so a record may get either, both or neither, depending on which addresses the lookup returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Text;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the notification for a trading license permit entry after a create, edit or
        /// delete. CrudType chooses which audit line appears in the mail.
        /// </summary>
        public async Task SendJobTradingLicensePermitsEmail(JobTradingLicensePermits _JobTradingLicensePermits,
               Utils.CrudAction CrudType)
        {
            // The client name goes into both the mail subject (upper-cased) and the SMS text (as
            // returned).
            var clientName = Utils.GetClientName();
            // Both start empty and are passed into the lookup, whose returned tuple replaces them;
            // an empty value means no recipient of that kind.
            string EmailTo = "";
            string mob = "";

            (EmailTo, mob) = await Utils.GetEmailSmsAddress(_JobTradingLicensePermits._TableName, _JobTradingLicensePermits.EntryID, EmailTo, mob);

            // The body is built and mailed only when the lookup returned an e-mail address.
            if (EmailTo != "")
            {
                var stringBuilder = new StringBuilder();

                // Every body opens with this scoped style block, which styles any links that
                // appear in the rendered HTML.
                stringBuilder.Append("<style type='text/css' scoped> a { font-weight: bold !important; color: navy !important; text-decoration: underline !important; } </style>");
                // The heading pairs the record type with its EntryID, so records of different
                // types with the same ID stay apart in the recipient's inbox.
                stringBuilder.Append("Job Trading License Permits " +
                    _JobTradingLicensePermits.EntryID.ToString() + "<br>");
                // At most one audit line is written. Create shows CreatedBy, while both Edit and
                // Delete show UpdatedBy; any other CrudType value adds no audit line.
                if (CrudType == Utils.CrudAction.Create) stringBuilder.Append("Created By: " + _JobTradingLicensePermits.CreatedBy.ToString() + "<br>");
                if (CrudType == Utils.CrudAction.Edit) stringBuilder.Append("Updated By: " + _JobTradingLicensePermits.UpdatedBy.ToString() + "<br>");
                if (CrudType == Utils.CrudAction.Delete) stringBuilder.Append("Deleted By: " + _JobTradingLicensePermits.UpdatedBy.ToString() + "<br>");
                stringBuilder.Append("JobFK: " + _JobTradingLicensePermits.JobFK.ToString() + "<br>");
                stringBuilder.Append("LicenseTypeFK: " + _JobTradingLicensePermits.LicenseTypeFK.ToString() + "<br>");
                // ExpirationDate is nullable, so a missing date produces an empty field
                // ("ExpirationDate: <br>") rather than an exception.
                stringBuilder.Append("ExpirationDate: " + _JobTradingLicensePermits.ExpirationDate?.ToString("yyyy-MM-dd") + "<br>");
                // Amounts use grouped, two-decimal formatting. For example, 1234.5 becomes
                // "1,234.50" under a culture that uses comma grouping and a dot decimal point.
                stringBuilder.Append("Amount: " + _JobTradingLicensePermits.Amount.ToString("#,##0.00") + "<br>");
                // The currency line is written only when CurrencyFK is set. It then also reads
                // CurrencyName from the related CurrencyCurrencyFK record, so that record must be
                // loaded whenever the key is present.
                if (_JobTradingLicensePermits.CurrencyFK != null) stringBuilder.Append("CurrencyFK: " + _JobTradingLicensePermits.CurrencyFK.ToString() + " " + _JobTradingLicensePermits.CurrencyCurrencyFK.CurrencyName + "<br>");
                stringBuilder.Append("TransDate: " + _JobTradingLicensePermits.TransDate?.ToString("yyyy-MM-dd") + "<br>");
                // Reference is always appended; a null reference concatenates as an empty value.
                stringBuilder.Append("Reference: " + _JobTradingLicensePermits.Reference + "<br>");
                if (_JobTradingLicensePermits.Notes != null) stringBuilder.Append("Notes: " + _JobTradingLicensePermits.Notes + "<br>");
                if (_JobTradingLicensePermits.SysRef != null) stringBuilder.Append("SysRef: " + _JobTradingLicensePermits.SysRef + "<br>");
                // CostAllocation is cast to decimal only after the null check, so records without
                // a value simply omit the line.
                if (_JobTradingLicensePermits.CostAllocation != null) stringBuilder.Append("CostAllocation: " + ((decimal)_JobTradingLicensePermits.CostAllocation).ToString("#,##0.00") + "<br>");
                // ItemCount gets the same two-decimal format as money values, so a count of 3
                // appears as "3.00".
                if (_JobTradingLicensePermits.ItemCount != null) stringBuilder.Append("ItemCount: " + ((decimal)_JobTradingLicensePermits.ItemCount).ToString("#,##0.00") + "<br>");
                var body = stringBuilder.ToString();

                var _MyMail = EmailTo;
                // The sender is the current user's e-mail address, so the notification appears to
                // come from whoever made the change.
                var _MyUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject combines a fixed prefix, the upper-cased client name and the record
                // type; the record's details appear only in the body.
                await Utils.SendMail(_MyMail, _MyUserEmail,
                          "", "", body,
                          "BMS-- " + clientName.ToUpper() + " -- Job Trading License Permits",
                          true, "", new string[] { });
                _MyMail = null;
                _MyUserEmail = null;
                body = null;
            }

            // The SMS is sent whether or not the e-mail was, and carries only the record type and
            // client name, with no field values.
            if (mob != "")
            {
                await Utils.SendSMS(mob, "Job Trading License Permits" +
                "--" + clientName + "--SDVC",
                "", "60100000000", "", "");
            }
        }

        /// <summary>
        /// Sends the notification for a training entry. It follows the permit method step for step,
        /// but reports NoncorporateFK instead of a license type and has no expiration date.
        /// </summary>
        public async Task SendJobTrainingEmail(JobTraining _JobTraining,
               Utils.CrudAction CrudType, string BatchNo, bool _ToGroup)
        {
            var clientName = Utils.GetClientName();
            string EmailTo = "";
            string mob = "";

            (EmailTo, mob) = await Utils.GetEmailSmsAddress(_JobTraining._TableName, _JobTraining.EntryID, EmailTo, mob);

            // Mail is skipped entirely when the lookup returns no e-mail address for this table
            // and entry.
            if (EmailTo != "")
            {
                var stringBuilder = new StringBuilder();

                stringBuilder.Append("<style type='text/css' scoped> a { font-weight: bold !important; color: navy !important; text-decoration: underline !important; } </style>");
                stringBuilder.Append("Job Training " +
                    _JobTraining.EntryID.ToString() + "<br>");
                // Delete reuses UpdatedBy, so the "Deleted By" value is whoever last updated the
                // record.
                if (CrudType == Utils.CrudAction.Create) stringBuilder.Append("Created By: " + _JobTraining.CreatedBy.ToString() + "<br>");
                if (CrudType == Utils.CrudAction.Edit) stringBuilder.Append("Updated By: " + _JobTraining.UpdatedBy.ToString() + "<br>");
                if (CrudType == Utils.CrudAction.Delete) stringBuilder.Append("Deleted By: " + _JobTraining.UpdatedBy.ToString() + "<br>");
                stringBuilder.Append("JobFK: " + _JobTraining.JobFK.ToString() + "<br>");
                stringBuilder.Append("NoncorporateFK: " + _JobTraining.NoncorporateFK.ToString() + "<br>");
                stringBuilder.Append("Amount: " + _JobTraining.Amount.ToString("#,##0.00") + "<br>");
                // When CurrencyFK is present, CurrencyCurrencyFK must be populated for the name to
                // be read.
                if (_JobTraining.CurrencyFK != null) stringBuilder.Append("CurrencyFK: " + _JobTraining.CurrencyFK.ToString() + " " + _JobTraining.CurrencyCurrencyFK.CurrencyName + "<br>");
                // TransDate is formatted directly here, without the null-conditional used for
                // permits, so this record type must always carry a transaction date.
                stringBuilder.Append("TransDate: " + _JobTraining.TransDate.ToString("yyyy-MM-dd") + "<br>");
                stringBuilder.Append("Reference: " + _JobTraining.Reference + "<br>");
                if (_JobTraining.Notes != null) stringBuilder.Append("Notes: " + _JobTraining.Notes + "<br>");
                if (_JobTraining.SysRef != null) stringBuilder.Append("SysRef: " + _JobTraining.SysRef + "<br>");
                if (_JobTraining.CostAllocation != null) stringBuilder.Append("CostAllocation: " + ((decimal)_JobTraining.CostAllocation).ToString("#,##0.00") + "<br>");
                if (_JobTraining.ItemCount != null) stringBuilder.Append("ItemCount: " + ((decimal)_JobTraining.ItemCount).ToString("#,##0.00") + "<br>");
                var body = stringBuilder.ToString();

                var _MyMail = EmailTo;
                // The current user's address is fetched only inside the e-mail branch, so an
                // SMS-only notification never performs that lookup.
                var _MyUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_MyMail, _MyUserEmail,
                          "", "", body,
                          "BMS-- " + clientName.ToUpper() + " -- Job Training",
                          true, "", new string[] { });
                _MyMail = null;
                _MyUserEmail = null;
                body = null;
            }

            if (mob != "")
            {
                // The SMS text is the record type, two dashes, the client name and a fixed suffix,
                // joined with no spaces.
                await Utils.SendSMS(mob, "Job Training" +
                "--" + clientName + "--SDVC",
                "", "60100000000", "", "");
            }
        }

        /// <summary>
        /// Sends the notification for a vehicle insurance entry, reporting VehicleInsuranceFK
        /// alongside the job key. Otherwise it matches the other notifiers field for field.
        /// </summary>
        public async Task SendJobVehicleInsuranceEmail(JobVehicleInsurance _JobVehicleInsurance,
               Utils.CrudAction CrudType, string BatchNo, bool _ToGroup)
        {
            var clientName = Utils.GetClientName();
            string EmailTo = "";
            string mob = "";

            (EmailTo, mob) = await Utils.GetEmailSmsAddress(_JobVehicleInsurance._TableName, _JobVehicleInsurance.EntryID, EmailTo, mob);

            // The recipients come from the lookup keyed by _TableName and EntryID, so the vehicle
            // insurance table's own settings decide who is notified.
            if (EmailTo != "")
            {
                var stringBuilder = new StringBuilder();

                stringBuilder.Append("<style type='text/css' scoped> a { font-weight: bold !important; color: navy !important; text-decoration: underline !important; } </style>");
                stringBuilder.Append("Job Vehicle Insurance " +
                    _JobVehicleInsurance.EntryID.ToString() + "<br>");
                if (CrudType == Utils.CrudAction.Create) stringBuilder.Append("Created By: " + _JobVehicleInsurance.CreatedBy.ToString() + "<br>");
                if (CrudType == Utils.CrudAction.Edit) stringBuilder.Append("Updated By: " + _JobVehicleInsurance.UpdatedBy.ToString() + "<br>");
                if (CrudType == Utils.CrudAction.Delete) stringBuilder.Append("Deleted By: " + _JobVehicleInsurance.UpdatedBy.ToString() + "<br>");
                stringBuilder.Append("JobFK: " + _JobVehicleInsurance.JobFK.ToString() + "<br>");
                // The foreign key is shown as its raw value; no related insurance details are
                // added to the body.
                stringBuilder.Append("VehicleInsuranceFK: " + _JobVehicleInsurance.VehicleInsuranceFK.ToString() + "<br>");
                stringBuilder.Append("Amount: " + _JobVehicleInsurance.Amount.ToString("#,##0.00") + "<br>");
                if (_JobVehicleInsurance.CurrencyFK != null) stringBuilder.Append("CurrencyFK: " + _JobVehicleInsurance.CurrencyFK.ToString() + " " + _JobVehicleInsurance.CurrencyCurrencyFK.CurrencyName + "<br>");
                // As with training, TransDate is written without a null check and always in
                // year-month-day order, for example "2020-01-31".
                stringBuilder.Append("TransDate: " + _JobVehicleInsurance.TransDate.ToString("yyyy-MM-dd") + "<br>");
                stringBuilder.Append("Reference: " + _JobVehicleInsurance.Reference + "<br>");
                if (_JobVehicleInsurance.Notes != null) stringBuilder.Append("Notes: " + _JobVehicleInsurance.Notes + "<br>");
                if (_JobVehicleInsurance.SysRef != null) stringBuilder.Append("SysRef: " + _JobVehicleInsurance.SysRef + "<br>");
                // Optional numeric fields appear only when present, so two notifications for the
                // same record type can differ in length.
                if (_JobVehicleInsurance.CostAllocation != null) stringBuilder.Append("CostAllocation: " + ((decimal)_JobVehicleInsurance.CostAllocation).ToString("#,##0.00") + "<br>");
                if (_JobVehicleInsurance.ItemCount != null) stringBuilder.Append("ItemCount: " + ((decimal)_JobVehicleInsurance.ItemCount).ToString("#,##0.00") + "<br>");
                var body = stringBuilder.ToString();

                var _MyMail = EmailTo;
                var _MyUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject ends with the record type label, which is the only place besides the
                // heading and the SMS where the type is named.
                await Utils.SendMail(_MyMail, _MyUserEmail,
                          "", "", body,
                          "BMS-- " + clientName.ToUpper() + " -- Job Vehicle Insurance",
                          true, "", new string[] { });
                _MyMail = null;
                _MyUserEmail = null;
                body = null;
            }

            if (mob != "")
            {
                // This call uses the same fixed arguments as the other notifiers; only the record
                // type label in the message changes.
                await Utils.SendSMS(mob, "Job Vehicle Insurance" +
                "--" + clientName + "--SDVC",
                "", "60100000000", "", "");
            }
        }

        /// <summary>
        /// Sends the notification for a vehicle license entry, reporting VehicleLicenseFK. Its flow
        /// is the same lookup, optional HTML mail, then optional SMS.
        /// </summary>
        public async Task SendJobVehicleLicenseEmail(JobVehicleLicense _JobVehicleLicense,
               Utils.CrudAction CrudType, string BatchNo, bool _ToGroup)
        {
            var clientName = Utils.GetClientName();
            string EmailTo = "";
            string mob = "";

            (EmailTo, mob) = await Utils.GetEmailSmsAddress(_JobVehicleLicense._TableName, _JobVehicleLicense.EntryID, EmailTo, mob);

            // An empty EmailTo means no mail recipient is configured for this entry, and the body
            // is never built.
            if (EmailTo != "")
            {
                var stringBuilder = new StringBuilder();

                stringBuilder.Append("<style type='text/css' scoped> a { font-weight: bold !important; color: navy !important; text-decoration: underline !important; } </style>");
                stringBuilder.Append("Job Vehicle License " +
                    _JobVehicleLicense.EntryID.ToString() + "<br>");
                if (CrudType == Utils.CrudAction.Create) stringBuilder.Append("Created By: " + _JobVehicleLicense.CreatedBy.ToString() + "<br>");
                if (CrudType == Utils.CrudAction.Edit) stringBuilder.Append("Updated By: " + _JobVehicleLicense.UpdatedBy.ToString() + "<br>");
                if (CrudType == Utils.CrudAction.Delete) stringBuilder.Append("Deleted By: " + _JobVehicleLicense.UpdatedBy.ToString() + "<br>");
                stringBuilder.Append("JobFK: " + _JobVehicleLicense.JobFK.ToString() + "<br>");
                // The license key is written as its raw value, whatever it holds.
                stringBuilder.Append("VehicleLicenseFK: " + _JobVehicleLicense.VehicleLicenseFK.ToString() + "<br>");
                stringBuilder.Append("Amount: " + _JobVehicleLicense.Amount.ToString("#,##0.00") + "<br>");
                if (_JobVehicleLicense.CurrencyFK != null) stringBuilder.Append("CurrencyFK: " + _JobVehicleLicense.CurrencyFK.ToString() + " " + _JobVehicleLicense.CurrencyCurrencyFK.CurrencyName + "<br>");
                stringBuilder.Append("TransDate: " + _JobVehicleLicense.TransDate.ToString("yyyy-MM-dd") + "<br>");
                stringBuilder.Append("Reference: " + _JobVehicleLicense.Reference + "<br>");
                if (_JobVehicleLicense.Notes != null) stringBuilder.Append("Notes: " + _JobVehicleLicense.Notes + "<br>");
                if (_JobVehicleLicense.SysRef != null) stringBuilder.Append("SysRef: " + _JobVehicleLicense.SysRef + "<br>");
                // The explicit decimal cast unwraps the nullable value so the numeric format
                // string can be applied.
                if (_JobVehicleLicense.CostAllocation != null) stringBuilder.Append("CostAllocation: " + ((decimal)_JobVehicleLicense.CostAllocation).ToString("#,##0.00") + "<br>");
                if (_JobVehicleLicense.ItemCount != null) stringBuilder.Append("ItemCount: " + ((decimal)_JobVehicleLicense.ItemCount).ToString("#,##0.00") + "<br>");
                var body = stringBuilder.ToString();

                var _MyMail = EmailTo;
                var _MyUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The call completes before the SMS step begins, because the SMS branch follows
                // this awaited send.
                await Utils.SendMail(_MyMail, _MyUserEmail,
                          "", "", body,
                          "BMS-- " + clientName.ToUpper() + " -- Job Vehicle License",
                          true, "", new string[] { });
                _MyMail = null;
                _MyUserEmail = null;
                body = null;
            }

            // The SMS branch depends only on the mobile value returned by the lookup, not on
            // whether an e-mail was sent.
            if (mob != "")
            {
                await Utils.SendSMS(mob, "Job Vehicle License" +
                "--" + clientName + "--SDVC",
                "", "60100000000", "", "");
            }
        }
    }
}
