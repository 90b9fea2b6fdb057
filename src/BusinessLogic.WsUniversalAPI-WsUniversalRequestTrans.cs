/*
 * Sends email and SMS notices after a create, edit or delete on four record types: WsUniversalAPI,
 * WsUniversalRequest, WsUniversalRequestPin and WsUniversalRequestTrans, which the code links
 * through foreign-key fields. Every static method runs the same sequence. It reads the client
 * name, then asks Utils.GetEmailSmsAddress for recipients tied to the record's table name and
 * entry ID. It builds and sends an HTML body through Utils.SendMail only when an email address
 * comes back, and a one-line SMS through Utils.SendSMS only when a mobile number comes back. The
 * two channels are checked separately, so either, both or neither may fire, and the methods share
 * no state beyond their arguments.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the notice for a WsUniversalAPI record, with the actor line picked by the
        /// CrudAction and the optional XML, notes and response-endpoint fields added only when they
        /// are set.
        /// </summary>
        public async static Task WsUniversalAPI(WsUniversalAPI _WsUniversalAPI, ErpWeb.Services.MyCode.Utils.CrudAction _CrudAction)
        {

            // The client name is used twice: upper-cased inside the mail subject, and as it is
            // inside the SMS text.
            string ClientName = Utils.GetClientName();

            // Both start empty and are replaced by the tuple the lookup returns; an empty string
            // is the value that means no recipient for that channel below.
            var _EmailAddress = "";
            var _MobileMsisdn = "";
            (_EmailAddress, _MobileMsisdn) = await Utils.GetEmailSmsAddress(_WsUniversalAPI._TableName, _WsUniversalAPI.EntryID, _EmailAddress, _MobileMsisdn);
            // The whole mail body is built only inside this branch, so nothing is formatted when
            // no email address is configured for this table and entry.
            if (_EmailAddress != "")
            {
                // The bold heading names the record type, so a reader can tell which of the
                // sibling notices this mail came from.
                var _MailData = "<b>WsUniversalAPI</b><br/>";
                _MailData = _MailData + $"ENTRY ID: {_WsUniversalAPI.EntryID}<br/>";
                // These three checks are independent, but the action is a single value, so at most
                // one actor line is added. Create reports CreatedBy, while Edit and Delete both
                // report UpdatedBy. Any other action adds no actor line.
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    _MailData = _MailData + $"CREATED BY: {HttpUtility.HtmlEncode(_WsUniversalAPI.CreatedBy)}<br/>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    _MailData = _MailData + $"UPDATED BY: {HttpUtility.HtmlEncode(_WsUniversalAPI.UpdatedBy)}<br/>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    _MailData = _MailData + $"DELETED BY: {HttpUtility.HtmlEncode(_WsUniversalAPI.UpdatedBy)}<br/>";
                // Function name, endpoint and method are always written, even when empty, while
                // the fields below appear only when they are not null.
                _MailData = _MailData + $"Function Name: {HttpUtility.HtmlEncode(_WsUniversalAPI.FunctionName)}<br/>";
                _MailData = _MailData + $"HttpEndPoint: {HttpUtility.HtmlEncode(_WsUniversalAPI.HttpEndPoint)}<br/>";
                _MailData = _MailData + $"HttpMethod: {HttpUtility.HtmlEncode(_WsUniversalAPI.HttpMethod)}<br/>";
                // The null checks keep absent optional fields from showing up as bare labels in
                // the mail.
                if (_WsUniversalAPI.XmlRoot != null)
                    _MailData = _MailData + $"XmlRoot: {HttpUtility.HtmlEncode(_WsUniversalAPI.XmlRoot)}<br/>";
                if (_WsUniversalAPI.XmlRootUser != null)
                    _MailData = _MailData + $"XmlRootUser: {HttpUtility.HtmlEncode(_WsUniversalAPI.XmlRootUser)}<br/>";
                if (_WsUniversalAPI.XmlRootTrans != null)
                    _MailData = _MailData + $"XmlRootTrans: {HttpUtility.HtmlEncode(_WsUniversalAPI.XmlRootTrans)}<br/>";
                if (_WsUniversalAPI.Notes != null)
                    _MailData = _MailData + $"Notes: {HttpUtility.HtmlEncode(_WsUniversalAPI.Notes)}<br/>";
                if (_WsUniversalAPI.HttpResponseEndPoint != null)
                    _MailData = _MailData + $"HttpResponseEndPoint: {HttpUtility.HtmlEncode(_WsUniversalAPI.HttpResponseEndPoint)}<br/>";

                // The address from the lookup becomes the first SendMail argument.
                var _emailFrom = _EmailAddress;
                // The result of GetUserEmail is passed as the second SendMail argument, the slot
                // that the parameter-list comment below names _emailFromPassword.
                var _emailFromPassword = await CommonBusinessLogic.GetUserEmail();
                //string _from, string _emailFromPassword, string _to, string _bcc, string _body, string _subject, bool _isHtml, string _attachments, string[] _CopyTo
                await Utils.SendMail(_emailFrom, _emailFromPassword, "", "", _MailData, "DALTADOR NOTIFICATION --" + ClientName.ToUpper() + " ERP-POS Services--", true, "");
                _emailFrom = null;
                _emailFromPassword = null;
                _MailData = null;
            }
            // The SMS check does not depend on the email branch, so a text still goes out when no
            // mail address was found.
            if (_MobileMsisdn != "")
            {
                // The SMS carries only the client name and the table name, not the field values
                // that the mail lists.
                var _SMSData = $"A -{ClientName}- {_WsUniversalAPI._TableName} Record has been Added.";
                await Utils.SendSMS(_MobileMsisdn, _SMSData, "", "AGENTTRANS", "", "");
            }
        }

        /// <summary>
        /// Builds the notice for a WsUniversalRequest record with the same lookup, actor-line and
        /// send sequence as WsUniversalAPI, but listing request fields such as the API key, user
        /// name, token details and merchant code.
        /// </summary>
        public async static Task WsUniversalRequest(WsUniversalRequest _WsUniversalRequest, ErpWeb.Services.MyCode.Utils.CrudAction _CrudAction)
        {

            string ClientName = Utils.GetClientName();

            var _EmailAddress = "";
            var _MobileMsisdn = "";
            (_EmailAddress, _MobileMsisdn) = await Utils.GetEmailSmsAddress(_WsUniversalRequest._TableName, _WsUniversalRequest.EntryID, _EmailAddress, _MobileMsisdn);
            if (_EmailAddress != "")
            {
                var _MailData = "<b>WsUniversalRequest</b><br/>";
                _MailData = _MailData + $"ENTRY ID: {_WsUniversalRequest.EntryID}<br/>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    _MailData = _MailData + $"CREATED BY: {HttpUtility.HtmlEncode(_WsUniversalRequest.CreatedBy)}<br/>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    _MailData = _MailData + $"UPDATED BY: {HttpUtility.HtmlEncode(_WsUniversalRequest.UpdatedBy)}<br/>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    _MailData = _MailData + $"DELETED BY: {HttpUtility.HtmlEncode(_WsUniversalRequest.UpdatedBy)}<br/>";
                // WsUniversalAPIFK is passed to HtmlEncode directly, so the value is encoded
                // through its text form.
                _MailData = _MailData + $"WsUniversalAPIFK: {HttpUtility.HtmlEncode(_WsUniversalRequest.WsUniversalAPIFK)}<br/>";
                _MailData = _MailData + $"UserName: {HttpUtility.HtmlEncode(_WsUniversalRequest.UserName)}<br/>";
                _MailData = _MailData + $"EncryptedPassword: {HttpUtility.HtmlEncode(_WsUniversalRequest.EncryptedPassword)}<br/>";
                if (_WsUniversalRequest.GrantType != null)
                    _MailData = _MailData + $"GrantType: {HttpUtility.HtmlEncode(_WsUniversalRequest.GrantType)}<br/>";
                if (_WsUniversalRequest.AccessToken != null)
                    _MailData = _MailData + $"AccessToken: ********<br/>";
                if (_WsUniversalRequest.TokenType != null)
                    _MailData = _MailData + $"TokenType: {HttpUtility.HtmlEncode(_WsUniversalRequest.TokenType)}<br/>";
                if (_WsUniversalRequest.ExpiresIn != null)
                    _MailData = _MailData + $"ExpiresIn: {HttpUtility.HtmlEncode(_WsUniversalRequest.ExpiresIn)}<br/>";
                if (_WsUniversalRequest.Issued != null)
                    _MailData = _MailData + $"Issued: {_WsUniversalRequest.Issued.Value.ToString("dd-MMMM-yyyy, HH:mm:ss")}<br/>";
                if (_WsUniversalRequest.Expires != null)
                    _MailData = _MailData + $"Expires: {_WsUniversalRequest.Expires.Value.ToString("dd-MMMM-yyyy, HH:mm:ss")}<br/>";
                if (_WsUniversalRequest.Error != null)
                    _MailData = _MailData + $"Error: {HttpUtility.HtmlEncode(_WsUniversalRequest.Error)}<br/>";
                if (_WsUniversalRequest.ErrorDescription != null)
                    _MailData = _MailData + $"ErrorDescription: {HttpUtility.HtmlEncode(_WsUniversalRequest.ErrorDescription)}<br/>";
                // MerchantCode is written without a null check, unlike SysRef below, so its label
                // always appears.
                _MailData = _MailData + $"MerchantCode: {HttpUtility.HtmlEncode(_WsUniversalRequest.MerchantCode)}<br/>";
                if (_WsUniversalRequest.SysRef != null)
                    _MailData = _MailData + $"SysRef: {HttpUtility.HtmlEncode(_WsUniversalRequest.SysRef)}<br/>";

                var _emailFrom = _EmailAddress;
                var _emailFromPassword = await CommonBusinessLogic.GetUserEmail();
                //string _from, string _emailFromPassword, string _to, string _bcc, string _body, string _subject, bool _isHtml, string _attachments, string[] _CopyTo
                await Utils.SendMail(_emailFrom, _emailFromPassword, "", "", _MailData, "DALTADOR NOTIFICATION --" + ClientName.ToUpper() + " ERP-POS Services--", true, "");
                _emailFrom = null;
                _emailFromPassword = null;
                _MailData = null;
            }
            if (_MobileMsisdn != "")
            {
                var _SMSData = $"A -{ClientName}- {_WsUniversalRequest._TableName} Record has been Added.";
                await Utils.SendSMS(_MobileMsisdn, _SMSData, "", "AGENTTRANS", "", "");
            }
        }

        /// <summary>
        /// Builds the notice for a WsUniversalRequestPin record, listing its parent request key,
        /// unique reference, amount and the optional PIN and SysRef.
        /// </summary>
        public async static Task WsUniversalRequestPin(WsUniversalRequestPin _WsUniversalRequestPin, ErpWeb.Services.MyCode.Utils.CrudAction _CrudAction)
        {

            string ClientName = Utils.GetClientName();

            var _EmailAddress = "";
            var _MobileMsisdn = "";
            (_EmailAddress, _MobileMsisdn) = await Utils.GetEmailSmsAddress(_WsUniversalRequestPin._TableName, _WsUniversalRequestPin.EntryID, _EmailAddress, _MobileMsisdn);
            if (_EmailAddress != "")
            {
                var _MailData = "<b>WsUniversalRequestPin</b><br/>";
                _MailData = _MailData + $"ENTRY ID: {_WsUniversalRequestPin.EntryID}<br/>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    _MailData = _MailData + $"CREATED BY: {HttpUtility.HtmlEncode(_WsUniversalRequestPin.CreatedBy)}<br/>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    _MailData = _MailData + $"UPDATED BY: {HttpUtility.HtmlEncode(_WsUniversalRequestPin.UpdatedBy)}<br/>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    _MailData = _MailData + $"DELETED BY: {HttpUtility.HtmlEncode(_WsUniversalRequestPin.UpdatedBy)}<br/>";
                _MailData = _MailData + $"WsUniversalRequestFK: {HttpUtility.HtmlEncode(_WsUniversalRequestPin.WsUniversalRequestFK)}<br/>";
                _MailData = _MailData + $"UniqueRef: {HttpUtility.HtmlEncode(_WsUniversalRequestPin.UniqueRef)}<br/>";
                // The pattern "#,#0.00" groups thousands and always shows two decimals, so 1234.5
                // renders as "1,234.50" and 0 as "0.00", with separators from the current culture.
                _MailData = _MailData + $"Amount: {_WsUniversalRequestPin.Amount.ToString("#,#0.00")}<br/>";
                if (_WsUniversalRequestPin.PIN != null)
                    _MailData = _MailData + $"PIN: {HttpUtility.HtmlEncode(_WsUniversalRequestPin.PIN)}<br/>";
                if (_WsUniversalRequestPin.SysRef != null)
                    _MailData = _MailData + $"SysRef: {HttpUtility.HtmlEncode(_WsUniversalRequestPin.SysRef)}<br/>";

                var _emailFrom = _EmailAddress;
                var _emailFromPassword = await CommonBusinessLogic.GetUserEmail();
                //string _from, string _emailFromPassword, string _to, string _bcc, string _body, string _subject, bool _isHtml, string _attachments, string[] _CopyTo
                await Utils.SendMail(_emailFrom, _emailFromPassword, "", "", _MailData, "DALTADOR NOTIFICATION --" + ClientName.ToUpper() + " ERP-POS Services--", true, "");
                _emailFrom = null;
                _emailFromPassword = null;
                _MailData = null;
            }
            if (_MobileMsisdn != "")
            {
                var _SMSData = $"A -{ClientName}- {_WsUniversalRequestPin._TableName} Record has been Added.";
                await Utils.SendSMS(_MobileMsisdn, _SMSData, "", "AGENTTRANS", "", "");
            }
        }

        /// <summary>
        /// Builds the notice for a WsUniversalRequestTrans record. Its only detail line is a
        /// merchant code read through the parent PIN and request records.
        /// </summary>
        public async static Task WsUniversalRequestTrans(WsUniversalRequestTrans _WsUniversalRequestTrans, ErpWeb.Services.MyCode.Utils.CrudAction _CrudAction)
        {

            string ClientName = Utils.GetClientName();

            var _EmailAddress = "";
            var _MobileMsisdn = "";
            (_EmailAddress, _MobileMsisdn) = await Utils.GetEmailSmsAddress(_WsUniversalRequestTrans._TableName, _WsUniversalRequestTrans.EntryID, _EmailAddress, _MobileMsisdn);
            if (_EmailAddress != "")
            {
                // Unlike its siblings, this body has no bold heading line and starts directly with
                // the entry ID.
                var _MailData = $"ENTRY ID: {_WsUniversalRequestTrans.EntryID}<br/>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    _MailData = _MailData + $"CREATED BY: {HttpUtility.HtmlEncode(_WsUniversalRequestTrans.CreatedBy)}<br/>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    _MailData = _MailData + $"UPDATED BY: {HttpUtility.HtmlEncode(_WsUniversalRequestTrans.UpdatedBy)}<br/>";
                if (_CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    _MailData = _MailData + $"DELETED BY: {HttpUtility.HtmlEncode(_WsUniversalRequestTrans.UpdatedBy)}<br/>";
                // The null-conditional chain walks from the transaction to its PIN record and on
                // to that record's request. If either navigation property is null, the chain
                // yields null instead of throwing, and the label is still written.
                _MailData = _MailData + $"MerchantCode: {HttpUtility.HtmlEncode(_WsUniversalRequestTrans.WsUniversalRequestPinWsUniversalRequestPinFK?.WsUniversalRequestWsUniversalRequestFK?.MerchantCode)}<br/>";

                var _emailFrom = _EmailAddress;
                var _emailFromPassword = await CommonBusinessLogic.GetUserEmail();
                //string _from, string _emailFromPassword, string _to, string _bcc, string _body, string _subject, bool _isHtml, string _attachments, string[] _CopyTo
                await Utils.SendMail(_emailFrom, _emailFromPassword, "", "", _MailData, "DALTADOR NOTIFICATION --" + ClientName.ToUpper() + " ERP-POS Services--", true, "");
                _emailFrom = null;
                _emailFromPassword = null;
                _MailData = null;
            }
            if (_MobileMsisdn != "")
            {
                // As in the other methods, the SMS names only the client and the table, whatever
                // the action was.
                var _SMSData = $"A -{ClientName}- {_WsUniversalRequestTrans._TableName} Record has been Added.";
                await Utils.SendSMS(_MobileMsisdn, _SMSData, "", "AGENTTRANS", "", "");
            }
        }

    }
}
