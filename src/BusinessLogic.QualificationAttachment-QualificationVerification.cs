/*
 * Post-save hooks for four qualification-related record types, all in the shared partial
 * BusinessLogic class. Each NotifyAfterPost overload asks Utils.GetEmailSmsAddress for the email
 * and SMS recipients of the record's table and EntryID. Where an email address comes back, it
 * builds a body of labelled field lines and mails it, with the current user's address added. Where
 * a phone number comes back, it sends a fixed SMS. Of the AfterPost overloads, only the
 * QualificationVerification one does any work, and the QualificationAttachment notifier hands its
 * email step to the overload for its related record.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The attachment notifier builds no mail of its own; its email branch only forwards to the
        /// NotifyAfterPost overload that matches the type of QualificationQualificationFK.
        /// </summary>
        public static async Task NotifyAfterPost(QualificationAttachment QualificationAttachment, Utils.CrudAction _CrudAction, string _UserPK, bool _isCnfMode)
        {
            var _ClientName = Utils.GetClientName();  // 後端取得目前打此API的用戶的client DB 

            // Both values start empty and are replaced by the tuple that GetEmailSmsAddress
            // returns; an empty string afterwards means that channel has no recipient.
            var _EmailAddress = ""; string _SmsPhoneNo = "";

            (_EmailAddress, _SmsPhoneNo) = await Utils.GetEmailSmsAddress(QualificationAttachment._TableName, QualificationAttachment.EntryID, _EmailAddress, _SmsPhoneNo);

            // The forwarded call does its own recipient lookup for the related record, so the mail
            // goes to that table's recipients, and only when this record also has an email
            // recipient.
            if (_EmailAddress != "")
            {
                // When QualificationFK is zero or negative, nothing is mailed for this attachment
                // at all.
                if (QualificationAttachment.QualificationFK > 0)
                    await NotifyAfterPost(QualificationAttachment.QualificationQualificationFK, _CrudAction, _UserPK, _isCnfMode);
            }

            // SMS does not depend on the email branch and is sent even when no email address was
            // found.
            if (_SmsPhoneNo != "")  ///Send SMS
            {
                string _SmsMsg;

                _SmsMsg = $"您有一筆資通系統通知，請盡速處理。Erp Notification-{_ClientName}";
                // The SMS text is the same for every record; only the client name changes, and no
                // record fields are included.
                await Utils.SendSMS(_SmsPhoneNo, _SmsMsg, "", "9421", "", "");
            }
        }

        /// <summary>
        /// Returns void rather than Task, so unlike the other AfterPost overloads it cannot be
        /// awaited.
        /// </summary>
        public static void AfterPost(QualificationAttachment QualificationAttachment, Utils.CrudAction _CrudAction, string _UserPK)
        {
            if (_CrudAction == Utils.CrudAction.Create)
            {
                //----目前用SP取代

            }

            if (_CrudAction == Utils.CrudAction.Edit)
            {
                //----目前用SP取代
            }

            if (_CrudAction == Utils.CrudAction.Delete)
            {
            }
        }

        public static async Task NotifyAfterPost(QualificationAttachmentType QualificationAttachmentType, Utils.CrudAction _CrudAction, string _UserPK, bool _isCnfMode)
        {
            var _ClientName = Utils.GetClientName();  // 後端取得目前打此API的用戶的client DB 

            var _EmailAddress = ""; string _SmsPhoneNo = "";

            (_EmailAddress, _SmsPhoneNo) = await Utils.GetEmailSmsAddress(QualificationAttachmentType._TableName, QualificationAttachmentType.EntryID, _EmailAddress, _SmsPhoneNo);

            if (_EmailAddress != "")
            {
                string _Title;

                _Title = "公司名：\n";

                // The body is a series of "label：value" lines joined by "\n"; only one of the
                // following by-lines is added, chosen by the action.
                _Title += "Record ID：" + QualificationAttachmentType.EntryID.ToString() + "\n";

                if (_CrudAction == Utils.CrudAction.Create) _Title += "Created By：" + QualificationAttachmentType.CreatedBy.ToString() + "\n";

                if (_CrudAction == Utils.CrudAction.Edit) _Title += "Updated By：" + QualificationAttachmentType.UpdatedBy.ToString() + "\n";

                // Delete has no field of its own here, so the by-line shows UpdatedBy, the last
                // user recorded as updating the row.
                if (_CrudAction == Utils.CrudAction.Delete) _Title += "Deleted By：" + QualificationAttachmentType.UpdatedBy.ToString() + "\n";

                // Free-text fields are HTML-encoded before they go into the body, while numeric
                // and boolean fields are appended as plain ToString output.
                _Title += "Qualification Attachment Type：" + HttpUtility.HtmlEncode(QualificationAttachmentType.QualificationAttachmentTypeName) + "\n";

                // bool.ToString writes "True" or "False".
                _Title += "Is Required：" + QualificationAttachmentType.IsRequired.ToString() + "\n";

                // The subject is the upper-cased client name plus a fixed suffix, so a client
                // "abc" gives "ABC-Erp Notification".
                await Utils.SendMail(_EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", _Title, _ClientName.ToUpper() + "-" + "Erp Notification", true); ///加入操作者本人

                _Title = null;
            }

            if (_SmsPhoneNo != "")  ///Send SMS
            {
                string _SmsMsg;

                _SmsMsg = $"您有一筆資通系統通知，請盡速處理。Erp Notification-{_ClientName}";
                await Utils.SendSMS(_SmsPhoneNo, _SmsMsg, "", "9421", "", "");
            }
        }

        public static async Task AfterPost(QualificationAttachmentType QualificationAttachmentType, Utils.CrudAction _CrudAction, string _UserPK)
        {
            if (_CrudAction == Utils.CrudAction.Create)
            {
                //----目前用SP取代

            }

            if (_CrudAction == Utils.CrudAction.Edit)
            {
            }

            if (_CrudAction == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Follows the same steps as the attachment-type notifier, but with the qualification
        /// type's name, an optional equivalent and six level flags.
        /// </summary>
        public static async Task NotifyAfterPost(QualificationType QualificationType, Utils.CrudAction _CrudAction, string _UserPK, bool _isCnfMode)
        {
            var _ClientName = Utils.GetClientName();  // 後端取得目前打此API的用戶的client DB 

            var _EmailAddress = ""; string _SmsPhoneNo = "";

            (_EmailAddress, _SmsPhoneNo) = await Utils.GetEmailSmsAddress(QualificationType._TableName, QualificationType.EntryID, _EmailAddress, _SmsPhoneNo);

            if (_EmailAddress != "")
            {
                string _Title;

                _Title = "公司名：\n";

                _Title += "Record ID：" + QualificationType.EntryID.ToString() + "\n";

                if (_CrudAction == Utils.CrudAction.Create) _Title += "Created By：" + QualificationType.CreatedBy.ToString() + "\n";

                if (_CrudAction == Utils.CrudAction.Edit) _Title += "Updated By：" + QualificationType.UpdatedBy.ToString() + "\n";

                if (_CrudAction == Utils.CrudAction.Delete) _Title += "Deleted By：" + QualificationType.UpdatedBy.ToString() + "\n";

                _Title += "Qualification Type Name：" + HttpUtility.HtmlEncode(QualificationType.QualificationTypeName) + "\n";
                // The line is left out only when the value is null; an empty string still gives a
                // label with nothing after it.
                if (QualificationType.CompanyEquivalent != null)
                    _Title += "Company Equivalent：" + HttpUtility.HtmlEncode(QualificationType.CompanyEquivalent) + "\n";

                // All six flags are always printed, whether they are true or false.
                _Title += "Is Primary：" + QualificationType.IsPrimary.ToString() + "\n";
                _Title += "Is Secondary：" + QualificationType.IsSecondary.ToString() + "\n";
                _Title += "Is Tertiary：" + QualificationType.IsTertiary.ToString() + "\n";

                _Title += "Is Professional：" + QualificationType.IsProfessional.ToString() + "\n";
                _Title += "Is Vocational：" + QualificationType.IsVocational.ToString() + "\n";
                _Title += "Is PostGraduate：" + QualificationType.IsPostGraduate.ToString() + "\n";

                await Utils.SendMail(_EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", _Title, _ClientName.ToUpper() + "-" + "Erp Notification", true); ///加入操作者本人

                _Title = null;
            }

            if (_SmsPhoneNo != "")  ///Send SMS
            {
                string _SmsMsg;

                _SmsMsg = $"您有一筆資通系統通知，請盡速處理。Erp Notification-{_ClientName}";
                await Utils.SendSMS(_SmsPhoneNo, _SmsMsg, "", "9421", "", "");
            }
        }

        public static async Task AfterPost(QualificationType QualificationType, Utils.CrudAction _CrudAction, string _UserPK)
        {
            if (_CrudAction == Utils.CrudAction.Create)
            {
                //----目前用SP取代

            }

            if (_CrudAction == Utils.CrudAction.Edit)
            {
            }

            if (_CrudAction == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// All three action branches are empty, so ValidateCustomer runs with CustomerVerifiedByFK
        /// after every create, edit and delete.
        /// </summary>
        public static async Task AfterPost(QualificationVerification QualificationVerification, Utils.CrudAction _CrudAction, string _UserPK)
        {
            if (_CrudAction == Utils.CrudAction.Create)
            {
            }

            if (_CrudAction == Utils.CrudAction.Edit)
            {
            }

            if (_CrudAction == Utils.CrudAction.Delete)
            {
            }

            /// 自動確認亊項
            await CommonBusinessLogic.ValidateCustomer(QualificationVerification.CustomerVerifiedByFK);
        }

        /// <summary>
        /// Builds the same kind of body as the other notifiers, then adds hyperlinks to any
        /// verification attachment files that exist on disk under the client's CDN folder.
        /// </summary>
        public static async Task NotifyAfterPost(QualificationVerification QualificationVerification, Utils.CrudAction _CrudAction, string _UserPK, bool _isCnfMode)
        {
            var _ClientName = Utils.GetClientName();  // 後端取得目前打此API的用戶的client DB 

            var _EmailAddress = ""; string _SmsPhoneNo = "";

            (_EmailAddress, _SmsPhoneNo) = await Utils.GetEmailSmsAddress(QualificationVerification._TableName, QualificationVerification.EntryID, _EmailAddress, _SmsPhoneNo);

            if (_EmailAddress != "")
            {
                string _Title, _Link;

                _Title = "公司名：\n";

                _Title += "Record ID：" + QualificationVerification.EntryID.ToString() + "\n";

                if (_CrudAction == Utils.CrudAction.Create) _Title += "Created By：" + QualificationVerification.CreatedBy.ToString() + "\n";

                if (_CrudAction == Utils.CrudAction.Edit) _Title += "Updated By：" + QualificationVerification.UpdatedBy.ToString() + "\n";

                if (_CrudAction == Utils.CrudAction.Delete) _Title += "Deleted By：" + QualificationVerification.UpdatedBy.ToString() + "\n";

                _Title += "Qualification FK：" + QualificationVerification.QualificationFK.ToString() + "\n";
                _Title += "Verified By FK：" + QualificationVerification.VerifiedByFK.ToString() + "\n";
                // The custom format drops the time part; in .NET, "/" is replaced by the current
                // culture's date separator.
                _Title += "Verified On：" + QualificationVerification.VerifiedOn.ToString("yyyy/MM/dd") + "\n";
                _Title += "Is Verified Ok：" + QualificationVerification.IsVerifiedOk.ToString() + "\n";
                if (QualificationVerification.Notes != null)
                    _Title += "Notes：" + HttpUtility.HtmlEncode(QualificationVerification.Notes) + "\n";
                if (QualificationVerification.SysRef != null)
                    _Title += "SysRef：" + HttpUtility.HtmlEncode(QualificationVerification.SysRef) + "\n";

                // This first fetch is used only for the Any() test; the foreach below queries the
                // attachments again.
                var _QualificationVerificationAttachment = await QualificationVerification.QualificationVerificationAttachmentQualificationVerificationFKs("System");

                // With no attachment rows, no file section is written, even if the folder holds
                // files.
                if (_QualificationVerificationAttachment.Any()) //----是否有筆數，有的話才Foreach 避免最後剩下一個<br />
                {
                    _QualificationVerificationAttachment = null;

                    string _PhysicalPath;

                    // Files are looked up under ~/cdn_erp/{client}/{EntryID}; HttpContext.Current
                    // must be set, so this path needs a live ASP.NET request.
                    _PhysicalPath = HttpContext.Current.Server.MapPath($"~/cdn_erp/{_ClientName}/{QualificationVerification.EntryID.ToString()}");

                    // When the folder is missing, neither the header nor any links are added.
                    if (Directory.Exists(_PhysicalPath))  ///目錄存在是否
                    {
                        _Title += "<br />=電子檔檔名=<br />";

                        string _nPhysicalPath, _nRootPath;

                        _nPhysicalPath = HttpContext.Current.Server.MapPath("~");
                        _nRootPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        // String.Replace is case-sensitive, so the prefix is swapped only when it
                        // matches exactly.
                        _nPhysicalPath = _PhysicalPath.Replace(_nPhysicalPath, _nRootPath).Replace(@"\", "/");


                        ///----列出檔名，並製作超連結
                        foreach (var _var in await QualificationVerification.QualificationVerificationAttachmentQualificationVerificationFKs("System"))
                        {
                            // Null rows and rows whose file is not on disk are skipped, so there
                            // can be fewer links than attachment rows.
                            if (_var == null) continue;
                            ///----檢查實體檔案是否存在，不存在的話過濾掉
                            if (!File.Exists(Path.Combine(_PhysicalPath, _var.Filename))) continue;

                            // HttpUtility.UrlEncode turns spaces into "+", which is then swapped
                            // for "%20", so "my file.pdf" ends as "my%20file.pdf" after the folder
                            // URL and a slash.
                            _Link = _nPhysicalPath + "/" + HttpUtility.UrlEncode(_var.Filename).Replace("+", "%20");
                            // The full URL serves as both the href and the visible link text, and
                            // each link ends with a line break.
                            _Title += $"<a href=\"{_Link}\" target=\"_blank\">{_Link}</a><br />";
                            _Link = null;
                        }

                        _nPhysicalPath = null;
                        _nRootPath = null;
                    }

                    _PhysicalPath = null;
                }

                // The mail goes out whether or not a file section was added.
                await Utils.SendMail(_EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", _Title, _ClientName.ToUpper() + "-" + "Erp Notification", true); ///加入操作者本人

                _Title = null;
            }

            // As in the other notifiers, SMS is sent on its own, based only on the phone number
            // lookup.
            if (_SmsPhoneNo != "")  ///Send SMS
            {
                string _SmsMsg;

                _SmsMsg = $"您有一筆資通系統通知，請盡速處理。Erp Notification-{_ClientName}";
                await Utils.SendSMS(_SmsPhoneNo, _SmsMsg, "", "9421", "", "");
            }
        }
    }
}
