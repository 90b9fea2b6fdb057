/*
 * Holds the service-layer hooks for pensioner records, their attachments, attachment types and
 * verifications. The Post methods call CommonBusinessLogic.ValidateCustomer on a customer key, or
 * do nothing. Each Notify method asks GetEmailSmsAddress for an email address and phone number
 * tied to the record's table and EntryID. If an email address comes back, it builds a message body
 * from the record's fields, with free-text fields HTML-encoded, and mails it with the current user
 * copied. If a phone number comes back, it sends a short SMS naming the client.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //BusinessLogic is for logic/actions happening in the service layer for the different UI Controllers
        //that work with database. For logic that is not service related but may be used by controllers,
        //write it in CommonBusinessLogic class



        #region "Pensioner Post Business Logic:"
        public static async Task PensionerPost(Pensioner _passed, CrudAction _action)
        {
            // Nothing here catches an exception from ValidateCustomer, so any it raises reaches
            // the caller of PensionerPost.
            await CommonBusinessLogic.ValidateCustomer(_passed.NoncorporateNoncorporateFK);


        }

        public static async Task NotifyAfterPost(Pensioner _passed, CrudAction _action, string _debugInfo, bool _testOnly)
        {

            var _clientName = GetClientName();
            // Both strings start empty and are replaced by the tuple GetEmailSmsAddress returns.
            // An empty string in either one means that channel is skipped below.
            var _toEmail = "";
            var _toNumber = "";
            (_toEmail, _toNumber) = await GetEmailSmsAddress(_passed._TableName, _passed.EntryID, _toEmail, _toNumber);

            // The body, attachment links and mail are built only when an email address was found.
            // The incoming _debugInfo is thrown away and rebuilt, not appended to.
            if (_toEmail != "")
            {

                // The body opens with fixed text and the entry id. Each later value is followed by
                // the same OTWB.B(1490130) piece.
                _debugInfo = OTWB.B(3714359) + OTWB.B(2951020) + _passed.EntryID.ToString() + OTWB.B(1490130);
                // At most one of these three lines matches. Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy. Any other action adds no author line.
                if (_action == CrudAction.Create) _debugInfo = _debugInfo + OTWB.B(2951041) + _passed.CreatedBy.ToString() + OTWB.B(1490130);
                if (_action == CrudAction.Edit) _debugInfo = _debugInfo + OTWB.B(2951066) + _passed.UpdatedBy.ToString() + OTWB.B(1490130);
                if (_action == CrudAction.Delete) _debugInfo = _debugInfo + OTWB.B(2951089) + _passed.UpdatedBy.ToString() + OTWB.B(1490130);
                _debugInfo = _debugInfo + OTWB.B(2971987) + _passed.NoncorporateFK.ToString() + OTWB.B(1490130);
                _debugInfo = _debugInfo + OTWB.B(3714491) + _passed.AgencyLastWorkedFK.ToString() + OTWB.B(1490130);
                // RetirementDate uses the same format argument as DateStopped here and VerifiedOn
                // in the verification body.
                _debugInfo = _debugInfo + OTWB.B(3714532) + _passed.RetirementDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                // Nullable fields are added only when they hold a value. An unset DateStopped,
                // PensionGroupFK or CustomerBankAccountFK leaves no line at all.
                if (_passed.DateStopped.HasValue) _debugInfo = _debugInfo + OTWB.B(2953738) + _passed.DateStopped.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (_passed.PensionGroupFK.HasValue) _debugInfo = _debugInfo + OTWB.B(3713607) + _passed.PensionGroupFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (_passed.CustomerBankAccountFK.HasValue) _debugInfo = _debugInfo + OTWB.B(2953659) + _passed.CustomerBankAccountFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // PencomID and SysRef are HTML-encoded before insertion. A null skips the line,
                // but an empty string still adds one.
                if (_passed.PencomID != null) _debugInfo = _debugInfo + OTWB.B(3591071) + HttpUtility.HtmlEncode(_passed.PencomID) + OTWB.B(1490130);
                if (_passed.SysRef != null) _debugInfo = _debugInfo + OTWB.B(2951187) + HttpUtility.HtmlEncode(_passed.SysRef) + OTWB.B(1490130);

                // Here the attachment rows are only tested for being non-empty; the same query
                // runs again below to build the links.
                var _attachments = await _passed.PensionerAttachmentPensionerFKs(OTWB.B(2954852));
                if (_attachments.Any())
                {
                    _attachments = null;

                    // look up the path of attachments
                    string _virtualAttachmentPath = HttpContext.Current.Server.MapPath(OTWB.B(3714567) + _clientName + OTWB.B(9524) + _passed.EntryID.ToString());
                    // MapPath turns the folder built from the client name and EntryID into a disk
                    // path. If that folder is absent, no links are added even though attachment
                    // rows exist.
                    if (Directory.Exists(_virtualAttachmentPath))
                    {
                        _debugInfo += OTWB.B(2954964);
                        // construct attachments url path
                        string _physicalPath = HttpContext.Current.Server.MapPath(OTWB.B(2955067));
                        // The base URL is the current request's scheme and authority, so the links
                        // point at whichever host served this request. This step needs a live
                        // HttpContext.
                        string _baseUrl = HttpContext.Current.Request.Url.Scheme + OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + OTWB.B(9524);
                        // Swapping the application's mapped physical root for the base URL turns
                        // the disk folder into a web path; the second Replace rewrites further
                        // text in the result. This works only when the attachment folder lies
                        // under that root.
                        string _urlPath = _virtualAttachmentPath.Replace(_physicalPath, _baseUrl).Replace(OTWB.B(7656), OTWB.B(9524));
                        var _attachmentsURL = await _passed.PensionerAttachmentPensionerFKs(OTWB.B(2954852));
                        foreach (PensionerAttachment item in _attachmentsURL)
                        {
                            if (item != null)
                            {
                                // A row whose file is missing from the folder is skipped without
                                // notice, so the mail can list fewer links than there are rows.
                                if (File.Exists(Path.Combine(_virtualAttachmentPath, item.Filename)))
                                {
                                    // The file name is URL-encoded and one sequence in the encoded
                                    // text is replaced again. The resulting URL is written twice
                                    // into the appended fragment.
                                    string aURL = _urlPath + OTWB.B(9524) + HttpUtility.UrlEncode(item.Filename).Replace(OTWB.B(7514), OTWB.B(2955070));
                                    _debugInfo = _debugInfo + OTWB.B(2955077) + aURL + OTWB.B(2955096) + aURL + OTWB.B(2955101);
                                }
                            }
                        }
                    }
                }

                var _bkupTo = _toEmail;
                // The current user's email goes in the copy field. The subject is built around the
                // upper-cased client name.
                var _cc = await CommonBusinessLogic.GetUserEmail();

                await SendMail(_bkupTo, _cc, "", "", _debugInfo, OTWB.B(1490557) + _clientName.ToUpper() + OTWB.B(3714654), true);
            }
            // This check does not depend on the email one, so a record can trigger both messages,
            // either one, or neither. The SMS text names only the client, not the record.
            if (_toNumber != "")
            {
                await SendSMS(_toNumber, OTWB.B(3714675) + _clientName + OTWB.B(2951288), "", OTWB.B(9421), "");
            }


        }

        #endregion
        #region "PensionerAttachment Post Business Logic:"
        public static async Task PensionerAttachmentPost(PensionerAttachment _passed, CrudAction _action)
        {

        }


        /// <summary>
        /// Looks up addresses by the attachment's own table and EntryID, but the email address
        /// serves only as a gate.
        /// </summary>
        public static async Task NotifyPensionerAttachmentPost(PensionerAttachment _passed, CrudAction _action, string _debugInfo, bool _testOnly)
        {

            var _clientName = GetClientName();
            var _toEmail = "";
            var _toNumber = "";
            (_toEmail, _toNumber) = await GetEmailSmsAddress(_passed._TableName, _passed.EntryID, _toEmail, _toNumber);

            if (_toEmail != "")
            {

                // With an email address found and a positive PensionerFK, the parent pensioner
                // from PensionerPensionerFK is notified instead. NotifyAfterPost does its own
                // lookup with the pensioner's table and EntryID, so the mail goes to the
                // pensioner's recipients and describes the pensioner.
                if (_passed.PensionerFK > 0)
                {
                    await BusinessLogic.NotifyAfterPost(_passed.PensionerPensionerFK, _action, _debugInfo, _testOnly);
                }

            }
            if (_toNumber != "")
            {
                // The SMS uses the number found for the attachment itself, not the one found for
                // the parent pensioner.
                await SendSMS(_toNumber, OTWB.B(3714746) + _clientName + OTWB.B(2951288), "", OTWB.B(9421), "");
            }


        }

        #endregion
        #region "PensionerAttachmentType Post Business Logic:"
        public static async Task PensionerAttachmentTypePost(PensionerAttachmentType _passed, CrudAction _action)
        {

        }


        public static async Task NotifyPensionerAttachmentTypePost(PensionerAttachmentType _passed, CrudAction _action, string _debugInfo, bool _testOnly)
        {

            var _clientName = GetClientName();
            var _toEmail = "";
            var _toNumber = "";
            (_toEmail, _toNumber) = await GetEmailSmsAddress(_passed._TableName, _passed.EntryID, _toEmail, _toNumber);

            if (_toEmail != "")
            {

                // The type body has no attachment section. IsRequired is written with
                // bool.ToString, giving True or False.
                _debugInfo = OTWB.B(3714839);
                _debugInfo = _debugInfo + OTWB.B(2951020) + _passed.EntryID.ToString() + OTWB.B(1490130);
                if (_action == CrudAction.Create) _debugInfo = _debugInfo + OTWB.B(2951041) + _passed.CreatedBy.ToString() + OTWB.B(1490130);
                if (_action == CrudAction.Edit) _debugInfo = _debugInfo + OTWB.B(2951066) + _passed.UpdatedBy.ToString() + OTWB.B(1490130);
                if (_action == CrudAction.Delete) _debugInfo = _debugInfo + OTWB.B(2951089) + _passed.UpdatedBy.ToString() + OTWB.B(1490130);
                _debugInfo = _debugInfo + OTWB.B(3715003) + HttpUtility.HtmlEncode(_passed.PensionerAttachmentTypeName) + OTWB.B(1490130);
                _debugInfo = _debugInfo + OTWB.B(2955534) + _passed.IsRequired.ToString() + OTWB.B(1490130);

                var _bkupTo = _toEmail;
                var _cc = await CommonBusinessLogic.GetUserEmail();

                await SendMail(_bkupTo, _cc, "", "", _debugInfo, OTWB.B(1490557) + _clientName.ToUpper() + OTWB.B(3715068), true);
            }
            if (_toNumber != "")
            {
                await SendSMS(_toNumber, OTWB.B(3715117) + _clientName + OTWB.B(2951288), "", OTWB.B(9421), "");
            }


        }

        #endregion
        #region "PensionerVerification Post Business Logic:"
        public static async Task PensionerVerificationPost(PensionerVerification _passed, CrudAction _action)
        {
            // The verifier's customer key is validated before the verification is posted; any
            // exception propagates to the caller.
            await CommonBusinessLogic.ValidateCustomer(_passed.CustomerVerifiedByFK);


        }

        public static async Task NotifyPensionerVerificationPost(PensionerVerification _passed, CrudAction _action, string _debugInfo, bool _testOnly)
        {

            var _clientName = GetClientName();
            var _toEmail = "";
            var _toNumber = "";
            (_toEmail, _toNumber) = await GetEmailSmsAddress(_passed._TableName, _passed.EntryID, _toEmail, _toNumber);

            if (_toEmail != "")
            {

                // Same layout as the pensioner body, with the verification's PensionerFK, verifier
                // and VerifiedOn. Notes is always appended with no null check, unlike PencomID and
                // SysRef.
                _debugInfo = OTWB.B(2954844) + OTWB.B(2951020) + _passed.EntryID.ToString() + OTWB.B(1490130);
                if (_action == CrudAction.Create) _debugInfo = _debugInfo + OTWB.B(2951041) + _passed.CreatedBy.ToString() + OTWB.B(1490130);
                if (_action == CrudAction.Edit) _debugInfo = _debugInfo + OTWB.B(2951066) + _passed.UpdatedBy.ToString() + OTWB.B(1490130);
                if (_action == CrudAction.Delete) _debugInfo = _debugInfo + OTWB.B(2951089) + _passed.UpdatedBy.ToString() + OTWB.B(1490130);
                _debugInfo = _debugInfo + OTWB.B(2953181) + _passed.PensionerFK.ToString() + OTWB.B(1490130);
                _debugInfo = _debugInfo + OTWB.B(2953190) + _passed.CustomerVerifiedByFK.ToString() + OTWB.B(1490130);
                _debugInfo = _debugInfo + OTWB.B(2953201) + _passed.VerifiedOn.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                _debugInfo = _debugInfo + OTWB.B(2955411) + HttpUtility.HtmlEncode(_passed.Notes) + OTWB.B(1490130);

                var _attachments = await _passed.PensionerVerificationAttachmentPensionerVerificationFKs(OTWB.B(2955428));
                if (_attachments.Any())
                {
                    _attachments = null;

                    // look up the path of attachments
                    string _virtualAttachmentPath = HttpContext.Current.Server.MapPath(OTWB.B(2955436) + _clientName + OTWB.B(9524) + _passed.EntryID.ToString());
                    // Verification attachments live in their own folder, built from a different
                    // prefix plus the client name and the verification's EntryID. The links reuse
                    // the same physical root and base URL as pensioner attachments.
                    if (Directory.Exists(_virtualAttachmentPath))
                    {
                        _debugInfo += OTWB.B(2954964);
                        // construct attachments url path
                        string _physicalPath = HttpContext.Current.Server.MapPath(OTWB.B(2955067));
                        string _baseUrl = HttpContext.Current.Request.Url.Scheme + OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + OTWB.B(9524);
                        string _urlPath = _virtualAttachmentPath.Replace(_physicalPath, _baseUrl).Replace(OTWB.B(7656), OTWB.B(9524));
                        var _attachmentsURL = await _passed.PensionerVerificationAttachmentPensionerVerificationFKs(OTWB.B(2955428));
                        foreach (PensionerVerificationAttachment item in _attachmentsURL)
                        {
                            if (item != null)
                            {
                                if (File.Exists(Path.Combine(_virtualAttachmentPath, item.Filename)))
                                {
                                    string aURL = _urlPath + OTWB.B(9524) + HttpUtility.UrlEncode(item.Filename).Replace(OTWB.B(7514), OTWB.B(2955070));
                                    _debugInfo = _debugInfo + OTWB.B(2955077) + aURL + OTWB.B(2955096) + aURL + OTWB.B(2955101);
                                }
                            }
                        }
                    }
                }

                var _bkupTo = _toEmail;
                var _cc = await CommonBusinessLogic.GetUserEmail();

                await SendMail(_bkupTo, _cc, "", "", _debugInfo, OTWB.B(1490557) + _clientName.ToUpper() + OTWB.B(3715186), true);
            }
            if (_toNumber != "")
            {
                // As with the other records, the SMS goes out whenever a number was found, whether
                // or not an email was sent.
                await SendSMS(_toNumber, OTWB.B(1519407) + _clientName + OTWB.B(2951288), "", OTWB.B(9421), "");
            }


        }
        #endregion
    }
}
