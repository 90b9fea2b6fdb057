/*
 * Builds and sends email and SMS notices about changes to tax type, tax account (Nuban) and tax
 * payee records, and declares history and notification hooks for other tax and merge-request
 * entities whose bodies are empty. Each notification method with a body follows the same path. It
 * reads the client name, then asks Utils.GetEmailSmsAddress for the destinations set up for the
 * entity's table name and entry ID. It sends an HTML email if an address came back and a short SMS
 * if a number came back. The two channels are independent, so either, both or neither may be sent,
 * and the entity itself is never modified.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The body is empty, so awaiting it completes at once with no side effect. The same holds
        /// for every History method here and for the TaxTransDetails and TaxTransCode notification
        /// methods.
        /// </summary>
        public async Task TaxTransDetailsHistory(TaxTransDetails entity, Services.MyCode.Utils.CrudAction CrudType)
        {

        }

        public async Task TaxTransDetailsNotification(TaxTransDetails entity, Services.MyCode.Utils.CrudAction CrudType, string clientCode, bool hasNotification)
        {

        }

        public async Task TaxTransCodeNotification(TaxTransCode entity, Services.MyCode.Utils.CrudAction CrudType, string clientCode, bool hasNotification)
        {

        }

        public async Task TaxTransCodeHistory(TaxTransCode entity, Services.MyCode.Utils.CrudAction CrudType)
        {

        }

        public async Task TaxTransTaxTypeNotification(TaxTransTaxType entity, Services.MyCode.Utils.CrudAction CrudType, string clientCode, bool hasNotification)
        {
            // Read once and reused in the upper-cased email subject and in the SMS text.
            var clientName = Services.MyCode.Utils.GetClientName();
            // Both destinations start empty and are passed into the lookup. Whatever is still an
            // empty string afterwards causes that channel to be skipped below.
            string EmailDestination = "";
            string smsDestination = "";

            (EmailDestination, smsDestination) = await Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, EmailDestination, smsDestination);

            // The email body is assembled only when an email address exists, so an SMS-only setup
            // does no string building.
            if (EmailDestination != "")
            {
                string strDetails = "TAX TYPE DETAILS<br/>";
                strDetails += "Entry ID: " + entity.EntryID.ToString() + "<br/>";
                // At most one actor line is added, chosen by CrudType, and any other action value
                // adds none. A delete reports UpdatedBy as the deleter, so that field must already
                // name the deleting user when this runs.
                if (CrudType == Services.MyCode.Utils.CrudAction.Create)
                    strDetails += "Created By: " + entity.CreatedBy.ToString() + "<br/>";
                if (CrudType == Services.MyCode.Utils.CrudAction.Edit)
                    strDetails += "Updated By: " + entity.UpdatedBy.ToString() + "<br/>";
                if (CrudType == Services.MyCode.Utils.CrudAction.Delete)
                    strDetails += "Deleted By: " + entity.UpdatedBy.ToString() + "<br/>";
                strDetails += "Tax Type Name: " + entity.TaxTypeName + "<br/>";
                // A null rate is left out of the body. Otherwise N2 formats with two decimals and
                // culture group separators, so 1234.5 prints as 1,234.50 under an en-US culture.
                if (entity.TaxRate.HasValue)
                    strDetails += "Tax Rate: " + entity.TaxRate.Value.ToString("N2") + "<br/>";
                // The three flags print as True or False through bool.ToString.
                strDetails += "Monthly Invoiced: " + entity.IsMonthlyInvoiced.ToString() + "<br/>";
                strDetails += "Annually Invoiced: " + entity.IsAnnualyInvoiced.ToString() + "<br/>";
                strDetails += "Transaction Based: " + entity.IsTransactionBased.ToString() + "<br/>";

                string EmailDestinations = EmailDestination;
                // The task fetching the current user's email starts here and is awaited while the
                // SendMail arguments are evaluated, so it completes before the mail is sent.
                var adminAdd = CommonBusinessLogic.GetUserEmail();

                await Services.MyCode.Utils.SendMail(EmailDestinations, await adminAdd, "", "", strDetails, $"{Email.System} | {clientName.ToUpper()} TAX RATE NOTIFICATION", true);
            }
            if (smsDestination != "")
            {
                // The SMS carries only a heading and the client name, not the record's fields. It
                // is sent independently of whether an email went out.
                await Services.MyCode.Utils.SendSMS(smsDestination, $"TAX TYPE NOTIFICATION \n\nOperator: {clientName}\n", "", $"{SMS.Sender}", "", "");
            }
        }

        public async Task TaxTransTaxNubanHistory(TaxTransTaxNuban entity, Services.MyCode.Utils.CrudAction CrudType)
        {

        }

        /// <summary>
        /// Uses the same lookup-then-send sequence as the tax type notification, but the body
        /// describes a tax account: its tax type and authority keys, bank code and account number.
        /// </summary>
        public async Task TaxTransTaxNubanNotification(TaxTransTaxNuban entity, Services.MyCode.Utils.CrudAction CrudType, string clientCode, bool hasNotification)
        {
            var clientName = Services.MyCode.Utils.GetClientName();
            string EmailDestination = "";
            string smsDestination = "";

            (EmailDestination, smsDestination) = await Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, EmailDestination, smsDestination);

            if (EmailDestination != "")
            {
                string strDetails = "TAX ACCOUNT DETAILS<br/>";
                strDetails += "Entry ID: " + entity.EntryID.ToString() + "<br/>";
                if (CrudType == Services.MyCode.Utils.CrudAction.Create)
                    strDetails += "Created By: " + entity.CreatedBy.ToString() + "<br/>";
                if (CrudType == Services.MyCode.Utils.CrudAction.Edit)
                    strDetails += "Updated By: " + entity.UpdatedBy.ToString() + "<br/>";
                if (CrudType == Services.MyCode.Utils.CrudAction.Delete)
                    strDetails += "Deleted By: " + entity.UpdatedBy.ToString() + "<br/>";
                // Foreign keys, bank code and account number are written as their raw values
                // through ToString, not resolved to names.
                strDetails += "Tax Type: " + entity.TaxTransTaxTypeFK.ToString() + "<br/>";
                strDetails += "Tax Authority: " + entity.TaxAuthorityFK.ToString() + "<br/>";
                strDetails += "Bank Code: " + entity.CbnCode.ToString() + "<br/>";
                strDetails += "Account Number: " + entity.Nuban.ToString() + "<br/>";
                // Notes and SysRef lines are dropped only when null. An empty string still adds
                // the label with nothing after it.
                if (entity.Notes != null)
                    strDetails += "Notes: " + entity.Notes + "<br/>";
                if (entity.SysRef != null)
                    strDetails += "System Reference: " + entity.SysRef + "<br/>";

                string EmailDestinations = EmailDestination;
                var adminAdd = CommonBusinessLogic.GetUserEmail();

                await Services.MyCode.Utils.SendMail(EmailDestinations, await adminAdd, "", "", strDetails, $"{Email.System} | {clientName.ToUpper()} TAX TYPE NOTIFICATION", true);
            }
            if (smsDestination != "")
            {
                await Services.MyCode.Utils.SendSMS(smsDestination, $"TAX TYPE NOTIFICATION \n\nOperator: {clientName}\n", "", $"{SMS.Sender}", "", "");
            }
        }

        public async Task TaxTransTaxTypeHistory(TaxTransTaxType entity, Services.MyCode.Utils.CrudAction CrudType)
        {

        }

        /// <summary>
        /// Uses the same lookup-then-send sequence for tax payee records. SysRef is the only
        /// optional line in this body.
        /// </summary>
        public async Task TaxTransTaxDetailsNotification(TaxTransTaxDetails entity, Services.MyCode.Utils.CrudAction CrudType, string clientCode, bool hasNotification)
        {
            var clientName = Services.MyCode.Utils.GetClientName();
            string EmailDestination = "";
            string smsDestination = "";

            (EmailDestination, smsDestination) = await Services.MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, EmailDestination, smsDestination);

            if (EmailDestination != "")
            {
                string strDetails = "TAX PAYEE DETAILS<br/>";
                strDetails += "Entry ID: " + entity.EntryID.ToString() + "<br/>";
                if (CrudType == Services.MyCode.Utils.CrudAction.Create)
                    strDetails += "Created By: " + entity.CreatedBy.ToString() + "<br/>";
                if (CrudType == Services.MyCode.Utils.CrudAction.Edit)
                    strDetails += "Updated By: " + entity.UpdatedBy.ToString() + "<br/>";
                if (CrudType == Services.MyCode.Utils.CrudAction.Delete)
                    strDetails += "Deleted By: " + entity.UpdatedBy.ToString() + "<br/>";
                // Payee and tax type appear as their key values, and IsPayerLiable prints as True
                // or False.
                strDetails += "Payee: " + entity.TaxTransPayeeFK.ToString() + "<br/>";
                strDetails += "Tax Type: " + entity.TaxTransTaxTypeFK.ToString() + "<br/>";
                strDetails += "Payer Liable: " + entity.IsPayerLiable.ToString() + "<br/>";
                if (entity.SysRef != null)
                    strDetails += "System Reference: " + entity.SysRef + "<br/>";

                string EmailDestinations = EmailDestination;
                var adminAdd = CommonBusinessLogic.GetUserEmail();

                await Services.MyCode.Utils.SendMail(EmailDestinations, await adminAdd, "", "", strDetails, $"{Email.System} | {clientName.ToUpper()} TAX PAYEE NOTIFICATION", true);
            }
            if (smsDestination != "")
            {
                await Services.MyCode.Utils.SendSMS(smsDestination, $"TAX PAYEE NOTIFICATION \n\nOperator: {clientName}\n", "", $"{SMS.Sender}", "", "");
            }
        }

        public async Task TaxTransTaxDetailsHistory(TaxTransTaxDetails entity, Services.MyCode.Utils.CrudAction CrudType)
        {

        }

        public async Task MergeRequestOthersHistory(MergeRequestOthers entity, Services.MyCode.Utils.CrudAction CrudType)
        {

        }

    }


}
