/*
 * Sends change notifications for four ELVEDOR upload record kinds: the JSON and XML upload headers
 * and their transaction rows. Each method first looks up the e-mail and SMS destinations
 * registered for the record's table name and entry ID. It then sends an HTML e-mail, an SMS, both
 * or neither, depending on which destination came back non-empty. The e-mail body is built as a
 * chain of paragraph elements in a fixed order, and optional fields are added only when they are
 * not null. The CRUD action decides whether the creator or the last updater is reported. The
 * methods share no state beyond the helpers they all call.
 */
using ErpWeb.Services.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Notifies about a JSON upload header record. The ac value only picks the audit line in
        /// the body; recipients, subject, SMS text and every other field are the same for create,
        /// edit and delete.
        /// </summary>
        public async Task SendUploadWebServicesNotification(WsElvedorUploadFileJson model, CrudAction ac)
        {
            #region email Resident Notification 
            // Read once and used twice: uppercased in the e-mail subject and left as returned in
            // the SMS text.
            var serverName = GetClientName();

            // Both start empty and are overwritten by the tuple that GetEmailSmsAddress returns
            // for this table and entry ID. Each channel below runs only when its returned value is
            // not the empty string.
            var email = "";
            var cell = "";
            (email, cell) = await GetEmailSmsAddress(model._TableName, model.EntryID, email, cell);

            // The e-mail and SMS branches are independent, so a record with only a phone
            // destination still gets its SMS, and a record with only an address gets only the
            // mail.
            if (email != "")
            {
                var body = "<h3>ELVEDOR Upload WebService (Json) notification</h3>";
                body += "<p>EntryID:" + model.EntryID.ToString() + "</p>";

                // Create shows CreatedBy. Edit and Delete both show UpdatedBy, so a delete reports
                // whoever last updated the row. Any other action adds neither line.
                if (ac == CrudAction.Create) body += "<p>CreatedBy:" + model.CreatedBy.ToString() + "</p>";
                if (ac == CrudAction.Edit) body += "<p>UpdatedBy:" + model.UpdatedBy.ToString() + "</p>";
                if (ac == CrudAction.Delete) body += "<p>UpdatedBy:" + model.UpdatedBy.ToString() + "</p>";

                body += "<p>WsElvedorApiFK:" + model.WsElvedorApiFK.ToString() + "</p>";
                // String fields are concatenated as they are. A null value leaves the label with
                // nothing after it, because concatenation treats null as an empty string.
                body += "<p>CustomerId:" + model.CustomerId + "</p>";
                body += "<p>BatchId:" + model.BatchId + "</p>";
                body += "<p>Username:" + model.Username + "</p>";
                // Only the presence of a password is reported. The body gets a fixed mask in place
                // of the value, and Token further down is handled the same way.
                if (model.Password != null) body += "<p>Password:******</p>";
                if (model.Hash != null) body += "<p>Hash:" + model.Hash + "</p>";
                body += "<p>SenderFK:" + model.SenderFK.ToString() + "</p>";
                if (model.Responsecode != null) body += "<p>Responsecode:" + model.Responsecode + "</p>";
                if (model.Responsedesc != null) body += "<p>Responsedesc:" + model.Responsedesc + "</p>";
                if (model.SysRef != null) body += "<p>SysRef:" + model.SysRef + "</p>";
                if (model.Token != null) body += "<p>Token:******</p>";
                // In this custom format, '/' and ':' are replaced by the current culture's date
                // and time separators, so the rendered text can differ between servers with
                // different cultures.
                if (model.DateConfirmed != null) body += "<p>DateConfirmed:" + model.DateConfirmed.Value.ToString("yyyy/MM/dd HH:mm:ss") + "</p>";
                // N0 prints the key with group separators and no decimals; for example, 1234567
                // becomes 1,234,567 under an en-US culture.
                if (model.CustomerMandateFK != null) body += "<p>CustomerMandateFK:" + model.CustomerMandateFK.Value.ToString("N0") + "</p>";
                if (model.IppFundingAccountFK != null) body += "<p>IppFundingAccountFK:" + model.IppFundingAccountFK.Value.ToString("N0") + "</p>";
                if (model.IceCheckFK != null) body += "<p>IceCheckFK:" + model.IceCheckFK.Value.ToString("N0") + "</p>";
                if (model.IcePaymentFK != null) body += "<p>IcePaymentFK:" + model.IcePaymentFK.Value.ToString("N0") + "</p>";

                var toEmail = email;
                // The current user's address from CommonBusinessLogic.GetUserEmail is passed as
                // the second argument of SendMail, next to the looked-up destination.
                var fromEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject names the header table so it can be told apart from the transaction
                // notification below.
                await SendMail(toEmail, fromEmail, "", "", body, "An item has been updated at " + serverName.ToUpper() + " in the ELVEDOR Upload WebService database table", true);
                toEmail = null;
                fromEmail = null;
                body = null;
            }

            if (cell != "")
            {
                // The SMS carries only the client name and a fixed phrase, none of the record's
                // fields. The fourth argument is the same fixed code in all four methods of this
                // file.
                await SendSMS(cell, "ELVEDOR UploadWS Import at " + serverName + " has been updated.", "", "35244", "", "");
            }
            #endregion
        }
        /// <summary>
        /// Notifies about a JSON transaction row. Unlike the header notice, the amount, payment
        /// date and vendor details are always printed; only Hash and the response fields are
        /// optional.
        /// </summary>
        public async Task SendUploadTransWebServicesNotification(WsElvedorUploadFileJsonTrans model, CrudAction ac, string Receiver, bool IsConfirm)
        {
            #region email Resident Notification 
            var serverName = GetClientName();

            var email = "";
            var cell = "";
            (email, cell) = await GetEmailSmsAddress(model._TableName, model.EntryID, email, cell);

            // The same independent e-mail and SMS split as the header method applies here.
            if (email != "")
            {
                var body = "<h3>ELVEDOR Upload WebService (Json transaction) notification</h3>";
                body += "<p>EntryID:" + model.EntryID.ToString() + "</p>";

                if (ac == CrudAction.Create) body += "<p>CreatedBy:" + model.CreatedBy.ToString() + "</p>";
                if (ac == CrudAction.Edit) body += "<p>UpdatedBy:" + model.UpdatedBy.ToString() + "</p>";
                if (ac == CrudAction.Delete) body += "<p>UpdatedBy:" + model.UpdatedBy.ToString() + "</p>";

                // This parent key ties the transaction row to its JSON upload header record.
                body += "<p>WsElvedorUploadFileJsonFK:" + model.WsElvedorUploadFileJsonFK.ToString() + "</p>";
                // N0 rounds to whole units. If Amount carries a fraction it does not appear; for
                // example, 1234.56 shows as 1,235 under en-US.
                body += "<p>Amount:" + model.Amount.ToString("N0") + "</p>";
                // Format is called directly, without .Value or a null check, which means
                // PaymentDate is a non-nullable value on this model.
                body += "<p>PaymentDate:" + model.PaymentDate.ToString("yyyy/MM/dd HH:mm:ss") + "</p>";
                body += "<p>Reference:" + model.Reference + "</p>";
                body += "<p>Remarks:" + model.Remarks + "</p>";
                body += "<p>VendorCode:" + model.VendorCode + "</p>";
                body += "<p>VendorName:" + model.VendorName + "</p>";
                body += "<p>VendorAcctNumber:" + model.VendorAcctNumber + "</p>";
                body += "<p>VendorBankCode:" + model.VendorBankCode + "</p>";
                if (model.Hash != null) body += "<p>Hash:" + model.Hash + "</p>";
                body += "<p>VendorFK:" + model.VendorFK.ToString() + "</p>";
                if (model.Responsecode != null) body += "<p>Responsecode:" + model.Responsecode + "</p>";
                if (model.Responsedesc != null) body += "<p>Responsedesc:" + model.Responsedesc + "</p>";
                if (model.SysRef != null) body += "<p>SysRef:" + model.SysRef + "</p>";

                var toEmail = email;
                var fromEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject names the transaction table, so recipients can tell it from the
                // header notice.
                await SendMail(toEmail, fromEmail, "", "", body, "An item has been updated at " + serverName.ToUpper() + " in the ELVEDOR Upload WebService transaction table", true);
                toEmail = null;
                fromEmail = null;
                body = null;
            }

            if (cell != "")
            {
                // The word 'transaction' in the SMS separates it from the header SMS, which
                // otherwise reads the same.
                await SendSMS(cell, "ELVEDOR UploadWS Import transaction at " + serverName + " has been updated.", "", "35244", "", "");
            }
            #endregion
        }
        /// <summary>
        /// Notifies about an XML upload header record. It has the same field order and
        /// optional-field rules as the JSON header method; only the heading, subject and SMS text
        /// name the XML table.
        /// </summary>
        public async Task SendUploadXmlWebServicesNotification(WsElvedorUploadFileXml model, CrudAction ac, string Receiver, bool IsConfirm)
        {
            #region email Resident Notification 
            var serverName = GetClientName();

            var email = "";
            var cell = "";
            (email, cell) = await GetEmailSmsAddress(model._TableName, model.EntryID, email, cell);

            if (email != "")
            {
                var body = "<h3>ELVEDOR Upload WebService (Xml) notification</h3>";
                body += "<p>EntryID:" + model.EntryID.ToString() + "</p>";

                if (ac == CrudAction.Create) body += "<p>CreatedBy:" + model.CreatedBy.ToString() + "</p>";
                if (ac == CrudAction.Edit) body += "<p>UpdatedBy:" + model.UpdatedBy.ToString() + "</p>";
                if (ac == CrudAction.Delete) body += "<p>UpdatedBy:" + model.UpdatedBy.ToString() + "</p>";

                body += "<p>WsElvedorApiFK:" + model.WsElvedorApiFK.ToString() + "</p>";
                body += "<p>CustomerId:" + model.CustomerId + "</p>";
                body += "<p>BatchId:" + model.BatchId + "</p>";
                body += "<p>Username:" + model.Username + "</p>";
                if (model.Password != null) body += "<p>Password:******</p>";
                if (model.Hash != null) body += "<p>Hash:" + model.Hash + "</p>";
                body += "<p>SenderFK:" + model.SenderFK.ToString() + "</p>";
                if (model.Responsecode != null) body += "<p>Responsecode:" + model.Responsecode + "</p>";
                if (model.Responsedesc != null) body += "<p>Responsedesc:" + model.Responsedesc + "</p>";
                if (model.SysRef != null) body += "<p>SysRef:" + model.SysRef + "</p>";
                if (model.Token != null) body += "<p>Token:******</p>";
                if (model.DateConfirmed != null) body += "<p>DateConfirmed:" + model.DateConfirmed.Value.ToString("yyyy/MM/dd HH:mm:ss") + "</p>";
                if (model.CustomerMandateFK != null) body += "<p>CustomerMandateFK:" + model.CustomerMandateFK.Value.ToString("N0") + "</p>";
                if (model.IppFundingAccountFK != null) body += "<p>IppFundingAccountFK:" + model.IppFundingAccountFK.Value.ToString("N0") + "</p>";
                if (model.IceCheckFK != null) body += "<p>IceCheckFK:" + model.IceCheckFK.Value.ToString("N0") + "</p>";
                if (model.IcePaymentFK != null) body += "<p>IcePaymentFK:" + model.IcePaymentFK.Value.ToString("N0") + "</p>";

                var toEmail = email;
                var fromEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject names the XML table, which distinguishes this mail from the JSON
                // header notice.
                await SendMail(toEmail, fromEmail, "", "", body, "An item has been updated at " + serverName.ToUpper() + " in the ELVEDOR Upload WebService Xml table", true);
                toEmail = null;
                fromEmail = null;
                body = null;
            }

            if (cell != "")
            {
                // The SMS says 'Xml Import' so it can be told apart from the JSON header SMS.
                await SendSMS(cell, "ELVEDOR UploadWS Xml Import at " + serverName + " has been updated.", "", "35244", "", "");
            }
            #endregion
        }
        /// <summary>
        /// Notifies about an XML transaction row. It prints the same fields as the JSON transaction
        /// method, except that the parent key points to the XML upload header.
        /// </summary>
        public async Task SendUploadXmlTransWebServicesNotification(WsElvedorUploadFileXmlTrans model, CrudAction ac, string Receiver, bool IsConfirm)
        {
            #region email Resident Notification 
            var serverName = GetClientName();

            var email = "";
            var cell = "";
            (email, cell) = await GetEmailSmsAddress(model._TableName, model.EntryID, email, cell);

            if (email != "")
            {
                var body = "<h3>ELVEDOR Upload WebService (Xml transaction) notification</h3>";
                body += "<p>EntryID:" + model.EntryID.ToString() + "</p>";

                if (ac == CrudAction.Create) body += "<p>CreatedBy:" + model.CreatedBy.ToString() + "</p>";
                if (ac == CrudAction.Edit) body += "<p>UpdatedBy:" + model.UpdatedBy.ToString() + "</p>";
                if (ac == CrudAction.Delete) body += "<p>UpdatedBy:" + model.UpdatedBy.ToString() + "</p>";

                // This parent key ties the row to its XML upload header record.
                body += "<p>WsElvedorUploadFileXmlFK:" + model.WsElvedorUploadFileXmlFK.ToString() + "</p>";
                body += "<p>Amount:" + model.Amount.ToString("N0") + "</p>";
                // The same culture-dependent separators apply here as in the header methods'
                // DateConfirmed line.
                body += "<p>PaymentDate:" + model.PaymentDate.ToString("yyyy/MM/dd HH:mm:ss") + "</p>";
                body += "<p>Reference:" + model.Reference + "</p>";
                body += "<p>Remarks:" + model.Remarks + "</p>";
                body += "<p>VendorCode:" + model.VendorCode + "</p>";
                body += "<p>VendorName:" + model.VendorName + "</p>";
                body += "<p>VendorAcctNumber:" + model.VendorAcctNumber + "</p>";
                body += "<p>VendorBankCode:" + model.VendorBankCode + "</p>";
                if (model.Hash != null) body += "<p>Hash:" + model.Hash + "</p>";
                body += "<p>VendorFK:" + model.VendorFK.ToString() + "</p>";
                if (model.Responsecode != null) body += "<p>Responsecode:" + model.Responsecode + "</p>";
                if (model.Responsedesc != null) body += "<p>Responsedesc:" + model.Responsedesc + "</p>";
                if (model.SysRef != null) body += "<p>SysRef:" + model.SysRef + "</p>";

                var toEmail = email;
                var fromEmail = await CommonBusinessLogic.GetUserEmail();
                // Of the four subjects in this file, only this one names the XML transaction
                // table.
                await SendMail(toEmail, fromEmail, "", "", body, "An item has been updated at " + serverName.ToUpper() + " in the ELVEDOR Upload WebService Xml transaction table", true);
                toEmail = null;
                fromEmail = null;
                body = null;
            }

            if (cell != "")
            {
                // This SMS text differs from the other three only in the words 'Xml' and
                // 'transaction'.
                await SendSMS(cell, "ELVEDOR UploadWS Xml Import transaction at " + serverName + " has been updated.", "", "35244", "", "");
            }
            #endregion
        }

    }
}
