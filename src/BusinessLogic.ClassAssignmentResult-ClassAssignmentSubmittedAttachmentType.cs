/*
 * Sends email and SMS notices after a create, edit or delete on class assignment results,
 * submissions, submission attachments and attachment types. Each notifier asks
 * Utils.GetEmailSmsAddress for the recipients tied to the record's table and entry ID. When an
 * email address comes back, it builds an HTML body from the record's fields and mails it, with the
 * current user's address as CC. When an SMS address comes back, it sends a fixed text,
 * independently of the email. An attachment change is reported by calling the submission notifier
 * for its parent submission, and the RealTime overloads have empty bodies.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Headers;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Notifies about a class assignment result; neither channel depends on the other, so a
        /// record can produce an email, an SMS, both or nothing.
        /// </summary>
        static async Task NotifyAfterPost(ClassAssignmentResult _ClassAssignmentResult, Utils.CrudAction _crudAction)
        {
            // The empty addresses are passed in and replaced by the returned tuple; any address
            // still equal to "" switches that channel off.
            string _clientName = Utils.GetClientName(); string _emailAddress = ""; string _smsAddress = "";
            (_emailAddress, _smsAddress) = await Utils.GetEmailSmsAddress(_ClassAssignmentResult._TableName, _ClassAssignmentResult.EntryID, _emailAddress, _smsAddress);
            if (_emailAddress != "")
            {
                string _emailBody = "Entry ID: " + _ClassAssignmentResult.EntryID.ToString() + "<br />";
                // At most one actor line is added, and only for Create, Edit or Delete; any other
                // action value leaves the body without one.
                if (_crudAction == Utils.CrudAction.Create) { _emailBody = _emailBody + "Created by: " + _ClassAssignmentResult.CreatedBy.ToString() + "<br />"; }
                if (_crudAction == Utils.CrudAction.Edit) { _emailBody = _emailBody + "Updated by: " + _ClassAssignmentResult.UpdatedBy.ToString() + "<br />"; }
                if (_crudAction == Utils.CrudAction.Delete) { _emailBody = _emailBody + "Deleted by: " + _ClassAssignmentResult.UpdatedBy.ToString() + "<br />"; }

                _emailBody = _emailBody + "Class Assignment Submitted FK:  " + _ClassAssignmentResult.ClassAssignmentSubmittedFK.ToString() + "<br />";
                _emailBody = _emailBody + "Student FK:  " + _ClassAssignmentResult.StudentFK.ToString() + "<br />";
                _emailBody = _emailBody + "Marks Awarded:  " + _ClassAssignmentResult.MarksAwarded.ToString() + "<br />";
                // SysRef is a string placed into an HTML body, so it is HTML-encoded to keep
                // characters such as < or & from altering the markup; a null SysRef omits the
                // line.
                if (_ClassAssignmentResult.SysRef != null) { _emailBody = _emailBody + "Record Reference:  " + HttpUtility.HtmlEncode(_ClassAssignmentResult.SysRef) + "<br />"; }

                // The anonymous object only groups the mail arguments: BCC is empty and no files
                // are attached. _ReplyTo is handed to SendMail in both the fourth and the eighth
                // argument positions.
                var _Parmeters = (new
                {
                    _AddressTo = _emailAddress,
                    _AddressCC = await CommonBusinessLogic.GetUserEmail(),
                    _AddressBCC = "",
                    _Subject = "" + _clientName.ToUpper() + " | Class Assignment Result",
                    _Body = _emailBody,
                    _IsBodyHtml = true,
                    _ReplyTo = "",
                    _AttachmentPath = new string[] { },
                }); await Utils.SendMail(_Parmeters._AddressTo, _Parmeters._AddressCC, _Parmeters._AddressBCC, _Parmeters._ReplyTo, _Parmeters._Body, _Parmeters._Subject, _Parmeters._IsBodyHtml, _Parmeters._ReplyTo, _Parmeters._AttachmentPath);

            } if (_smsAddress != "")
            {
                // The SMS carries only the entity name and client name, never the record's field
                // values.
                await Utils.SendSMS(_smsAddress, "A crud action has been perfomed on Class Assignment Result from " + _clientName + ".", "", Utils.SenderID, "", "");
            }

        }

        /// <summary>
        /// Has an empty body, so calling it sends nothing.
        /// </summary>
        static async Task NotifyAfterPostRealTime(ClassAssignmentSubmitted _ClassAssignmentSubmitted, Utils.CrudAction _crudAction)
        {
        }

        /// <summary>
        /// Notifies about a submission and is also reached from the attachment notifier, which
        /// passes the parent submission. The body reports the entity's own IsPending value.
        /// </summary>
        static async Task NotifyAfterPost(ClassAssignmentSubmitted _ClassAssignmentSubmitted, Utils.CrudAction _crudAction, string _recordId, bool _isPending)
        {
            string _clientName = Utils.GetClientName(); string _emailAddress = ""; string _smsAddress = "";
            (_emailAddress, _smsAddress) = await Utils.GetEmailSmsAddress(_ClassAssignmentSubmitted._TableName, _ClassAssignmentSubmitted.EntryID, _emailAddress, _smsAddress);
            if (_emailAddress != "")
            {
                string _emailBody = "Entry ID: " + _ClassAssignmentSubmitted.EntryID.ToString() + "<br />";
                if (_crudAction == Utils.CrudAction.Create) { _emailBody = _emailBody + "Created by: " + _ClassAssignmentSubmitted.CreatedBy.ToString() + "<br />"; }
                if (_crudAction == Utils.CrudAction.Edit) { _emailBody = _emailBody + "Updated by: " + _ClassAssignmentSubmitted.UpdatedBy.ToString() + "<br />"; }
                if (_crudAction == Utils.CrudAction.Delete) { _emailBody = _emailBody + "Deleted by: " + _ClassAssignmentSubmitted.UpdatedBy.ToString() + "<br />"; }

                _emailBody = _emailBody + "Class Assignment Details:  " + _ClassAssignmentSubmitted.ClassAssignmentDetailsFK.ToString() + "<br />";
                _emailBody = _emailBody + "Student FK:  " + _ClassAssignmentSubmitted.StudentFK.ToString() + "<br />";

                if (_ClassAssignmentSubmitted.SysRef != null) { _emailBody = _emailBody + "Record Reference:  " + HttpUtility.HtmlEncode(_ClassAssignmentSubmitted.SysRef) + "<br />"; }
                // The optional question bank option is written only when present, using the custom
                // "0" format, which prints it with no decimal places.
                if (_ClassAssignmentSubmitted.QuestionBankOptionFK.HasValue) { _emailBody = _emailBody + "Question Bank Option:  " + _ClassAssignmentSubmitted.QuestionBankOptionFK.Value.ToString("0") + "<br />"; }
                _emailBody = _emailBody + "Is Pending:  " + _ClassAssignmentSubmitted.IsPending.ToString() + "<br />";

                // This first fetch of up to Utils.EntriesCount50 attachments only decides whether
                // any exist; the list is then set to null, and a second fetch below supplies the
                // loop.
                var _ClassAssignmentSubmittedAttachmentClassAssignmentSubmittedFK_ClassAssignmentSubmittedAttachment = await _ClassAssignmentSubmitted.ClassAssignmentSubmittedAttachmentClassAssignmentSubmittedFKs(Utils.EntriesCount50);
                if (_ClassAssignmentSubmittedAttachmentClassAssignmentSubmittedFK_ClassAssignmentSubmittedAttachment.Any())
                {
                    _ClassAssignmentSubmittedAttachmentClassAssignmentSubmittedFK_ClassAssignmentSubmittedAttachment = null;
                    // The folder path is the attachments directory plus client name plus entry ID,
                    // mapped to a physical path. MapPath and the Request URL below need
                    // HttpContext.Current, so this must run inside a web request.
                    string _folder = HttpContext.Current.Server.MapPath(Utils._AttachmentsDirectory + _clientName + "/" + _ClassAssignmentSubmitted.EntryID.ToString());
                    if (Directory.Exists(_folder))
                    {
                        _emailBody = _emailBody + "<br /><p>Filenames:</p>";
                        string _tempDir = HttpContext.Current.Server.MapPath("~/Content/_Documents/");
                        string _pUrl1 = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string _pUrl2 = _folder.Replace(_tempDir, _pUrl1).Replace("\\", "/");

                        var _FormAttachements = await _ClassAssignmentSubmitted.ClassAssignmentSubmittedAttachmentClassAssignmentSubmittedFKs(Utils.EntriesCount50);
                        foreach (var item in _FormAttachements)
                        {
                            // Null entries and files listed in the data but absent from the folder
                            // are skipped, so only files present on disk get a link.
                            if (item == null)
                            {
                                continue;
                            }
                            if (!System.IO.File.Exists(Path.Combine(_folder, item.Filename)))
                            {
                                continue;
                            }
                            // UrlEncode writes spaces as +, so + is swapped for %20; "my
                            // report.pdf" becomes "my%20report.pdf". A literal plus in a name is
                            // already encoded as %2B and is unaffected.
                            var href = _pUrl2 + "/" + System.Web.HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                            // Each link shows its full URL as the visible text and opens in a new
                            // tab.
                            _emailBody = _emailBody + "<p></p><a href='" + href + "' target='_blank'>" + href + "</a></p>";
                        }
                    }
                }

                // Same mail arguments as the result notifier, with only the subject differing.
                var _Parmeters = (new
                {
                    _AddressTo = _emailAddress,
                    _AddressCC = await CommonBusinessLogic.GetUserEmail(),
                    _AddressBCC = "",
                    _Subject = "" + _clientName.ToUpper() + " | Class Assignment Submitted",
                    _Body = _emailBody,
                    _IsBodyHtml = true,
                    _ReplyTo = "",
                    _AttachmentPath = new string[] { },

                }); await Utils.SendMail(_Parmeters._AddressTo, _Parmeters._AddressCC, _Parmeters._AddressBCC, _Parmeters._ReplyTo, _Parmeters._Body, _Parmeters._Subject, _Parmeters._IsBodyHtml, _Parmeters._ReplyTo, _Parmeters._AttachmentPath);
            }
            // The SMS is checked after the email block, so it still goes out when no email address
            // was found.
            if (_smsAddress != "")
            {
                await Utils.SendSMS(_smsAddress, "A crud action has been perfomed on Class Assignment Submitted from " + _clientName + ".", "", Utils.SenderID, "", "");
            }

        }

        static async Task NotifyAfterPostRealTime(ClassAssignmentSubmittedAttachment _ClassAssignmentSubmittedAttachment, Utils.CrudAction _crudAction)
        {
        }

        /// <summary>
        /// The attachment's own email address only acts as a switch. The submission notifier looks
        /// up recipients for the submission table, so the email goes to the submission's
        /// recipients. That notifier may also send the submission's SMS, in addition to the
        /// attachment SMS below.
        /// </summary>
        static async Task NotifyAfterPostClassAssignmentSubmittedAttachment(ClassAssignmentSubmittedAttachment _ClassAssignmentSubmittedAttachment, Utils.CrudAction _crudAction, string _recordId, bool _isPending)
        {
            string _clientName = Utils.GetClientName(); string _emailAddress = ""; string _smsAddress = "";
            (_emailAddress, _smsAddress) = await Utils.GetEmailSmsAddress(_ClassAssignmentSubmittedAttachment._TableName, _ClassAssignmentSubmittedAttachment.EntryID, _emailAddress, _smsAddress);
            if (_emailAddress != "")
            {
                // A foreign key of zero or less is treated as "no parent", and then no email is
                // sent for the attachment.
                if (_ClassAssignmentSubmittedAttachment.ClassAssignmentSubmittedFK > 0)
                {
                    await NotifyAfterPost(_ClassAssignmentSubmittedAttachment.ClassAssignmentSubmittedClassAssignmentSubmittedFK, _crudAction, _recordId, _isPending);
                }
            }
            if (_smsAddress != "")
            {
                await Utils.SendSMS(_smsAddress, "A crud action has been perfomed on Class Assignment Submitted Attachment from " + _clientName + ".", "", Utils.SenderID, "", "");
            }

        }

        static async Task NotifyAfterPostRealTime(ClassAssignmentSubmittedAttachmentType _ClassAssignmentSubmittedAttachmentType, Utils.CrudAction _crudAction)
        {
        }

        /// <summary>
        /// Notifies about an attachment type, using the same channel checks and actor lines as the
        /// other notifiers.
        /// </summary>
        static async Task NotifyAfterPostClassAssignmentSubmittedAttachmentType(ClassAssignmentSubmittedAttachmentType _ClassAssignmentSubmittedAttachmentType, Utils.CrudAction _crudAction, string _recordId, bool _isPending)
        {
            string _clientName = Utils.GetClientName(); string _emailAddress = ""; string _smsAddress = "";
            (_emailAddress, _smsAddress) = await Utils.GetEmailSmsAddress(_ClassAssignmentSubmittedAttachmentType._TableName, _ClassAssignmentSubmittedAttachmentType.EntryID, _emailAddress, _smsAddress);
            if (_emailAddress != "")
            {
                string _emailBody = "Entry ID: " + _ClassAssignmentSubmittedAttachmentType.EntryID.ToString() + "<br />";
                if (_crudAction == Utils.CrudAction.Create) { _emailBody = _emailBody + "Created by: " + _ClassAssignmentSubmittedAttachmentType.CreatedBy.ToString() + "<br />"; }
                if (_crudAction == Utils.CrudAction.Edit) { _emailBody = _emailBody + "Updated by: " + _ClassAssignmentSubmittedAttachmentType.UpdatedBy.ToString() + "<br />"; }
                if (_crudAction == Utils.CrudAction.Delete) { _emailBody = _emailBody + "Deleted by: " + _ClassAssignmentSubmittedAttachmentType.UpdatedBy.ToString() + "<br />"; }

                // The type name is HTML-encoded because it is text placed into the HTML body.
                _emailBody = _emailBody + "Name:  " + HttpUtility.HtmlEncode(_ClassAssignmentSubmittedAttachmentType.ClassAssignmentSubmittedAttachmentTypeName) + "<br />";
                _emailBody = _emailBody + "Is Required:  " + _ClassAssignmentSubmittedAttachmentType.IsRequired.ToString() + "<br />";

                var _Parmeters = (new
                {
                    _AddressTo = _emailAddress,
                    _AddressCC = await CommonBusinessLogic.GetUserEmail(),
                    _AddressBCC = "",
                    _Subject = "" + _clientName.ToUpper() + " | Class Assignment Submitted Attachment Type",
                    _Body = _emailBody,
                    _IsBodyHtml = true,
                    _ReplyTo = "",
                    _AttachmentPath = new string[] { },
                }); await Utils.SendMail(_Parmeters._AddressTo, _Parmeters._AddressCC, _Parmeters._AddressBCC, _Parmeters._ReplyTo, _Parmeters._Body, _Parmeters._Subject, _Parmeters._IsBodyHtml, _Parmeters._ReplyTo, _Parmeters._AttachmentPath);

            } if (_smsAddress != "")
            {
                // Like the other SMS notices, it names only the entity and the client.
                await Utils.SendSMS(_smsAddress, "A crud action has been perfomed on Class Assignment Submitted Attachment Type from " + _clientName + ".", "", Utils.SenderID, "", "");
            }

        }


    }

}
