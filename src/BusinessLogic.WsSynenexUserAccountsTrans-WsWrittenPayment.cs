/*
 * Sends a notice when a WsSynenexUserAccountsTrans, WsSynenexUserNameReset, PaymentGatewayRole,
 * WsWrittenApi or WsWrittenPayment record is created, edited or deleted. The notice goes to the
 * e-mail address and phone number that Utils.GetEmailSmsAddress returns for the record's table and
 * EntryID. Every method runs the same steps in the same order: read the client name, look up
 * recipients, build an HTML body one row per field, fetch the sender address, send the mail, then
 * send the SMS. The methods share no state. Each call is awaited in turn and nothing is caught, so
 * a failure at one step stops the steps after it.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;
using DataTable = System.Data.DataTable;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region cs_AfterCreate
        /// <summary>
        /// Builds an HTML e-mail of the record's fields and a short SMS after a
        /// WsSynenexUserAccountsTrans record is created, edited or deleted; task picks which who-line
        /// the e-mail carries.
        /// </summary>
        public async Task AfterCreateWsSynenexUserAccountsTrans(WsSynenexUserAccountsTrans obj, Utils.CrudAction task, string callerInfo = "", bool isSystemCall = false)
        {
            // The client name is read once and used twice: upper-cased in the mail subject and in
            // its own casing in the SMS.
            string clientName = Utils.GetClientName();
            // Both strings start empty and are replaced by the pair GetEmailSmsAddress returns. A
            // channel whose returned value is still the empty string is skipped.
            string sendToEmail = "";
            string sendToPhoneNumber = "";
            (sendToEmail, sendToPhoneNumber) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, sendToEmail, sendToPhoneNumber);
            // Mail and SMS are tested separately, so one record can produce an e-mail, an SMS,
            // both or neither. Because SendMail is awaited before the SMS branch and no exception
            // is caught, a mail failure leaves the SMS unsent.
            if (sendToEmail != "")
            {
                // With a client name of demo, the finished subject reads DEMO
                // WsSynenexUserAccountsTrans Record Notification.
                string mailSubject = "WsSynenexUserAccountsTrans Record Notification";
                // The opening sentence says created/updated for every task, Delete included. Only
                // the who-line added below tells the actions apart.
                string strBody = "WsSynenexUserAccountsTrans Record has been created/updated. Details:<br/><br/>";
                // EntryID is the same key used for the recipient lookup, so the notice names the
                // record the addresses were chosen for. It is written with ToString and no
                // HtmlEncode, and each row ends in <br/> so the body shows one field per line.
                strBody += "<strong>EntryID</strong>: " + obj.EntryID.ToString() + "<br/>";
                // The three checks are mutually exclusive, so a CrudAction other than Create, Edit
                // or Delete adds no who-line at all.
                if (task == CrudAction.Create)
                    strBody += "<strong>CreatedBy</strong>: " + HttpUtility.HtmlEncode(obj.CreatedBy.ToString()) + "<br/>";
                if (task == CrudAction.Edit)
                    strBody += "<strong>UpdatedBy</strong>: " + HttpUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br/>";
                // On delete, the name shown as DeletedBy is read from UpdatedBy.
                if (task == CrudAction.Delete)
                    strBody += "<strong>DeletedBy</strong>: " + HttpUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br/>";
                // Unlike the nullable fields further down, this key row is written for every
                // record.
                strBody += "<strong>WsSynenexUserAccountsFK</strong>: " + obj.WsSynenexUserAccountsFK.ToString() + "<br/>";
                // Text fields pass through HtmlEncode, so a value holding <, > or & shows as text
                // and cannot alter the body's markup.
                strBody += "<strong>InstitutionCode</strong>: " + HttpUtility.HtmlEncode(obj.InstitutionCode) + "<br/>";
                strBody += "<strong>AccountNumber</strong>: " + HttpUtility.HtmlEncode(obj.AccountNumber) + "<br/>";
                strBody += "<strong>AccountName</strong>: " + HttpUtility.HtmlEncode(obj.AccountName) + "<br/>";
                // Nullable fields add a row only when they hold a value, so a missing value drops
                // the row instead of printing an empty one.
                if (obj.CustomerBankAccountFK != null)
                    strBody += "<strong>CustomerBankAccountFK</strong>: " + Convert.ToDecimal(obj.CustomerBankAccountFK.Value).ToString("F") + "<br/>";
                if (obj.SysRef != null)
                    strBody += "<strong>SysRef</strong>: " + HttpUtility.HtmlEncode(obj.SysRef) + "<br/>";

                // The body is complete here. mailBody and mailAddress are plain aliases of the
                // built string and the looked-up address, handed to SendMail below.
                var mailBody = strBody;
                var mailAddress = sendToEmail;
                // The sender is the current user's address, so the notice comes from whoever made
                // the change.
                var mailFrom = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name, a space, then the fixed subject
                // text.
                await Utils.SendMail(mailAddress, mailFrom, "", "", mailBody, $"{clientName.ToUpper()} {mailSubject}",  true, "", new string[] { });
            }
            // This is tested after the mail branch whether or not an e-mail went out, so an
            // SMS-only recipient still gets the text.
            if (sendToPhoneNumber != "")
            {
                // The wording is fixed and the same for create, edit and delete.
                var msg = "WsSynenexUserAccountsTrans Record has been created/updated.";
                // The SMS holds only the client name, in its own casing, and a fixed sentence; no
                // field values go out by SMS.
                await Utils.SendSMS(sendToPhoneNumber, $"{clientName} - {msg}", "", "BusinessLogic", "", "");
            }
        }

        /// <summary>
        /// Same notice pattern for WsSynenexUserNameReset records, adding the response code and date
        /// when they are set.
        /// </summary>
        public async Task AfterCreateWsSynenexUserNameReset(WsSynenexUserNameReset obj, Utils.CrudAction task, string callerInfo = "", bool isSystemCall = false)
        {
            string clientName = Utils.GetClientName();
            string sendToEmail = "";
            string sendToPhoneNumber = "";
            (sendToEmail, sendToPhoneNumber) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, sendToEmail, sendToPhoneNumber);
            if (sendToEmail != "")
            {
                string mailSubject = "WsSynenexUserNameReset Record Notification";
                string strBody = "WsSynenexUserNameReset Record has been created/updated. Details:<br/><br/>";
                // The same steps as the accounts method follow. At most one of the three who-lines
                // is added, chosen by task.
                strBody += "<strong>EntryID</strong>: " + obj.EntryID.ToString() + "<br/>";
                if (task == CrudAction.Create)
                    strBody += "<strong>CreatedBy</strong>: " + HttpUtility.HtmlEncode(obj.CreatedBy.ToString()) + "<br/>";
                if (task == CrudAction.Edit)
                    strBody += "<strong>UpdatedBy</strong>: " + HttpUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br/>";
                if (task == CrudAction.Delete)
                    strBody += "<strong>DeletedBy</strong>: " + HttpUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br/>";
                strBody += "<strong>WsNibssppApiFK</strong>: " + obj.WsNibssppApiFK.ToString() + "<br/>";
                strBody += "<strong>RequestID</strong>: " + HttpUtility.HtmlEncode(obj.RequestID) + "<br/>";
                strBody += "<strong>Username</strong>: " + HttpUtility.HtmlEncode(obj.Username) + "<br/>";
                // The HashedPassword row always shows eight asterisks, and the field itself is
                // never read here.
                strBody += "<strong>HashedPassword</strong>: ********<br/>";
                // ToString runs before encoding, so this field need not be a string.
                strBody += "<strong>PrincipalInstitutionCode</strong>: " + HttpUtility.HtmlEncode(obj.PrincipalInstitutionCode.ToString()) + "<br/>";
                // ResponseCode and ResponseDate each add a row only when non-null, so a record
                // without a response lists neither.
                if (obj.ResponseCode != null)
                    strBody += "<strong>ResponseCode</strong>: " + HttpUtility.HtmlEncode(obj.ResponseCode) + "<br/>";
                // The T in the pattern is copied literally and HH is the 24-hour clock, so a time
                // of 2:05:09 PM ends the value in T14:05:09.
                if (obj.ResponseDate != null)
                    strBody += "<strong>ResponseDate</strong>: " + Convert.ToDateTime(obj.ResponseDate.Value).ToString("yyyy-MM-ddTHH:mm:ss") + "<br/>";
                if (obj.SysRef != null)
                    strBody += "<strong>SysRef</strong>: " + HttpUtility.HtmlEncode(obj.SysRef) + "<br/>";

                var mailBody = strBody;
                var mailAddress = sendToEmail;
                // The sender address is fetched only inside the mail branch, so a notice that goes
                // out by SMS alone never calls GetUserEmail.
                var mailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailAddress, mailFrom, "", "", mailBody, $"{clientName.ToUpper()} {mailSubject}",  true, "", new string[] { });
            }
            if (sendToPhoneNumber != "")
            {
                var msg = "WsSynenexUserNameReset Record has been created/updated.";
                await Utils.SendSMS(sendToPhoneNumber, $"{clientName} - {msg}", "", "BusinessLogic", "", "");
            }
        }

        /// <summary>
        /// Same notice pattern for PaymentGatewayRole records; the e-mail lists only the gateway
        /// key, the role name and SysRef when set.
        /// </summary>
        public async Task AfterCreatePaymentGatewayRole(PaymentGatewayRole obj, Utils.CrudAction task, string callerInfo = "", bool isSystemCall = false)
        {
            string clientName = Utils.GetClientName();
            string sendToEmail = "";
            string sendToPhoneNumber = "";
            (sendToEmail, sendToPhoneNumber) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, sendToEmail, sendToPhoneNumber);
            if (sendToEmail != "")
            {
                string mailSubject = "PaymentGatewayRole Record Notification";
                string strBody = "PaymentGatewayRole Record has been created/updated. Details:<br/><br/>";
                strBody += "<strong>EntryID</strong>: " + obj.EntryID.ToString() + "<br/>";
                if (task == CrudAction.Create)
                    strBody += "<strong>CreatedBy</strong>: " + HttpUtility.HtmlEncode(obj.CreatedBy.ToString()) + "<br/>";
                if (task == CrudAction.Edit)
                    strBody += "<strong>UpdatedBy</strong>: " + HttpUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br/>";
                if (task == CrudAction.Delete)
                    strBody += "<strong>DeletedBy</strong>: " + HttpUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br/>";
                // PaymentGatewayRole has no nullable key, so SysRef is the only row that can be
                // left out.
                strBody += "<strong>PaymentGatewayFK</strong>: " + obj.PaymentGatewayFK.ToString() + "<br/>";
                strBody += "<strong>RoleName</strong>: " + HttpUtility.HtmlEncode(obj.RoleName) + "<br/>";
                if (obj.SysRef != null)
                    strBody += "<strong>SysRef</strong>: " + HttpUtility.HtmlEncode(obj.SysRef) + "<br/>";

                var mailBody = strBody;
                var mailAddress = sendToEmail;
                var mailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailAddress, mailFrom, "", "", mailBody, $"{clientName.ToUpper()} {mailSubject}",  true, "", new string[] { });
            }
            if (sendToPhoneNumber != "")
            {
                var msg = "PaymentGatewayRole Record has been created/updated.";
                await Utils.SendSMS(sendToPhoneNumber, $"{clientName} - {msg}", "", "BusinessLogic", "", "");
            }
        }

        /// <summary>
        /// Same notice pattern for WsWrittenApi records; function name, endpoint and method are
        /// always listed, the other fields only when not null.
        /// </summary>
        public async Task AfterCreateWsWrittenApi(WsWrittenApi obj, Utils.CrudAction task, string callerInfo = "", bool isSystemCall = false)
        {
            // WsWrittenApi prints no key fields. After the who-line its body holds only text
            // fields, each passed through HtmlEncode.
            string clientName = Utils.GetClientName();
            string sendToEmail = "";
            string sendToPhoneNumber = "";
            (sendToEmail, sendToPhoneNumber) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, sendToEmail, sendToPhoneNumber);
            if (sendToEmail != "")
            {
                string mailSubject = "WsWrittenApi Record Notification";
                string strBody = "WsWrittenApi Record has been created/updated. Details:<br/><br/>";
                strBody += "<strong>EntryID</strong>: " + obj.EntryID.ToString() + "<br/>";
                if (task == CrudAction.Create)
                    strBody += "<strong>CreatedBy</strong>: " + HttpUtility.HtmlEncode(obj.CreatedBy.ToString()) + "<br/>";
                if (task == CrudAction.Edit)
                    strBody += "<strong>UpdatedBy</strong>: " + HttpUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br/>";
                if (task == CrudAction.Delete)
                    strBody += "<strong>DeletedBy</strong>: " + HttpUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br/>";
                // These three rows always print. If one of these fields is null, HtmlEncode passes
                // the null on and string concatenation turns it into nothing, so only the label
                // shows.
                strBody += "<strong>FunctionName</strong>: " + HttpUtility.HtmlEncode(obj.FunctionName) + "<br/>";
                strBody += "<strong>HttpEndPoint</strong>: " + HttpUtility.HtmlEncode(obj.HttpEndPoint) + "<br/>";
                strBody += "<strong>HttpMethod</strong>: " + HttpUtility.HtmlEncode(obj.HttpMethod) + "<br/>";
                // Only null is tested, so an empty string still prints its label with a blank
                // value.
                if (obj.XmlRoot != null)
                    strBody += "<strong>XmlRoot</strong>: " + HttpUtility.HtmlEncode(obj.XmlRoot) + "<br/>";
                if (obj.XmlRootUser != null)
                    strBody += "<strong>XmlRootUser</strong>: " + HttpUtility.HtmlEncode(obj.XmlRootUser) + "<br/>";
                if (obj.XmlRootTrans != null)
                    strBody += "<strong>XmlRootTrans</strong>: " + HttpUtility.HtmlEncode(obj.XmlRootTrans) + "<br/>";
                if (obj.Notes != null)
                    strBody += "<strong>Notes</strong>: " + HttpUtility.HtmlEncode(obj.Notes) + "<br/>";
                if (obj.HttpResponseEndPoint != null)
                    strBody += "<strong>HttpResponseEndPoint</strong>: " + HttpUtility.HtmlEncode(obj.HttpResponseEndPoint) + "<br/>";

                var mailBody = strBody;
                var mailAddress = sendToEmail;
                var mailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailAddress, mailFrom, "", "", mailBody, $"{clientName.ToUpper()} {mailSubject}",  true, "", new string[] { });
            }
            if (sendToPhoneNumber != "")
            {
                var msg = "WsWrittenApi Record has been created/updated.";
                await Utils.SendSMS(sendToPhoneNumber, $"{clientName} - {msg}", "", "BusinessLogic", "", "");
            }
        }

        /// <summary>
        /// Same notice pattern for WsWrittenPayment records, listing the API key, session and, when
        /// set, the bank account key and SysRef.
        /// </summary>
        public async Task AfterCreateWsWrittenPayment(WsWrittenPayment obj, Utils.CrudAction task, string callerInfo = "", bool isSystemCall = false)
        {
            string clientName = Utils.GetClientName();
            string sendToEmail = "";
            string sendToPhoneNumber = "";
            (sendToEmail, sendToPhoneNumber) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, sendToEmail, sendToPhoneNumber);
            if (sendToEmail != "")
            {
                string mailSubject = "WsWrittenPayment Record Notification";
                string strBody = "WsWrittenPayment Record has been created/updated. Details:<br/><br/>";
                strBody += "<strong>EntryID</strong>: " + obj.EntryID.ToString() + "<br/>";
                if (task == CrudAction.Create)
                    strBody += "<strong>CreatedBy</strong>: " + HttpUtility.HtmlEncode(obj.CreatedBy.ToString()) + "<br/>";
                if (task == CrudAction.Edit)
                    strBody += "<strong>UpdatedBy</strong>: " + HttpUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br/>";
                if (task == CrudAction.Delete)
                    strBody += "<strong>DeletedBy</strong>: " + HttpUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br/>";
                // Only the key is shown. No fields of the referenced WsWrittenApi record are
                // looked up.
                strBody += "<strong>WsWrittenApiFK</strong>: " + obj.WsWrittenApiFK.ToString() + "<br/>";
                // SessionID is converted with ToString before encoding, so any value type prints
                // here.
                strBody += "<strong>SessionID</strong>: " + HttpUtility.HtmlEncode(obj.SessionID.ToString()) + "<br/>";
                // Convert.ToDecimal followed by ToString("F") prints the key in fixed-point form
                // with the culture's default decimal count. Under en-US, a key of 42 shows as
                // 42.00.
                if (obj.CustomerBankAccountsFK != null)
                    strBody += "<strong>CustomerBankAccountsFK</strong>: " + Convert.ToDecimal(obj.CustomerBankAccountsFK.Value).ToString("F") + "<br/>";
                if (obj.SysRef != null)
                    strBody += "<strong>SysRef</strong>: " + HttpUtility.HtmlEncode(obj.SysRef) + "<br/>";

                var mailBody = strBody;
                var mailAddress = sendToEmail;
                var mailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailAddress, mailFrom, "", "", mailBody, $"{clientName.ToUpper()} {mailSubject}",  true, "", new string[] { });
            }
            if (sendToPhoneNumber != "")
            {
                var msg = "WsWrittenPayment Record has been created/updated.";
                await Utils.SendSMS(sendToPhoneNumber, $"{clientName} - {msg}", "", "BusinessLogic", "", "");
            }
        }
        #endregion cs_AfterCreate
    }
}
