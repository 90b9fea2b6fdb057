/*
 * Turns a change to one of four kinds of record into notifications for the addresses registered
 * against that record. Each Notify method first asks Utils.GetEmailSmsAddress for the email and
 * SMS targets of the record's table and EntryID. It then sends an HTML email only when an email
 * target came back, and a fixed SMS only when an SMS target came back, so either, both or neither
 * may go out. The email body is a chain of bold label and value lines separated by <br />: the
 * transaction type and reference come first, then the record's own fields, with free text
 * HTML-encoded before it is joined in. The methods share no state; each reads the client name and
 * the current user's email itself, and the visitor feedback method also links attachment files it
 * finds on disk.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Linq;
using System.Web.Routing;
using System.Text.RegularExpressions;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the broadcast-object notice. The record must already carry its table name and
        /// EntryID, since those pick the recipients, and the action decides which audit line is
        /// written.
        /// </summary>
        public async Task NotifyBroadcastObjects(BroadcastObjects BroadcastObjects, Utils.CrudAction Action)
        {
            // Read once and used in two places: upper-cased in the email subject, and in its
            // stored case in the SMS text.
            var _ClientName = Utils.GetClientName();
            string _EmailAddress = "";
            string _SmsAddress = "";

            (_EmailAddress, _SmsAddress) = await Utils.GetEmailSmsAddress(BroadcastObjects._TableName, BroadcastObjects.EntryID, _EmailAddress, _SmsAddress);

            // An empty string means no email recipient was found for this record, so no body is
            // built and no mail is sent. The SMS check below runs either way.
            if (_EmailAddress != "")
            {
                // The reference is joined as it stands, without HTML encoding, while the text
                // fields after it are encoded.
                string Msg = "<br /><b>Transaction Type:</b>Broadcast Objects<br /><b>Transaction Reference:</b>" + BroadcastObjects.EntryID + "<br />";

                // Only one of these three lines can match, and any other action value leaves the
                // body with no audit line.
                if (Action == Utils.CrudAction.Create) Msg = Msg + "<b>Created By:</b>" + HttpUtility.HtmlEncode(BroadcastObjects.CreatedBy) + "<br />";
                if (Action == Utils.CrudAction.Edit) Msg = Msg + "<b>Updated By:</b>" + HttpUtility.HtmlEncode(BroadcastObjects.UpdatedBy) + "<br />";
                if (Action == Utils.CrudAction.Delete) Msg = Msg + "<b>Deleted By:</b>" + HttpUtility.HtmlEncode(BroadcastObjects.UpdatedBy) + "<br />";

                Msg = Msg + "<b>Message Reference:</b>" + HttpUtility.HtmlEncode(BroadcastObjects.ObjectsFK) + "<br />";

                // Each group key is nullable, and its line is written only when a value is set.
                // The "#,##0.00" format groups thousands and adds two decimals, so 1234 shows as
                // 1,234.00.
                if (BroadcastObjects.NoncorporateGroupFK != null)
                    Msg = Msg + "<b>Non-Corporate Group:</b>" + BroadcastObjects.NoncorporateGroupFK.Value.ToString("#,##0.00") + "<br />";

                if (BroadcastObjects.CorporateGroupFK != null)
                    Msg = Msg + "<b>Corporate Group:</b>" + BroadcastObjects.CorporateGroupFK.Value.ToString("#,##0.00") + "<br />";

                if (BroadcastObjects.CustomerGroupFK != null)
                    Msg = Msg + "<b>Customer Group:</b>" + BroadcastObjects.CustomerGroupFK.Value.ToString("#,##0.00") + "<br />";

                if (BroadcastObjects.EmployeeGroupFK != null)
                    Msg = Msg + "<b>Employee Group:</b>" + BroadcastObjects.EmployeeGroupFK.Value.ToString("#,##0.00") + "<br />";

                if (BroadcastObjects.UserGroupFK != null)
                    Msg = Msg + "<b>User Group:</b>" + BroadcastObjects.UserGroupFK.Value.ToString("#,##0.00") + "<br />";

                // SysRef is left out when null. The two notify fields below are always written,
                // and a null value yields an empty entry because joining null to a string adds
                // nothing.
                if (BroadcastObjects.SysRef != null) Msg = Msg + "<b>SysRef:</b>" + HttpUtility.HtmlEncode(BroadcastObjects.SysRef) + "<br />";

                Msg = Msg + "<b>Notify Email:</b>" + HttpUtility.HtmlEncode(BroadcastObjects.NotifyEmail) + "<br />";
                Msg = Msg + "<b>Notify SMS:</b>" + HttpUtility.HtmlEncode(BroadcastObjects.NotifySms) + "<br />";

                var _UsersEmail = _EmailAddress;
                // The current user's address from CommonBusinessLogic goes to SendMail as the
                // second address argument, next to the record's recipients.
                var _BccEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject is the fixed bulletin heading plus the upper-cased client name and
                // two trailing spaces. All four methods use this same subject, so the Transaction
                // Type line in the body is what tells the notices apart.
                await Utils.SendMail(_UsersEmail, _BccEmail, "", "", Msg, "INSTITUTIONAL BANKING WEEKLY MARKETING BULLETIN : " + _ClientName.ToUpper() + " " + " ", true, "");

                _UsersEmail = null;
                _BccEmail = null;

                Msg = null;
            }

            // Checked independently of the email branch. The SMS carries only the heading, the
            // client name and a fixed notice, with none of the record's fields.
            if (_SmsAddress != "")
            {
                await Utils.SendSMS(_SmsAddress, "INSTITUTIONAL BANKING WEEKLY MARKETING BULLETIN : " + _ClientName + " " + " New message available!", "", "Northwind Alerts", "", "");
            }

            #region Release Objects

            // These assignments run after both sends, so they have no effect on what was sent.
            _ClientName = null;
            _EmailAddress = null;
            _SmsAddress = null;

            #endregion Release Objects
        }

        /// <summary>
        /// Follows the same flow as the broadcast notice, using visitor fields. When the record has
        /// attachments, it also adds links to the files found on disk.
        /// </summary>
        public async Task NotifyVisitorFeedback(VisitorFeedback VisitorFeedback, Utils.CrudAction Action, string Comments, bool Notify)
        {
            var _ClientName = Utils.GetClientName();
            string _EmailAddress = "";
            string _SmsAddress = "";

            (_EmailAddress, _SmsAddress) = await Utils.GetEmailSmsAddress(VisitorFeedback._TableName, VisitorFeedback.EntryID, _EmailAddress, _SmsAddress);

            if (_EmailAddress != "")
            {
                string Msg = "<br /><b>Transaction Type:</b>Visitor Feedback<br /><b>Transaction Reference:</b>" + VisitorFeedback.EntryID + "<br />";

                if (Action == Utils.CrudAction.Create) Msg = Msg + "<b>Created By:</b>" + HttpUtility.HtmlEncode(VisitorFeedback.CreatedBy) + "<br />";
                if (Action == Utils.CrudAction.Edit) Msg = Msg + "<b>Updated By:</b>" + HttpUtility.HtmlEncode(VisitorFeedback.UpdatedBy) + "<br />";
                if (Action == Utils.CrudAction.Delete) Msg = Msg + "<b>Deleted By:</b>" + HttpUtility.HtmlEncode(VisitorFeedback.UpdatedBy) + "<br />";

                Msg = Msg + "<b>Visitor:</b>" + HttpUtility.HtmlEncode(VisitorFeedback.Visitor) + "<br />";

                if (VisitorFeedback.VisitedMda != null)
                    Msg = Msg + "<b>Visited Mda:</b>" + VisitorFeedback.VisitedMda.Value.ToString("#,##0.00") + "<br />";

                if (VisitorFeedback.VisitedEmployee != null)
                    Msg = Msg + "<b>Visited Employee:</b>" + VisitorFeedback.VisitedEmployee.Value.ToString("#,##0.00") + "<br />";

                // VisitDate is not nullable here and is written with a 24-hour clock, so 3:05 pm
                // shows as 15:05:00.
                Msg = Msg + "<b>Visit Date:</b>" + VisitorFeedback.VisitDate.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
                Msg = Msg + "<b>On Appointment:</b>" + HttpUtility.HtmlEncode(VisitorFeedback.OnAppointment) + "<br />";
                Msg = Msg + "<b>Purpose:</b>" + HttpUtility.HtmlEncode(VisitorFeedback.Purpose) + "<br />";

                if (VisitorFeedback.SysRef != null) Msg = Msg + "<b>SysRef:</b>" + HttpUtility.HtmlEncode(VisitorFeedback.SysRef) + "<br />";

                // The "NO" argument is passed as given. Only whether the result has any item
                // decides whether the attachment block runs.
                var _Attachments = await VisitorFeedback.VisitorFeedbackAttachmentVisitorFeedbackFKs("NO");

                if (_Attachments.Any())
                {
                    _Attachments = null;

                    #region Include Attachments in the Email

                    // Attachments are found by folder convention: the upload root, then the client
                    // name, then the EntryID. MapPath turns that virtual path into a physical one
                    // and needs HttpContext.Current, which is null outside a request and would
                    // throw here.
                    var _AttachLocation = HttpContext.Current.Server.MapPath(@"~/Content/Uploads/ie/" + _ClientName + @"/" + VisitorFeedback.EntryID);

                    // When the folder is missing, no Attachment(s) heading is added and the mail
                    // goes out without links.
                    if (Directory.Exists(_AttachLocation))
                    {
                        Msg = Msg + "<b>Attachment(s):</b><br />";

                        string _BaseUploadFolder = HttpContext.Current.Server.MapPath(@"~/Content/Uploads/ie/" + @"/");
                        string _Scheme = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/";
                        // The physical upload root is swapped for the scheme and authority, and
                        // backslashes become slashes, turning the folder path into a URL base.
                        // Authority keeps a non-default port, as in host:8080.
                        string _AttachFile = _AttachLocation.Replace(_BaseUploadFolder, _Scheme).Replace(@"\", @"/");

                        // The list is fetched again because the first result was dropped above.
                        // Each entry names one file in the folder.
                        var _AllAttachments = await VisitorFeedback.VisitorFeedbackAttachmentVisitorFeedbackFKs("NO");

                        foreach (var Item in _AllAttachments)
                        {
                            if (Item == null) continue;

                            var _FilePath = Path.Combine(_AttachLocation, Item.Filename);

                            // An entry whose file is not on disk gets no link, so there can be
                            // fewer links than attachment entries.
                            if (!File.Exists(_FilePath)) continue;

                            // UrlEncode turns spaces into + and leaves ! as it is, so ! is encoded
                            // by hand; a name like a b!.pdf becomes a+b%21.pdf.
                            string _AttachFilePath = _AttachFile + @"/" + HttpUtility.UrlEncode(Item.Filename).Replace(@"!", @"%21");

                            // The URL is attribute-encoded inside href and HTML-encoded as the
                            // visible link text.
                            Msg = Msg + @"<a target=""_blank"" href=""" + HttpUtility.HtmlAttributeEncode(_AttachFilePath) + @""">" + HttpUtility.HtmlEncode(_AttachFilePath) + "</a>";

                            _AttachFilePath = null;
                        }

                        _BaseUploadFolder = null;
                        _Scheme = null;
                        _AttachFile = null;
                    }

                    _AttachLocation = null;

                    #endregion Include Attachments in the Email
                }

#pragma warning disable IDE0042 // Deconstruct variable declaration

                var _UsersEmail = _EmailAddress;
#pragma warning restore IDE0042 // Deconstruct variable declaration
                var _BccEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_UsersEmail, _BccEmail, "", "", Msg, "INSTITUTIONAL BANKING WEEKLY MARKETING BULLETIN : " + _ClientName.ToUpper() + " " + " ", true, "");

                _UsersEmail = null;
                _BccEmail = null;

                Msg = null;
            }

            if (_SmsAddress != "")
            {
                await Utils.SendSMS(_SmsAddress, "INSTITUTIONAL BANKING WEEKLY MARKETING BULLETIN : " + _ClientName + " " + " New message available!", "", "Northwind Alerts", "", "");
            }

            #region Release Objects

            _ClientName = null;
            _EmailAddress = null;
            _SmsAddress = null;

            #endregion Release Objects
        }

        /// <summary>
        /// Reports an upload-document header record. It covers the scheduling and sender fields,
        /// plus payment, confirmation date, mandate and funding-account fields that are written
        /// only when set.
        /// </summary>
        public async Task NotifyWsSynenexUploadDocumentHdr(WsSynenexUploadDocumentHdr WsSynenexUploadDocumentHdr, Utils.CrudAction Action, string Comments, bool Notify)
        {
            var _ClientName = Utils.GetClientName();
            string _EmailAddress = "";
            string _SmsAddress = "";

            (_EmailAddress, _SmsAddress) = await Utils.GetEmailSmsAddress(WsSynenexUploadDocumentHdr._TableName, WsSynenexUploadDocumentHdr.EntryID, _EmailAddress, _SmsAddress);

            if (_EmailAddress != "")
            {
                string Msg = "<br /><b>Transaction Type:</b>WS Synenex Upload Document Hdr<br /><b>Transaction Reference:</b>" + WsSynenexUploadDocumentHdr.EntryID + "<br />";

                if (Action == Utils.CrudAction.Create) Msg = Msg + "<b>Created By:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentHdr.CreatedBy) + "<br />";
                if (Action == Utils.CrudAction.Edit) Msg = Msg + "<b>Updated By:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentHdr.UpdatedBy) + "<br />";
                if (Action == Utils.CrudAction.Delete) Msg = Msg + "<b>Deleted By:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentHdr.UpdatedBy) + "<br />";

                // WsNibssppApiFK, ScheduleId, ClientId and SenderFK are written on every notice.
                // HashValue, Status, SenderName, SenderId and SysRef are written only when not
                // null.
                Msg = Msg + "<b>Ws Synenex Ppapi:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentHdr.WsNibssppApiFK) + "<br />";

                if (WsSynenexUploadDocumentHdr.HashValue != null) Msg = Msg + "<b>Hash Value:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentHdr.HashValue) + "<br />";

                Msg = Msg + "<b>Schedule Id:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentHdr.ScheduleId) + "<br />";
                Msg = Msg + "<b>Client Id:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentHdr.ClientId) + "<br />";

                if (WsSynenexUploadDocumentHdr.Status != null) Msg = Msg + "<b>Status:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentHdr.Status) + "<br />";
                if (WsSynenexUploadDocumentHdr.SenderName != null) Msg = Msg + "<b>Sender Name:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentHdr.SenderName) + "<br />";
                if (WsSynenexUploadDocumentHdr.SenderId != null) Msg = Msg + "<b>Sender Id:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentHdr.SenderId) + "<br />";

                Msg = Msg + "<b>Sender:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentHdr.SenderFK) + "<br />";

                if (WsSynenexUploadDocumentHdr.SysRef != null) Msg = Msg + "<b>SysRef:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentHdr.SysRef) + "<br />";

                if (WsSynenexUploadDocumentHdr.IcePaymentFK != null)
                    Msg = Msg + "<b>Ice Payment:</b>" + WsSynenexUploadDocumentHdr.IcePaymentFK.Value.ToString("#,##0.00") + "<br />";

                // DateConfirmed keeps only the date, with no time part, unlike the visit date in
                // the visitor notice.
                if (WsSynenexUploadDocumentHdr.DateConfirmed != null) Msg = Msg + "<b>Date Confirmed:</b>" + WsSynenexUploadDocumentHdr.DateConfirmed.Value.ToString("yyyy-MM-dd") + "<br />";

                if (WsSynenexUploadDocumentHdr.CustomerMandateFK != null)
                    Msg = Msg + "<b>Customer Mandate:</b>" + WsSynenexUploadDocumentHdr.CustomerMandateFK.Value.ToString("#,##0.00") + "<br />";

                if (WsSynenexUploadDocumentHdr.IppFundingAccountFK != null)
                    Msg = Msg + "<b>Ipp Funding Account:</b>" + WsSynenexUploadDocumentHdr.IppFundingAccountFK.Value.ToString("#,##0.00") + "<br />";

#pragma warning disable IDE0042 // Deconstruct variable declaration
                var _UsersEmail = _EmailAddress;
#pragma warning restore IDE0042 // Deconstruct variable declaration
                var _BccEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_UsersEmail, _BccEmail, "", "", Msg, "INSTITUTIONAL BANKING WEEKLY MARKETING BULLETIN : " + _ClientName.ToUpper() + " " + " ", true, "");

                _UsersEmail = null;
                _BccEmail = null;

                Msg = null;
            }

            if (_SmsAddress != "")
            {
                await Utils.SendSMS(_SmsAddress, "INSTITUTIONAL BANKING WEEKLY MARKETING BULLETIN : " + _ClientName + " " + " New message available!", "", "Northwind Alerts", "", "");
            }

            #region Release Objects

            _ClientName = null;
            _EmailAddress = null;
            _SmsAddress = null;

            #endregion Release Objects
        }

        /// <summary>
        /// Matches the header notice but without the payment, confirmation date, mandate and
        /// funding-account lines, so the body ends at SysRef.
        /// </summary>
        public async Task NotifyWsSynenexUploadDocumentIn(WsSynenexUploadDocumentIn WsSynenexUploadDocumentIn, Utils.CrudAction Action, string Comments, bool Notify)
        {
            var _ClientName = Utils.GetClientName();
            string _EmailAddress = "";
            string _SmsAddress = "";

            (_EmailAddress, _SmsAddress) = await Utils.GetEmailSmsAddress(WsSynenexUploadDocumentIn._TableName, WsSynenexUploadDocumentIn.EntryID, _EmailAddress, _SmsAddress);

            if (_EmailAddress != "")
            {
                string Msg = "<br /><b>Transaction Type:</b>WS Synenex Upload Document In<br /><b>Transaction Reference:</b>" + WsSynenexUploadDocumentIn.EntryID + "<br />";

                if (Action == Utils.CrudAction.Create) Msg = Msg + "<b>Created By:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentIn.CreatedBy) + "<br />";
                if (Action == Utils.CrudAction.Edit) Msg = Msg + "<b>Updated By:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentIn.UpdatedBy) + "<br />";
                if (Action == Utils.CrudAction.Delete) Msg = Msg + "<b>Deleted By:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentIn.UpdatedBy) + "<br />";

                Msg = Msg + "<b>Ws Synenex Ppapi:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentIn.WsNibssppApiFK) + "<br />";

                if (WsSynenexUploadDocumentIn.HashValue != null) Msg = Msg + "<b>Hash Value:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentIn.HashValue) + "<br />";

                Msg = Msg + "<b>Schedule Id:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentIn.ScheduleId) + "<br />";
                Msg = Msg + "<b>Client Id:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentIn.ClientId) + "<br />";

                if (WsSynenexUploadDocumentIn.Status != null) Msg = Msg + "<b>Status:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentIn.Status) + "<br />";
                if (WsSynenexUploadDocumentIn.SenderName != null) Msg = Msg + "<b>Sender Name:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentIn.SenderName) + "<br />";
                if (WsSynenexUploadDocumentIn.SenderId != null) Msg = Msg + "<b>Sender Id:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentIn.SenderId) + "<br />";

                Msg = Msg + "<b>Sender:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentIn.SenderFK) + "<br />";

                if (WsSynenexUploadDocumentIn.SysRef != null) Msg = Msg + "<b>SysRef:</b>" + HttpUtility.HtmlEncode(WsSynenexUploadDocumentIn.SysRef) + "<br />";

#pragma warning disable IDE0042 // Deconstruct variable declaration
                var _UsersEmail = _EmailAddress;
#pragma warning restore IDE0042 // Deconstruct variable declaration
                var _BccEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_UsersEmail, _BccEmail, "", "", Msg, "INSTITUTIONAL BANKING WEEKLY MARKETING BULLETIN : " + _ClientName.ToUpper() + " " + " ", true, "");

                _UsersEmail = null;
                _BccEmail = null;

                Msg = null;
            }

            if (_SmsAddress != "")
            {
                // Same fixed SMS text as the other three methods, so the text alone does not show
                // which record changed.
                await Utils.SendSMS(_SmsAddress, "INSTITUTIONAL BANKING WEEKLY MARKETING BULLETIN : " + _ClientName + " " + " New message available!", "", "Northwind Alerts", "", "");
            }

            #region Release Objects

            _ClientName = null;
            _EmailAddress = null;
            _SmsAddress = null;

            #endregion Release Objects
        }
    }
}
