/*
 * Sends email and SMS notices when a WsRmtGatewayFunctions, WsRmtGetMerchantsHdr,
 * WsRmtDeactivateMerchantIn or WsRmtDeactivateMerchantOut record is created, edited or disabled.
 * Each notice method passes the record's table name and EntryID to Utils.GetEmailSmsAddress to get
 * recipient strings. It then sends an HTML email listing the record's fields if an email string
 * came back, and a short labelled SMS if an SMS string came back. The companion methods that take
 * only the record and action switch on the action with no work in any branch, so they finish at
 * once. The methods share no state; each reads only the record passed to it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.Common;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region WsRmtGatewayFunctions

        /// <summary>
        /// Builds and sends the gateway-functions notice. Email and SMS are independent: either,
        /// both or neither may go out, depending only on which recipient strings are non-empty.
        /// </summary>
        static async Task WRMB(WsRmtGatewayFunctions _sObj, Utils.CrudAction _crdAction, string _extra, bool _flag)
        {
            // Read once and used in both messages: uppercased in the email subject, as-is in the
            // SMS text.
            var clientName = Utils.GetClientName();
            var smsStr = "";
            var emailStr = "";

            (emailStr, smsStr) = await Utils.GetEmailSmsAddress(_sObj._TableName, _sObj.EntryID, emailStr, smsStr);

            // An empty email string means no email recipients, so the email body is not built and
            // no sender lookup is made.
            if (emailStr != "")
            {
                // Body lines are joined with "<br>" so that each field shows on its own line in
                // the HTML mail. For example, a Create of EntryID 7 by CreatedBy 3 starts "ENTRY
                // ID: 7<br>Draft Creator ID: 3<br>".
                var bodyTemp = "ENTRY ID: " + _sObj.EntryID + "<br>";
                // At most one of these three lines is added, since the action can match only one.
                // For any other action value, no actor line is added.
                if (_crdAction == Utils.CrudAction.Create) bodyTemp += "Draft Creator ID: " + _sObj.CreatedBy + "<br>";
                if (_crdAction == Utils.CrudAction.Edit) bodyTemp += "Last Editor ID: " + _sObj.UpdatedBy + "<br>";
                if (_crdAction == Utils.CrudAction.Delete) bodyTemp += "Disabled By ID: " + _sObj.UpdatedBy + "<br>";
                bodyTemp += "FunctionName: " + _sObj.FunctionName + "<br>";
                // Optional fields are listed only when they are non-null, so absent values leave
                // out their whole line rather than printing an empty label. Required fields are
                // always printed.
                if (_sObj.FunctionCode != null) bodyTemp += "FunctionCode: " + _sObj.FunctionCode + "<br>";
                bodyTemp += "HttpEndPoint: " + _sObj.HttpEndPoint + "<br>";
                bodyTemp += "HttpMethod: " + _sObj.HttpMethod + "<br>";
                if (_sObj.Notes != null) bodyTemp += "Notes: " + _sObj.Notes + "<br>";
                if (_sObj.HttpResponseEndPoint != null) bodyTemp += "HttpResponseEndPoint: " + _sObj.HttpResponseEndPoint + "<br>";
                var mailTo = emailStr;
                // The sender address is looked up only when an email will actually be sent.
                var mailFrom = await CommonBusinessLogic.GetUserEmail();
                // Awaited before the SMS step, so an exception thrown here propagates and the SMS
                // below is never attempted.
                await Utils.SendMail(mailTo, mailFrom, "", "", bodyTemp, clientName.ToUpper() + " - RMT GATEWAY FUNCTIONS MAPPING", true, "");
            }
            // The SMS is sent whether or not an email went out above.
            if (smsStr != "")
            {
                // The SMS carries only the fixed label and the client name with a trailing " - ",
                // and none of the record's fields.
                var SMStoSend = "RMT GATEWAY FUNCTIONS MAPPING " + clientName + " - ";
                await Utils.SendSMS(smsStr, SMStoSend, "", "9421", "", "");
            }
        }

        /// <summary>
        /// Every CrudAction case ends in break with no other statement, and no other value is
        /// handled, so awaiting this completes with no effect for any action.
        /// </summary>
        static async Task VRMB(WsRmtGatewayFunctions _sObj, Utils.CrudAction _crdAction)
        {
            switch (_crdAction)
            {
                case Utils.CrudAction.Create:
                    {
                        break;
                    }
                case Utils.CrudAction.Edit:
                    {
                        break;
                    }
                case Utils.CrudAction.Delete:
                    {
                        break;
                    }
            }

        }

        #endregion
        #region WsRmtGetMerchantsHdr

        /// <summary>
        /// Same flow as the gateway-functions notice, but for a merchants header record. The body
        /// adds its request fields and its foreign keys to the gateway function and the sender.
        /// </summary>
        static async Task YRMB(WsRmtGetMerchantsHdr _sObj, Utils.CrudAction _crdAction, string _extra, bool _flag)
        {
            var clientName = Utils.GetClientName();
            var smsStr = "";
            var emailStr = "";

            (emailStr, smsStr) = await Utils.GetEmailSmsAddress(_sObj._TableName, _sObj.EntryID, emailStr, smsStr);

            if (emailStr != "")
            {
                var bodyTemp = "ENTRY ID: " + _sObj.EntryID + "<br>";
                if (_crdAction == Utils.CrudAction.Create) bodyTemp += "Draft Creator ID: " + _sObj.CreatedBy + "<br>";
                if (_crdAction == Utils.CrudAction.Edit) bodyTemp += "Last Editor ID: " + _sObj.UpdatedBy + "<br>";
                if (_crdAction == Utils.CrudAction.Delete) bodyTemp += "Disabled By ID: " + _sObj.UpdatedBy + "<br>";
                // The foreign keys and the REQUEST_* fields are appended without a null check, so
                // they always appear in the body even when empty.
                bodyTemp += "WsRmtGatewayFunctionsFK: " + _sObj.WsRmtGatewayFunctionsFK + "<br>";
                bodyTemp += "REQUEST_ID: " + _sObj.REQUEST_ID + "<br>";
                bodyTemp += "REQUEST_TS: " + _sObj.REQUEST_TS + "<br>";
                bodyTemp += "REQUEST_HASH: " + _sObj.REQUEST_HASH + "<br>";
                if (_sObj.SenderName != null) bodyTemp += "SenderName: " + _sObj.SenderName + "<br>";
                if (_sObj.SenderId != null) bodyTemp += "SenderId: " + _sObj.SenderId + "<br>";
                bodyTemp += "SenderFK: " + _sObj.SenderFK + "<br>";
                // The recipient assignment shares this line with the SysRef check but runs whether
                // or not SysRef is null.
                if (_sObj.SysRef != null) bodyTemp += "SysRef: " + _sObj.SysRef + "<br>"; var mailTo = emailStr;
                var mailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailTo, mailFrom, "", "", bodyTemp, clientName.ToUpper() + " - RMT_GET_MERCHANTS_HDR", true, "");
            }
            if (smsStr != "")
            {
                var SMStoSend = "RMT_GET_MERCHANTS_HDR " + clientName + " - ";
                await Utils.SendSMS(smsStr, SMStoSend, "", "9421", "", "");
            }
        }

        /// <summary>
        /// The action switch for merchants header records does nothing in any branch, just like the
        /// gateway-functions one.
        /// </summary>
        static async Task XRMB(WsRmtGetMerchantsHdr _sObj, Utils.CrudAction _crdAction)
        {
            switch (_crdAction)
            {
                case Utils.CrudAction.Create:
                    {
                        break;
                    }
                case Utils.CrudAction.Edit:
                    {
                        break;
                    }
                case Utils.CrudAction.Delete:
                    {
                        break;
                    }
            }

        }

        #endregion
        #region WsRmtGetMerchantsIn

        /// <summary>
        /// WsRmtGetMerchantsIn has only this action switch here and no notice method. Each branch
        /// just breaks.
        /// </summary>
        static async Task ZRMB(WsRmtGetMerchantsIn _sObj, Utils.CrudAction _crdAction)
        {
            switch (_crdAction)
            {
                case Utils.CrudAction.Create:
                    {
                        break;
                    }
                case Utils.CrudAction.Edit:
                    {
                        break;
                    }
                case Utils.CrudAction.Delete:
                    {
                        break;
                    }
            }

        }

        #endregion
        #region WsRmtDeactivateMerchantIn

        /// <summary>
        /// Notice for a deactivate-merchant input record. It lists the header foreign key, the
        /// merchantId and the MerchantFK unconditionally, and the date, transaction and SysRef only
        /// when set.
        /// </summary>
        static async Task SRMB(WsRmtDeactivateMerchantIn _sObj, Utils.CrudAction _crdAction, string _extra, bool _flag)
        {
            var clientName = Utils.GetClientName();
            var smsStr = "";
            var emailStr = "";

            (emailStr, smsStr) = await Utils.GetEmailSmsAddress(_sObj._TableName, _sObj.EntryID, emailStr, smsStr);

            if (emailStr != "")
            {
                var bodyTemp = "ENTRY ID: " + _sObj.EntryID + "<br>";
                if (_crdAction == Utils.CrudAction.Create) bodyTemp += "Draft Creator ID: " + _sObj.CreatedBy + "<br>";
                if (_crdAction == Utils.CrudAction.Edit) bodyTemp += "Last Editor ID: " + _sObj.UpdatedBy + "<br>";
                if (_crdAction == Utils.CrudAction.Delete) bodyTemp += "Disabled By ID: " + _sObj.UpdatedBy + "<br>";
                bodyTemp += "WsRmtDeactivateMerchantHdrFK: " + _sObj.WsRmtDeactivateMerchantHdrFK + "<br>";
                bodyTemp += "merchantId: " + _sObj.merchantId + "<br>";
                // DatePosted is nullable, so .Value is read only after the null check. It is
                // formatted as abbreviated month, two-digit day, four-digit year, then 24-hour
                // time.
                if (_sObj.DatePosted != null) bodyTemp += "DatePosted: " + _sObj.DatePosted.Value.ToString("MMM-dd-yyyy HH:mm:ss") + "<br>";
                if (_sObj.TransactionId != null) bodyTemp += "TransactionId: " + _sObj.TransactionId + "<br>";
                bodyTemp += "MerchantFK: " + _sObj.MerchantFK + "<br>";
                if (_sObj.SysRef != null) bodyTemp += "SysRef: " + _sObj.SysRef + "<br>";
                var mailTo = emailStr;
                var mailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailTo, mailFrom, "", "", bodyTemp, clientName.ToUpper() + " - RMT_DEACTIVATE_MERCHANT_HDR", true, "");
            }
            if (smsStr != "")
            {
                var SMStoSend = "RMT_DEACTIVATE_MERCHANT_HDR " + clientName + " - ";
                await Utils.SendSMS(smsStr, SMStoSend, "", "9421", "", "");
            }
        }

        /// <summary>
        /// The action switch for deactivate-merchant input records; no branch does any work.
        /// </summary>
        static async Task RRMB(WsRmtDeactivateMerchantIn _sObj, Utils.CrudAction _crdAction)
        {
            switch (_crdAction)
            {
                case Utils.CrudAction.Create:
                    {
                        break;
                    }
                case Utils.CrudAction.Edit:
                    {
                        break;
                    }
                case Utils.CrudAction.Delete:
                    {
                        break;
                    }
            }

        }

        #endregion
        #region WsRmtDeactivateMerchantOut

        /// <summary>
        /// The action switch for deactivate-merchant output records; no branch does any work.
        /// </summary>
        static async Task TRMB(WsRmtDeactivateMerchantOut _sObj, Utils.CrudAction _crdAction)
        {
            switch (_crdAction)
            {
                case Utils.CrudAction.Create:
                    {
                        break;
                    }
                case Utils.CrudAction.Edit:
                    {
                        break;
                    }
                case Utils.CrudAction.Delete:
                    {
                        break;
                    }
            }

        }

        /// <summary>
        /// Notice for a deactivate-merchant output record. The body lists the header foreign key
        /// and the four response fields unconditionally, and SysRef only when it is non-null.
        /// </summary>
        static async Task URMB(WsRmtDeactivateMerchantOut _sObj, Utils.CrudAction _crdAction, string _extra, bool _flag)
        {
            var clientName = Utils.GetClientName();
            var smsStr = "";
            var emailStr = "";

            (emailStr, smsStr) = await Utils.GetEmailSmsAddress(_sObj._TableName, _sObj.EntryID, emailStr, smsStr);

            if (emailStr != "")
            {
                var bodyTemp = "ENTRY ID: " + _sObj.EntryID + "<br>";
                if (_crdAction == Utils.CrudAction.Create) bodyTemp += "Draft Creator ID: " + _sObj.CreatedBy + "<br>";
                if (_crdAction == Utils.CrudAction.Edit) bodyTemp += "Last Editor ID: " + _sObj.UpdatedBy + "<br>";
                if (_crdAction == Utils.CrudAction.Delete) bodyTemp += "Disabled By ID: " + _sObj.UpdatedBy + "<br>";
                bodyTemp += "WsRmtDeactivateMerchantHdrFK: " + _sObj.WsRmtDeactivateMerchantHdrFK + "<br>";
                // The response fields are appended without null checks, so each label always
                // appears in the body.
                bodyTemp += "responseId: " + _sObj.responseId + "<br>";
                bodyTemp += "responseCode: " + _sObj.responseCode + "<br>";
                bodyTemp += "status: " + _sObj.status + "<br>";
                bodyTemp += "responseDescription: " + _sObj.responseDescription + "<br>";
                if (_sObj.SysRef != null) bodyTemp += "SysRef: " + _sObj.SysRef + "<br>";
                var mailTo = emailStr;
                var mailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailTo, mailFrom, "", "", bodyTemp, clientName.ToUpper() + " - RMT_DEACTIVATE_MERCHANT_IN", true, "");
            }
            if (smsStr != "")
            {
                var SMStoSend = "RMT_DEACTIVATE_MERCHANT_IN " + clientName + " - ";
                // The SMS uses the same fixed argument pattern as the other notice methods. Only
                // the recipient string and the label text differ between them.
                await Utils.SendSMS(smsStr, SMStoSend, "", "9421", "", "");
            }
        }

        #endregion
    }
}
