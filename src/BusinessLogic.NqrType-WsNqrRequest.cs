using System;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

using System.IO;

using System.Net;
using System.Net.Mail;
using System.Net.Http;

using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Builds the approval notices for each master table. Every handler follows the same order: it
    /// looks up the contact, builds an HTML mail body, then sends an SMS. Record values are
    /// HTML-encoded before they go into the body.
    /// </summary>
    public partial class BusinessLogic
    {
        /// <summary>
        /// HtmlEncode escapes characters such as &lt; and &amp;, so stored text cannot add markup
        /// to the mail body. A null value becomes an empty string, so HtmlText(null) gives "" and
        /// HtmlText("A&amp;B") gives "A&amp;amp;B".
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(value?.ToString() ?? "");
        }
        #endif

        #region ===================================================================================
        /// <summary>
        /// Mails and texts the approver about a change to an NqrType record. The mail copies the
        /// current user.
        /// </summary>
        public static async Task OnEvent_NqrType_BefAftAction_InsUpdDel_Async(NqrType nqrType, Utils.CrudAction crudAction)
        {
            string _ClientName = Utils.GetClientName();
            string _TelephoneNumber = "";
            string _EmailAddress = "";

            (_EmailAddress, _TelephoneNumber) = await Utils.GetEmailSmsAddress(nqrType._TableName, nqrType.EntryID, _EmailAddress, _TelephoneNumber);

            // Email and SMS are sent independently. Each goes out only when its own address is
            // non-empty, so one can be sent without the other.
            if (_EmailAddress != "")
            {
                string _mailBodyText = "";
                // The body opens with the entry id. For a Create on entry 42, it reads
                // msLastImported + "42<br/>" + msCreatedBy + user + "<br/>" + "Name: ...<br/>".
                _mailBodyText = _mailBodyText + Utils.msLastImported + nqrType.EntryID.ToString() + @"<br/>";
                // crudAction can match at most one of these three checks, so at most one actor
                // line is added. Any other action value adds none.
                if (crudAction == Utils.CrudAction.Create) _mailBodyText = _mailBodyText + Utils.msCreatedBy + HtmlText(nqrType.CreatedBy.ToString()) + @"<br/>";
                if (crudAction == Utils.CrudAction.Edit) _mailBodyText = _mailBodyText + Utils.msUpdatedBy + HtmlText(nqrType.UpdatedBy.ToString()) + @"<br/>";
                // A delete reports UpdatedBy as the deleting user, so that field must hold the
                // deleter when this runs.
                if (crudAction == Utils.CrudAction.Delete) _mailBodyText = _mailBodyText + Utils.msDeletedBy + HtmlText(nqrType.UpdatedBy.ToString()) + "<br/>";
                _mailBodyText = _mailBodyText + @"Name: " + HtmlText(nqrType.NqrTypeName) + @"<br/>";

                string _To = _EmailAddress;
                // The current user is copied so the requester also receives the approval request.
                string _CC = await CommonBusinessLogic.GetUserEmail();
                string _BCC = "";

                // The client name is upper-cased in the subject but left as-is in the SMS text.
                await Utils.SendMail(_To, _CC, _BCC, "", _mailBodyText, @"Please Approve " + _ClientName.ToUpper() + @" - Nqr Type Master ", true);
            }
            if (_TelephoneNumber != "")
            {
                string _textBody = "";
                _textBody = _ClientName + " - Please Approve Nqr Type Master";
                await Utils.SendSMS(_TelephoneNumber, _textBody, "", "RENNOTRO", "", "");
            }
        }
        #endregion 

 
        #region ===================================================================================
        /// <summary>
        /// Mails and texts the approver about a change to an NqrBankNo record. The mail copies the
        /// current user.
        /// </summary>
        public static async Task OnEvent_NqrBankNo_BefAftAction_InsUpdDel_Async(NqrBankNo nqrBankNo, Utils.CrudAction crudAction)
        {
            string _ClientName = Utils.GetClientName();
            string _TelephoneNumber = "";
            string _EmailAddress = "";

            (_EmailAddress, _TelephoneNumber) = await Utils.GetEmailSmsAddress(nqrBankNo ._TableName, nqrBankNo .EntryID, _EmailAddress, _TelephoneNumber);

            if (_EmailAddress != "")
            {
                string _mailBodyText = "";
                _mailBodyText = _mailBodyText + Utils.msLastImported + nqrBankNo.EntryID.ToString() + @"<br/>";
                if (crudAction == Utils.CrudAction.Create) _mailBodyText = _mailBodyText + Utils.msCreatedBy + HtmlText(nqrBankNo.CreatedBy.ToString()) + @"<br/>";
                if (crudAction == Utils.CrudAction.Edit) _mailBodyText = _mailBodyText + Utils.msUpdatedBy + HtmlText(nqrBankNo.UpdatedBy.ToString()) + @"<br/>";
                if (crudAction == Utils.CrudAction.Delete) _mailBodyText = _mailBodyText + Utils.msDeletedBy + HtmlText(nqrBankNo.UpdatedBy.ToString()) + "<br/>";
                _mailBodyText = _mailBodyText + @"NIPCode: " + HtmlText(nqrBankNo.NIPCode) + @"<br/>";
                _mailBodyText = _mailBodyText + @"CustomerBankAccountFK: " + HtmlText(nqrBankNo.CustomerBankAccountFK.ToString()) + @"<br/>";
                _mailBodyText = _mailBodyText + @"InstitutionName: " + HtmlText(nqrBankNo.InstitutionName) + @"<br/>";
                // Optional fields add a line only when non-null. An empty string still adds the
                // label with no value.
                if (nqrBankNo.SysRef != null) _mailBodyText = _mailBodyText + @"SysRef: " + HtmlText(nqrBankNo.SysRef) + @"<br/>";

                string _To = _EmailAddress;
                string _CC = await CommonBusinessLogic.GetUserEmail();
                string _BCC = "";

                await Utils.SendMail(_To, _CC, _BCC, "", _mailBodyText, @"Please Approve " + _ClientName.ToUpper() + @" - BankNo Master ", true);
            }
            if (_TelephoneNumber != "")
            {
                string _textBody = "";
                _textBody = _ClientName + " - Please Approve BankNo Master";
                await Utils.SendSMS(_TelephoneNumber, _textBody, "", "RENNOTRO", "", "");
            }
        }

        public static async Task OnEvent_NqrBankNo_BefAftAction_InsUpdDel_Async1(NqrBankNo nqrBankNo, Utils.CrudAction crudAction)
        {
        }
        #endregion 


        #region ===================================================================================
        /// <summary>
        /// Mails and texts the approver about a change to a WsNqrAPI record. Required fields are
        /// always listed, and each optional field appears only when non-null.
        /// </summary>
        public static async Task OnEvent_WsNqrAPI_BefAftAction_InsUpdDel_Async(WsNqrAPI wsNqrAPI, Utils.CrudAction crudAction)
        {
            string _ClientName = Utils.GetClientName();
            string _TelephoneNumber = "";
            string _EmailAddress = "";

            (_EmailAddress, _TelephoneNumber) = await Utils.GetEmailSmsAddress(wsNqrAPI._TableName, wsNqrAPI.EntryID, _EmailAddress, _TelephoneNumber);

            if (_EmailAddress != "")
            {
                string _mailBodyText = "";
                _mailBodyText = _mailBodyText + Utils.msLastImported + wsNqrAPI.EntryID.ToString() + @"<br/>";
                if (crudAction == Utils.CrudAction.Create) _mailBodyText = _mailBodyText + Utils.msCreatedBy + HtmlText(wsNqrAPI.CreatedBy.ToString()) + @"<br/>";
                if (crudAction == Utils.CrudAction.Edit) _mailBodyText = _mailBodyText + Utils.msUpdatedBy + HtmlText(wsNqrAPI.UpdatedBy.ToString()) + @"<br/>";
                if (crudAction == Utils.CrudAction.Delete) _mailBodyText = _mailBodyText + Utils.msDeletedBy + HtmlText(wsNqrAPI.UpdatedBy.ToString()) + "<br/>";
                _mailBodyText = _mailBodyText + @"FunctionName: " + HtmlText(wsNqrAPI.FunctionName) + @"<br/>";
                _mailBodyText = _mailBodyText + @"HttpEndPoint: " + HtmlText(wsNqrAPI.HttpEndPoint) + @"<br/>";
                _mailBodyText = _mailBodyText + @"HttpMethod: " + HtmlText(wsNqrAPI.HttpMethod) + @"<br/>";
                // Each optional line is independent of the others, so their order here fixes the
                // order in the mail.
                if (wsNqrAPI.XmlRoot != null) _mailBodyText = _mailBodyText + @"XmlRoot: " + HtmlText(wsNqrAPI.XmlRoot) + @"<br/>";
                if (wsNqrAPI.XmlRootUser != null) _mailBodyText = _mailBodyText + @"XmlRootUser: " + HtmlText(wsNqrAPI.XmlRootUser) + @"<br/>";
                if (wsNqrAPI.XmlRootTrans != null) _mailBodyText = _mailBodyText + @"XmlRootTrans: " + HtmlText(wsNqrAPI.XmlRootTrans) + @"<br/>";
                if (wsNqrAPI.Notes != null) _mailBodyText = _mailBodyText + @"Notes: " + HtmlText(wsNqrAPI.Notes) + @"<br/>";
                if (wsNqrAPI.HttpResponseEndPoint != null) _mailBodyText = _mailBodyText + @"HttpResponseEndPoint: " + HtmlText(wsNqrAPI.HttpResponseEndPoint) + @"<br/>";
                if (wsNqrAPI.RequestFields != null) _mailBodyText = _mailBodyText + @"RequestFields: " + HtmlText(wsNqrAPI.RequestFields) + @"<br/>";
                if (wsNqrAPI.RequestTransFields != null) _mailBodyText = _mailBodyText + @"RequestTransFields: " + HtmlText(wsNqrAPI.RequestTransFields) + @"<br/>";
                if (wsNqrAPI.ResponseFields != null) _mailBodyText = _mailBodyText + @"ResponseFields: " + HtmlText(wsNqrAPI.ResponseFields) + @"<br/>";
                if (wsNqrAPI.ResponseTransFields != null) _mailBodyText = _mailBodyText + @"ResponseTransFields: " + HtmlText(wsNqrAPI.ResponseTransFields) + @"<br/>";

                string _To = _EmailAddress;
                string _CC = await CommonBusinessLogic.GetUserEmail();
                string _BCC = "";

                await Utils.SendMail(_To, _CC, _BCC, "", _mailBodyText, @"Please Approve " + _ClientName.ToUpper() + @" - nqrApi Master ", true);
            }
            if (_TelephoneNumber != "")
            {
                string _textBody = "";
                _textBody = _ClientName + " - Please Approve nqrApi Master";
                await Utils.SendSMS(_TelephoneNumber, _textBody, "", "RENNOTRO", "", "");
            }
        }

        public static async Task OnEvent_wsNqrAPI_BefAftAction_InsUpdDel_Async1(WsNqrAPI wsNqrAPI, Utils.CrudAction crudAction)
        {
        }
        #endregion 


        #region ===================================================================================
        /// <summary>
        /// Mails and texts the approver about a change to a WsNqrRequest record. The mail copies
        /// the current user.
        /// </summary>
        public static async Task OnEvent_WsNqrRequest_BefAftAction_InsUpdDel_Async(WsNqrRequest wsNqrRequest, Utils.CrudAction crudAction)
        {
            string _ClientName = Utils.GetClientName();
            string _TelephoneNumber = "";
            string _EmailAddress = "";

            (_EmailAddress, _TelephoneNumber) = await Utils.GetEmailSmsAddress(wsNqrRequest._TableName, wsNqrRequest.EntryID, _EmailAddress, _TelephoneNumber);

            if (_EmailAddress != "")
            {
                string _mailBodyText = "";
                _mailBodyText = _mailBodyText + Utils.msLastImported + wsNqrRequest.EntryID.ToString() + @"<br/>";
                if (crudAction == Utils.CrudAction.Create) _mailBodyText = _mailBodyText + Utils.msCreatedBy + HtmlText(wsNqrRequest.CreatedBy.ToString()) + @"<br/>";
                if (crudAction == Utils.CrudAction.Edit) _mailBodyText = _mailBodyText + Utils.msUpdatedBy + HtmlText(wsNqrRequest.UpdatedBy.ToString()) + @"<br/>";
                if (crudAction == Utils.CrudAction.Delete) _mailBodyText = _mailBodyText + Utils.msDeletedBy + HtmlText(wsNqrRequest.UpdatedBy.ToString()) + "<br/>";
                _mailBodyText = _mailBodyText + @"DocketNumber: " + HtmlText(wsNqrRequest.DocketNumber) + @"<br/>";

                string _To = _EmailAddress;
                string _CC = await CommonBusinessLogic.GetUserEmail();
                string _BCC = "";

                await Utils.SendMail(_To, _CC, _BCC, "", _mailBodyText, @"Please Approve " + _ClientName.ToUpper() + @" - NqrRequest Master ", true);
            }
            if (_TelephoneNumber != "")
            {
                string _textBody = "";
                _textBody = _ClientName + " - Please Approve NqrRequest Master";
                await Utils.SendSMS(_TelephoneNumber, _textBody, "", "RENNOTRO", "", "");
            }
        }

        public static async Task OnEvent_wsNqrRequest_BefAftAction_InsUpdDel_Async1(WsNqrRequest wsNqrRequest, Utils.CrudAction crudAction)
        {
        }
        #endregion 
    }
}
