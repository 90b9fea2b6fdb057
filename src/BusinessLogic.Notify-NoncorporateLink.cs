/*
 * Builds and sends change notifications for four kinds of record: Notify, NoncorporateLocation,
 * NoncorporateMaritalProfile and NoncorporateLink. Each method first asks GetEmailSmsAddress for
 * an email and an SMS target, keyed by the entity's _TableName and EntryID, and then uses the two
 * channels independently, so a record may produce an email, an SMS, both or neither. The email
 * body is HTML built field by field, with free text HTML-encoded and nullable fields shown only
 * when set. The mail goes to SendMail with the looked-up address as FromAddress and GetUserEmail's
 * result as DirectToAddress. Only the location method appends attachment links, built from files
 * present on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using File = System.IO.File;

namespace ErpWeb.Services.Models {
    public partial class BusinessLogic {
        #region Notify
        /// <summary>
        /// Crud picks both the subject prefix and whether CreatedBy or UpdatedBy is printed. This
        /// is the only method here that forwards ControllerName to SendMail.
        /// </summary>
        public async Task SendNotificationForCreateUpdateDeleteNotify(Notify EntityNotify, CrudAction Crud, string ControllerName = "", bool AllowComment = false) {
            var ClientName = GetClientName();
            var EmailAddress = "";
            var SMS = "";
            (EmailAddress, SMS) = await GetEmailSmsAddress(EntityNotify._TableName, EntityNotify.EntryID, EmailAddress, SMS);
            // An empty string from GetEmailSmsAddress means no email target, and the body is never
            // built; the SMS branch below is checked separately.
            if (EmailAddress != "") {
                // Subject stays empty for any CrudAction other than Create, Edit or Delete,
                // leaving the mail subject ending in a bare colon.
                var Subject = "";
                if (Crud == CrudAction.Create) Subject += "New ";
                if (Crud == CrudAction.Edit) Subject += "Updated ";
                if (Crud == CrudAction.Delete) Subject += "Deleted ";
                var Body = $"";
                Body += $"<p><b>Notify</b>{EntityNotify.EntryID}</p>";
                if (Crud == CrudAction.Create) Body += $"<p><b>CreatedBy:</b> {EntityNotify.CreatedBy}</p>"; ;
                if (Crud == CrudAction.Edit) Body += $"<p><b>UpdatedBy:</b> {EntityNotify.UpdatedBy}</p>"; ;
                // A delete reports UpdatedBy, the same as an edit, so the body looks the same for
                // both apart from the subject prefix.
                if (Crud == CrudAction.Delete) Body += $"<p><b>UpdatedBy:</b> {EntityNotify.UpdatedBy}</p>"; ;
                Body += $"<p><b>SubjectFK:</b> {EntityNotify.SubjectFK}</p>";
                // Comment is user text placed inside HTML, so it is encoded; for example "<b>"
                // becomes "&lt;b&gt;" and shows literally instead of turning text bold.
                Body += $"<p><b>Notification:</b> {HttpUtility.HtmlEncode(EntityNotify.Comment)}</p>";
                // In a .NET custom format, "/" is the current culture's date separator and HH is
                // the 24-hour clock, so the output is not fixed to slashes on every server
                // culture.
                Body += $"<p><b>Notification Effective Date:</b> {EntityNotify.NotificationEffectiveDate.ToString("yyyy/MM/dd HH:mm:ss")}</p>";

                var FromAddress = EmailAddress;
                var DirectToAddress = await CommonBusinessLogic.GetUserEmail();
                // Example: client "acme", EntryID 42 and Create give the subject "OneAccess ACME :
                // Notify:42:New ", with the client name upper-cased.
                await SendMail(FromAddress, DirectToAddress, "", "", Body, "OneAccess " + ClientName.ToUpper() + " : Notify:" + EntityNotify.EntryID + ":" + Subject, true, ControllerName);
                FromAddress = null;
                DirectToAddress = null;
                Body = null;
            }

            if (SMS != "") {
                string SendToAddress = SMS;
                // The SMS text carries only the client name and a fixed label, and no field of the
                // record.
                await SendSMS(SendToAddress, "OneAccess " + ClientName + " : Notification", "", "sender@mail.example", "", "");
            }
        }
        #endregion Notify
        #region NoncorporateLocation
        /// <summary>
        /// Same flow as the Notify method, but with a fixed subject that has no EntryID or action,
        /// and an attachment section built from disk.
        /// </summary>
        public async Task SendNotificationForCreateUpdateDeleteNoncorporateLocation(NoncorporateLocation EntityNoncorporateLocation, CrudAction Crud, string ControllerName = "", bool AllowComment = false) {
            var ClientName = GetClientName();
            var EmailAddress = "";
            var SMS = "";
            (EmailAddress, SMS) = await GetEmailSmsAddress(EntityNoncorporateLocation._TableName, EntityNoncorporateLocation.EntryID, EmailAddress, SMS);
            if (EmailAddress != "") {
                var Body = $"";
                Body += $"<p><b>NoncorporateLocation</b>{EntityNoncorporateLocation.EntryID}</p>";
                if (Crud == CrudAction.Create) Body += $"<p><b>CreatedBy:</b> {EntityNoncorporateLocation.CreatedBy}</p>"; ;
                if (Crud == CrudAction.Edit) Body += $"<p><b>UpdatedBy:</b> {EntityNoncorporateLocation.UpdatedBy}</p>"; ;
                if (Crud == CrudAction.Delete) Body += $"<p><b>UpdatedBy:</b> {EntityNoncorporateLocation.UpdatedBy}</p>"; ;
                Body += $"<p><b>Noncorporate:</b> {EntityNoncorporateLocation.NoncorporateFK}</p>";
                // Shows the AddressLocationFK value together with the encoded text that
                // GetAddressLocation returns for AddressLocationAddressLocationFK.
                Body += $"<p><b>AddressLocation:</b> {EntityNoncorporateLocation.AddressLocationFK}/{HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(EntityNoncorporateLocation.AddressLocationAddressLocationFK))}</p>";
                Body += $"<p><b>DateOccupied:</b> {EntityNoncorporateLocation.DateOccupied.ToString("yyyy/MM/dd HH:mm:ss")}</p>";
                // DateVacated is optional, so the line appears only once a vacate date is
                // recorded.
                if (EntityNoncorporateLocation.DateVacated != null) Body += $"<p><b>DateVacated:</b> {EntityNoncorporateLocation.DateVacated.Value.ToString("yyyy/MM/dd HH:mm:ss")}</p>";
                Body += $"<p><b>IsOffice:</b> {EntityNoncorporateLocation.IsOffice}</p>";
                Body += $"<p><b>IsResidence:</b> {EntityNoncorporateLocation.IsResidence}</p>";
                Body += $"<p><b>IsGuestHouse:</b> {EntityNoncorporateLocation.IsGuestHouse}</p>";
                Body += $"<p><b>IsHotel:</b> {EntityNoncorporateLocation.IsHotel}</p>";
                // The "00.##" format pads the whole part to two digits and prints up to two
                // decimals only when they are non-zero: 7 gives "07", 123 gives "123", 7.5 gives
                // "07.5".
                if (EntityNoncorporateLocation.CostPaidBy != null) Body += $"<p><b>CostPaidBy:</b> {EntityNoncorporateLocation.CostPaidBy.Value.ToString("00.##")}</p>";
                if (EntityNoncorporateLocation.LandlordFK != null) Body += $"<p><b>LandlordFK:</b> {EntityNoncorporateLocation.LandlordFK.Value.ToString("00.##")}</p>";
                if (EntityNoncorporateLocation.LastInspectionFK != null) Body += $"<p><b>LastInspectionFK:</b> {EntityNoncorporateLocation.LastInspectionFK.Value.ToString("00.##")}</p>";
                if (EntityNoncorporateLocation.Notes != null) Body += $"<p><b>Notes:</b> {HttpUtility.HtmlEncode(EntityNoncorporateLocation.Notes)}</p>";
                if (EntityNoncorporateLocation.SysRef != null) Body += $"<p><b>SysRef:</b> {HttpUtility.HtmlEncode(EntityNoncorporateLocation.SysRef)}</p>";
                if (EntityNoncorporateLocation.LocationName != null) Body += $"<p><b>LocationName:</b> {HttpUtility.HtmlEncode(EntityNoncorporateLocation.LocationName)}</p>";
                Body += $"<p><b>AddressVerified:</b> {EntityNoncorporateLocation.AddressVerified}</p>";
                if (EntityNoncorporateLocation.VerifiedBy != null) Body += $"<p><b>VerifiedBy:</b> {EntityNoncorporateLocation.VerifiedBy.Value.ToString("00.##")}</p>";
                if (EntityNoncorporateLocation.AdjoiningStreets != null) Body += $"<p><b>AdjoiningStreets:</b> {HttpUtility.HtmlEncode(EntityNoncorporateLocation.AdjoiningStreets)}</p>";
                // This first query only tests whether any attachment rows exist; the list is
                // queried again below when the links are actually built.
                var attChildren = await EntityNoncorporateLocation.NoncorporateLocationAttachmentNoncorporateLocationFKs("");
                if (attChildren.Any()) {
                    attChildren = null;
                    // Attachments are looked up under
                    // ~/Documents/Attachments/{ClientName}/{EntryID}; if that folder is missing,
                    // the mail gets no Attachments section even when rows exist.
                    var DirRoot = HttpContext.Current.Server.MapPath("~/Documents/Attachments/" + ClientName + "/" + EntityNoncorporateLocation.EntryID);
                    if (Directory.Exists(DirRoot)) {
                        Body += $"<p><b>Attachments:</b> ";
                        var DirInit = HttpContext.Current.Server.MapPath("~/");
                        // The request's scheme and host form the public base URL, so this relies
                        // on a live HttpContext and fails outside a web request.
                        var DirCurr = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string Root = DirRoot.Replace(DirInit, DirCurr).Replace("\\", "/");
                        var children = await EntityNoncorporateLocation.NoncorporateLocationAttachmentNoncorporateLocationFKs("");
                        foreach (var attachment in children) {
                            // Null rows and rows whose file is not on disk are skipped, so only
                            // files that can be downloaded get a link.
                            if (attachment == null) continue;
                            if (!File.Exists(Path.Combine(DirRoot, attachment.Filename))) continue;
                            // UrlEncode turns spaces into "+", which a path segment does not read
                            // as a space, so "+" is replaced with "%20": "my file.pdf" becomes
                            // "my%20file.pdf".
                            string url = Root + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                            Body += "<a href = '" + url + "'>" + url + "</href> ";
                            url = null;
                        }
                        children = null;
                        DirInit = null;
                        DirCurr = null;
                        Root = null;
                    }
                    DirRoot = null;
                }

                var FromAddress = EmailAddress;
                var DirectToAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject names only the client and the record kind, unlike the Notify
                // subject, which also carries EntryID and the action.
                await SendMail(FromAddress, DirectToAddress, "", "", Body, "OneAccess " + ClientName.ToUpper() + " : NoncorporateLocation", true, "");
                FromAddress = null;
                DirectToAddress = null;
                Body = null;
            }

            if (SMS != "") {
                string SendToAddress = SMS;
                // The SMS text differs from the Notify one only by the record-kind label.
                await SendSMS(SendToAddress, "OneAccess " + ClientName + " : NoncorporateLocation Notification", "", "sender@mail.example", "", "");
            }
        }
        #endregion NoncorporateLocation

        #region NoncorporateMaritalProfile
        /// <summary>
        /// Follows the same email/SMS pattern with no attachment section; MaritalStatusFK and
        /// NoncorporateFK are always printed, while the other references appear only when set.
        /// </summary>
        public async Task SendNotificationForCreateUpdateDeleteNoncorporateMaritalProfile(NoncorporateMaritalProfile EntityNoncorporateMaritalProfile, CrudAction Crud, string ControllerName = "", bool AllowComment = false) {
            var ClientName = GetClientName();
            var EmailAddress = "";
            var SMS = "";
            (EmailAddress, SMS) = await GetEmailSmsAddress(EntityNoncorporateMaritalProfile._TableName, EntityNoncorporateMaritalProfile.EntryID, EmailAddress, SMS);
            if (EmailAddress != "") {
                var Body = $"";
                Body += $"<p><b>NoncorporateMaritalProfile</b>{EntityNoncorporateMaritalProfile.EntryID}</p>";
                if (Crud == CrudAction.Create) Body += $"<p><b>CreatedBy:</b> {EntityNoncorporateMaritalProfile.CreatedBy}</p>"; ;
                if (Crud == CrudAction.Edit) Body += $"<p><b>UpdatedBy:</b> {EntityNoncorporateMaritalProfile.UpdatedBy}</p>"; ;
                if (Crud == CrudAction.Delete) Body += $"<p><b>UpdatedBy:</b> {EntityNoncorporateMaritalProfile.UpdatedBy}</p>"; ;
                Body += $"<p><b>Noncorporate:</b> {EntityNoncorporateMaritalProfile.NoncorporateFK}</p>";
                Body += $"<p><b>MaritalStatusFK:</b> {EntityNoncorporateMaritalProfile.MaritalStatusFK}</p>";
                // EffectiveDate is nullable here, unlike the Notify effective date, so it is
                // printed only when present, using the same culture-dependent date format.
                if (EntityNoncorporateMaritalProfile.EffectiveDate != null) Body += $"<p><b>EffectiveDate:</b> {EntityNoncorporateMaritalProfile.EffectiveDate.Value.ToString("yyyy/MM/dd HH:mm:ss")}</p>";
                if (EntityNoncorporateMaritalProfile.Notes != null) Body += $"<p><b>Notes:</b> {HttpUtility.HtmlEncode(EntityNoncorporateMaritalProfile.Notes)}</p>";
                if (EntityNoncorporateMaritalProfile.SysRef != null) Body += $"<p><b>SysRef:</b> {HttpUtility.HtmlEncode(EntityNoncorporateMaritalProfile.SysRef)}</p>";
                // The four optional references use "00.##", so single-digit keys appear
                // zero-padded, for example SpouseFK 5 prints as "05".
                if (EntityNoncorporateMaritalProfile.SpouseFK != null) Body += $"<p><b>SpouseFK:</b> {EntityNoncorporateMaritalProfile.SpouseFK.Value.ToString("00.##")}</p>";
                if (EntityNoncorporateMaritalProfile.ChangeOfNameFK != null) Body += $"<p><b>ChangeOfNameFK:</b> {EntityNoncorporateMaritalProfile.ChangeOfNameFK.Value.ToString("00.##")}</p>";
                if (EntityNoncorporateMaritalProfile.WeddingFK != null) Body += $"<p><b>WeddingFK:</b> {EntityNoncorporateMaritalProfile.WeddingFK.Value.ToString("00.##")}</p>";
                if (EntityNoncorporateMaritalProfile.DivorceFK != null) Body += $"<p><b>DivorceFK:</b> {EntityNoncorporateMaritalProfile.DivorceFK.Value.ToString("00.##")}</p>";

                var FromAddress = EmailAddress;
                var DirectToAddress = await CommonBusinessLogic.GetUserEmail();
                // The ControllerName parameter is accepted, but an empty string is passed to
                // SendMail in its place.
                await SendMail(FromAddress, DirectToAddress, "", "", Body, "OneAccess " + ClientName.ToUpper() + " : NoncorporateMaritalProfile", true, "");
                FromAddress = null;
                DirectToAddress = null;
                Body = null;
            }

            if (SMS != "") {
                string SendToAddress = SMS;
                // The SMS goes out whenever a number was found, even if no email was sent.
                await SendSMS(SendToAddress, "OneAccess " + ClientName + " : NoncorporateMaritalProfile Notification", "", "sender@mail.example", "", "");
            }
        }
        #endregion NoncorporateMaritalProfile

        #region NoncorporateLink
        /// <summary>
        /// Unlike the other three methods, this one takes only the entity and the action, with no
        /// ControllerName or AllowComment.
        /// </summary>
        public async Task SendNotificationForCreateUpdateDeleteNoncorporateLink(NoncorporateLink EntityNoncorporateLink, CrudAction Crud) {
            var ClientName = GetClientName();
            var EmailAddress = "";
            var SMS = "";
            (EmailAddress, SMS) = await GetEmailSmsAddress(EntityNoncorporateLink._TableName, EntityNoncorporateLink.EntryID, EmailAddress, SMS);
            if (EmailAddress != "") {
                var Body = $"";
                Body += $"<p><b>NoncorporateLink</b>{EntityNoncorporateLink.EntryID}</p>";
                if (Crud == CrudAction.Create) Body += $"<p><b>CreatedBy:</b> {EntityNoncorporateLink.CreatedBy}</p>"; ;
                if (Crud == CrudAction.Edit) Body += $"<p><b>UpdatedBy:</b> {EntityNoncorporateLink.UpdatedBy}</p>"; ;
                if (Crud == CrudAction.Delete) Body += $"<p><b>UpdatedBy:</b> {EntityNoncorporateLink.UpdatedBy}</p>"; ;
                Body += $"<p><b>Noncorporate:</b> {EntityNoncorporateLink.NoncorporateFK}</p>";
                Body += $"<p><b>LinkTypeFK:</b> {EntityNoncorporateLink.LinkTypeFK}</p>";
                // LinkAddress is encoded without a null check; HtmlEncode returns null for null
                // input, and interpolation prints that as empty text, so the label still appears.
                Body += $"<p><b>LinkAddress:</b> {HttpUtility.HtmlEncode(EntityNoncorporateLink.LinkAddress)}</p>";
                if (EntityNoncorporateLink.Notes != null) Body += $"<p><b>Notes:</b> {HttpUtility.HtmlEncode(EntityNoncorporateLink.Notes)}</p>";
                Body += $"<p><b>IsActive:</b> {EntityNoncorporateLink.IsActive}</p>";
                Body += $"<p><b>IsPrimary:</b> {EntityNoncorporateLink.IsPrimary}</p>";
                // VerificationCode and the two verification dates are printed only when set, so a
                // link that was never verified shows none of them.
                if (EntityNoncorporateLink.VerificationCode != null) Body += $"<p><b>VerificationCode:</b> {HttpUtility.HtmlEncode(EntityNoncorporateLink.VerificationCode)}</p>";
                if (EntityNoncorporateLink.DateVerificationCodeSent != null) Body += $"<p><b>DateVerificationCodeSent:</b> {EntityNoncorporateLink.DateVerificationCodeSent.Value.ToString("yyyy/MM/dd HH:mm:ss")}</p>";
                if (EntityNoncorporateLink.DateCodeVerified != null) Body += $"<p><b>DateCodeVerified:</b> {EntityNoncorporateLink.DateCodeVerified.Value.ToString("yyyy/MM/dd HH:mm:ss")}</p>";
                // CodeVerifiedBy uses the same two-digit zero-padded format as the other optional
                // keys.
                if (EntityNoncorporateLink.CodeVerifiedBy != null) Body += $"<p><b>CodeVerifiedBy:</b> {EntityNoncorporateLink.CodeVerifiedBy.Value.ToString("00.##")}</p>";
                if (EntityNoncorporateLink.SysRef != null) Body += $"<p><b>SysRef:</b> {HttpUtility.HtmlEncode(EntityNoncorporateLink.SysRef)}</p>";

                var FromAddress = EmailAddress;
                var DirectToAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject is fixed per record kind and carries neither EntryID nor the action.
                await SendMail(FromAddress, DirectToAddress, "", "", Body, "OneAccess " + ClientName.ToUpper() + " : NoncorporateLink", true, "");
                FromAddress = null;
                DirectToAddress = null;
                Body = null;
            }

            if (SMS != "") {
                string SendToAddress = SMS;
                // As in the other methods, the SMS is independent of the email branch and repeats
                // the client name with a fixed label.
                await SendSMS(SendToAddress, "OneAccess " + ClientName + " : NoncorporateLink Notification", "", "sender@mail.example", "", "");
            }
        }
        #endregion NoncorporateLink

    }
}
