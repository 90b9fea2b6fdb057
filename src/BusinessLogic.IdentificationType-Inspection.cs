/*
 * Sends change notifications for identification types, income sources, incorporation types and
 * industry classifications, and validates the customer of an inspection. Each four-argument
 * notifier asks Utils.GetEmailSmsAddress for the email and SMS recipients of the record's table
 * and entry ID. If it gets an email address, it builds an HTML message with the entry ID, the user
 * who acted and the record's filled-in fields, and mails it. If it gets an SMS number, it then
 * sends a short text. The two channels are checked separately, so either, both or neither may
 * fire.
 */
using System;
using System.IO;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Notifies recipients about a create, edit or delete of an identification type. It reads
        /// the table name and entry ID to find recipients, then the name, country, issuer and
        /// system reference to build the body.
        /// </summary>
        internal async Task UpdateAuditPermitIdentificationType(IdentificationType identificationType, Utils.CrudAction crudAction, string changeNote, bool isBatch)
        {
            // The client name goes into both channels: upper-cased in the email subject and as
            // given in the SMS text.
            var LoggedInUserModule = Utils.GetClientName();
            // Both recipients start as empty strings and are replaced by the tuple the lookup
            // returns. An empty result switches that channel off.
            var send_to = "";
            var send_to_sms = "";

            (send_to, send_to_sms) = await Utils.GetEmailSmsAddress(identificationType._TableName, identificationType.EntryID, send_to, send_to_sms);

            // Email is sent only when the lookup returned a non-empty address.
            if (send_to != "")
            {
                string send_from;

                // Lines in the body are separated with <br /> tags, so the body is meant to be
                // read as HTML.
                var mymessage = $@"ID Type ID : {identificationType.EntryID}  <br />";
                // Create names CreatedBy, while Edit and Delete name UpdatedBy. Any other action
                // adds no actor line.
                if (crudAction == Utils.CrudAction.Create) mymessage += $@"ID Type Added By : {identificationType.CreatedBy} <br />";

                if (crudAction == Utils.CrudAction.Edit) mymessage += $@"ID Type Edited By : {identificationType.UpdatedBy} <br />";

                if (crudAction == Utils.CrudAction.Delete) mymessage += $@"ID Type Deleted By : {identificationType.UpdatedBy} <br />";

                mymessage = mymessage + $@"     Identification Type Name : {identificationType.IdentificationTypeName} <br />";

                // The nullable foreign keys appear only when set. The "N0" format adds group
                // separators and drops decimals, so 12345 shows as "12,345" under a culture that
                // groups with commas.
                if (identificationType.IssueCountryFK != null)
                    mymessage = mymessage + $@"     Issue Country Fk : {identificationType.IssueCountryFK.Value.ToString("N0")} <br />";

                if (identificationType.IssuerFK != null)
                    mymessage = mymessage + $@"     Issuer Fk : {identificationType.IssuerFK.Value.ToString("N0")} <br />";

                if (identificationType.SysRef != null) mymessage = mymessage + $@"     Sys Ref : {identificationType.SysRef} <br />";

                // The sender is the same address the lookup returned as the recipient.
                send_from = send_to;
                // The value from GetUserEmail is passed as the second argument of SendMail.
                var send_from_password = await CommonBusinessLogic.GetUserEmail();

                // The subject joins the fixed prefix, the upper-cased client name and the record
                // kind. For a client named "north" it reads "AFTER UPDATE - NORTH - ID TYPE".
                await Utils.SendMail(send_from, send_from_password, "", "", mymessage, $@"AFTER UPDATE - {LoggedInUserModule.ToUpper()} - ID TYPE", true);

                send_from = null; send_from_password = null; mymessage = null;

            }


            // The SMS runs whether or not an email was sent, and only after the email call, if
            // any, has finished.
            if (send_to_sms != "")
            {
                // The text carries no record details, only the record kind and the client name,
                // for example "After Update - ID Type - north".
                await Utils.SendSMS(send_to_sms, $@"After Update - ID Type - {LoggedInUserModule}", "", "9421", "", "");
            }
        }

        internal async Task UpdateAuditPermitIncomeSource(IncomeSource incomeSource, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Same flow as the identification-type notifier, but the body lists the income source name
        /// and, when present, its calculation SQL.
        /// </summary>
        internal async Task UpdateAuditPermitIncomeSource(IncomeSource incomeSource, Utils.CrudAction crudAction, string changeNote, bool isBatch)
        {
            var LoggedInUserModule = Utils.GetClientName();
            var send_to = "";
            var send_to_sms = "";

            (send_to, send_to_sms) = await Utils.GetEmailSmsAddress(incomeSource._TableName, incomeSource.EntryID, send_to, send_to_sms);

            if (send_to != "")
            {
                string send_from;

                var mymessage = $@"Income Source Id : {incomeSource.EntryID}  <br />";
                if (crudAction == Utils.CrudAction.Create) mymessage += $@"Income Source Added By : {incomeSource.CreatedBy} <br />";

                if (crudAction == Utils.CrudAction.Edit) mymessage += $@"Income Source Edited By : {incomeSource.UpdatedBy} <br />";

                if (crudAction == Utils.CrudAction.Delete) mymessage += $@"Income Source Deleted By : {incomeSource.UpdatedBy} <br />";

                mymessage += $@"     Income Source Name : {incomeSource.IncomeSourceName} <br />";

                // CalcSql is placed in the HTML body as it is, without encoding.
                if (incomeSource.CalcSql != null) mymessage += $@"     Income Source Sql : {incomeSource.CalcSql} <br />";

                send_from = send_to;
                var send_from_password = await CommonBusinessLogic.GetUserEmail();

                // The subject ends with "INCOME SOURCE" and the SMS with "Income Source", so
                // recipients can tell the record kinds apart.
                await Utils.SendMail(send_from, send_from_password, "", "", mymessage, $@"AFTER UPDATE - {LoggedInUserModule.ToUpper()} - INCOME SOURCE", true);

                send_from = null; send_from_password = null; mymessage = null;

            }


            if (send_to_sms != "")
            {
                await Utils.SendSMS(send_to_sms, $@"After Update - Income Source - {LoggedInUserModule}", "", "9421", "", "");
            }
        }

        internal async Task UpdateAuditPermitIncorporationType(IncorporationType incorporationType, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Same flow again, for incorporation types. The body adds the type name and, when present,
        /// the CAC prefix.
        /// </summary>
        internal async Task UpdateAuditPermitIncorporationType(IncorporationType incorporationType, Utils.CrudAction crudAction, string changeNote, bool isBatch)
        {
            var LoggedInUserModule = Utils.GetClientName();
            var send_to = "";
            var send_to_sms = "";

            (send_to, send_to_sms) = await Utils.GetEmailSmsAddress(incorporationType._TableName, incorporationType.EntryID, send_to, send_to_sms);

            if (send_to != "")
            {
                string send_from;

                var mymessage = $@"Incorporation Type ID : {incorporationType.EntryID}  <br />";
                if (crudAction == Utils.CrudAction.Create) mymessage += $@"Incorporation Type Added By : {incorporationType.CreatedBy} <br />";

                if (crudAction == Utils.CrudAction.Edit) mymessage += $@"Incorporation Type Edited By : {incorporationType.UpdatedBy} <br />";

                if (crudAction == Utils.CrudAction.Delete) mymessage += $@"Incorporation Type Deleted By : {incorporationType.UpdatedBy} <br />";

                mymessage = mymessage + $@"     Incorporation Type Name : {incorporationType.IncorporationTypeName} <br />";

                // The prefix line is left out when CacPrefix is null.
                if (incorporationType.CacPrefix != null) mymessage = mymessage + $@"     Cac Prefix : {incorporationType.CacPrefix} <br />";

                send_from = send_to;
                var send_from_password = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(send_from, send_from_password, "", "", mymessage, $@"AFTER UPDATE - {LoggedInUserModule.ToUpper()} - INCORPORATION TYPE", true);

                send_from = null; send_from_password = null; mymessage = null;

            }


            if (send_to_sms != "")
            {
                await Utils.SendSMS(send_to_sms, $@"After Update - Incorporation Type - {LoggedInUserModule}", "", "9421", "", "");
            }
        }

        internal async Task UpdateAuditPermitIndustryClassification(IndustryClassification industryClassification, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Same flow for industry classifications. The body adds the parent key, the industry name,
        /// the SIC code and the system reference, each optional except the name.
        /// </summary>
        internal async Task UpdateAuditPermitIndustryClassification(IndustryClassification industryClassification, Utils.CrudAction crudAction, string changeNote, bool isBatch)
        {
            var LoggedInUserModule = Utils.GetClientName();
            var send_to = "";
            var send_to_sms = "";

            (send_to, send_to_sms) = await Utils.GetEmailSmsAddress(industryClassification._TableName, industryClassification.EntryID, send_to, send_to_sms);

            if (send_to != "")
            {
                string send_from;

                var mymessage = $@"Industry ID : {industryClassification.EntryID}  <br />";
                if (crudAction == Utils.CrudAction.Create) mymessage += $@"Industry Added By : {industryClassification.CreatedBy} <br />";

                if (crudAction == Utils.CrudAction.Edit) mymessage += $@"Industry Edited By : {industryClassification.UpdatedBy} <br />";

                if (crudAction == Utils.CrudAction.Delete) mymessage += $@"Industry Deleted By : {industryClassification.UpdatedBy} <br />";

                // The parent key is written before the industry name, so the message shows the
                // hierarchy first. It uses the same "N0" formatting as the other keys.
                if (industryClassification.ParentFK != null) mymessage = mymessage + $@"     Parent Fk : {industryClassification.ParentFK.Value.ToString("N0")} <br />";

                mymessage = mymessage + $@"     Industry Name : {industryClassification.IndustryName} <br />";

                if (industryClassification.SicCode != null) mymessage = mymessage + $@"     Sic Code : {industryClassification.SicCode} <br />";

                if (industryClassification.SysRef != null) mymessage = mymessage + $@"     Sys Ref : {industryClassification.SysRef} <br />";

                send_from = send_to;
                var send_from_password = await CommonBusinessLogic.GetUserEmail();

                // The subject ends with "INDUSTRY", which matches the "Industry" labels in the
                // body.
                await Utils.SendMail(send_from, send_from_password, "", "", mymessage, $@"AFTER UPDATE - {LoggedInUserModule.ToUpper()} - INDUSTRY", true);

                send_from = null; send_from_password = null; mymessage = null;

            }


            if (send_to_sms != "")
            {
                await Utils.SendSMS(send_to_sms, $@"After Update - Industry - {LoggedInUserModule}", "", "9421", "", "");
            }
        }

        /// <summary>
        /// For inspections, only the customer referenced by CustomerCustomerFK is validated. No
        /// email or SMS is sent from here.
        /// </summary>
        internal async Task UpdateAuditPermitInspection(Inspection inspection, Utils.CrudAction crudAction)
        {
          // The validation is awaited, so a failure or exception from ValidateCustomer reaches the
          // caller of this method.
          await CommonBusinessLogic.ValidateCustomer(inspection.CustomerCustomerFK);

        }
    }
}
