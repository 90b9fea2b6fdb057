/*
 * Sends email and SMS notices when physical verification records, their attachments or attachment
 * types change, and checks the customer when a Software record is posted. Each Notify overload
 * asks Utils.GetEmailSmsAddress for the addresses tied to the record's table and entry, and an
 * empty address skips that channel. Email bodies are joined from the string results of A.OTWB.B
 * calls and the record's field values. The attachment overload hands its email work to
 * NotifyAfterPost on the parent verification. Attachment links come from HttpContext.Current, so
 * the verification overload needs a live web request.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async static Task Notify(ErpWeb.Services.MyCode.Utils.CrudAction crud, string notifiedUsers, bool notifySms, PhysicalVerification _PhysicalVerification)
        {
            // Both addresses start empty and are passed into GetEmailSmsAddress, which returns the
            // pair that replaces them, so each channel below stays off unless a non-empty address
            // comes back.
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(), emailAddress = "", smsAddress = "";
            (emailAddress, smsAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_PhysicalVerification._TableName, _PhysicalVerification.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                string body = global::A.OTWB.B(3365508);

                // Every field line has the same shape: a leading piece, the value, then the shared
                // closing piece from B(1490130).
                body += global::A.OTWB.B(2951020) + _PhysicalVerification.EntryID.ToString() + global::A.OTWB.B(1490130);

                // At most one of these three branches matches. Create names CreatedBy, while Edit
                // and Delete both name UpdatedBy, and any other crud value adds no user line.
                if (crud == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    body += global::A.OTWB.B(2951041) + _PhysicalVerification.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crud == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    body += global::A.OTWB.B(2951066) + _PhysicalVerification.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crud == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    body += global::A.OTWB.B(2951089) + _PhysicalVerification.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3120145) + _PhysicalVerification.GoodsReceivedNotesFK.ToString() + global::A.OTWB.B(1490130);
                // VerificationDate is always printed with the format from B(2953735). The three
                // nullable fields below share the other format from B(1485974).
                body += global::A.OTWB.B(3356195) + _PhysicalVerification.VerificationDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // ExpectedQuantity, ConfirmedBy, PostingChartDifferenceFK, Notes and SysRef are
                // added only when they hold a value, so a field that is absent leaves no line at
                // all in the body.
                if (_PhysicalVerification.ExpectedQuantity != null)
                    body += global::A.OTWB.B(3365664) + _PhysicalVerification.ExpectedQuantity.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3365703) + _PhysicalVerification.ActualQuantity.ToString() + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3090592) + _PhysicalVerification.VerifiedBy.ToString() + global::A.OTWB.B(1490130);
                if (_PhysicalVerification.ConfirmedBy != null)
                    body += global::A.OTWB.B(3143331) + _PhysicalVerification.ConfirmedBy.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (_PhysicalVerification.PostingChartDifferenceFK != null)
                    body += global::A.OTWB.B(3365738) + _PhysicalVerification.PostingChartDifferenceFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (_PhysicalVerification.Notes != null) body += global::A.OTWB.B(2953118) + _PhysicalVerification.Notes + global::A.OTWB.B(1490130);
                if (_PhysicalVerification.SysRef != null) body += global::A.OTWB.B(2951187) + _PhysicalVerification.SysRef + global::A.OTWB.B(1490130);
                // This first lookup only decides whether the record has any attachments before the
                // code touches the file system.
                var PhysicalVerificationAttachmentPhysicalVerification = await _PhysicalVerification.PhysicalVerificationAttachmentPhysicalVerificationFKs(global::A.OTWB.B(2954852));

                if (PhysicalVerificationAttachmentPhysicalVerification.Any())
                {
                    PhysicalVerificationAttachmentPhysicalVerification = null;
                    // MapPath turns the virtual folder for this client and entry into a physical
                    // path on the server, which is where the attachment files are expected to be.
                    String folderPath = System.Web.HttpContext.Current.Server.MapPath(global::A.OTWB.B(3365791) + clientName + global::A.OTWB.B(9524) + _PhysicalVerification.EntryID.ToString());
                    // If the folder does not exist, no attachment section is written, even when
                    // attachment records exist.
                    if (Directory.Exists(folderPath))
                    {
                        body += global::A.OTWB.B(2954964);
                        var driveName = System.Web.HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        // The base URL is the current request's scheme and authority joined by two
                        // pieces, so the links point back at the host that served this request.
                        var url = System.Web.HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + System.Web.HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);
                        // Replacing the mapped root in the physical folder path with the request's
                        // base URL, then swapping one piece for the B(9524) separator, turns the
                        // folder path into a web path.
                        var urlFolder = folderPath.Replace(driveName, url).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));
                        var PhysicalVerificationAttachmentPhysicalVerification_2 = await _PhysicalVerification.PhysicalVerificationAttachmentPhysicalVerificationFKs(global::A.OTWB.B(2954852));
                        foreach (var PhysicalVerificationAttachment in PhysicalVerificationAttachmentPhysicalVerification_2)
                        {
                            // Null entries and records whose file is not found in the folder are
                            // skipped, so every link written points to a file that existed when
                            // the mail was built.
                            if (PhysicalVerificationAttachment == null || !File.Exists(Path.Combine(folderPath, PhysicalVerificationAttachment.Filename)))
                                continue;
                            // The filename is URL-encoded, and then one piece of the encoded text
                            // is replaced before it is joined to the folder URL.
                            string attachmentUrl = urlFolder + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(PhysicalVerificationAttachment.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
                            // The same attachment URL is put into the body twice, between three
                            // fixed pieces.
                            body += global::A.OTWB.B(2955077) + attachmentUrl + global::A.OTWB.B(2955096) + attachmentUrl + global::A.OTWB.B(2955101);
                        }
                    }
                }

                var toAddress = emailAddress;
                // The current user's email goes into SendMail as the second argument, next to the
                // looked-up recipient address.
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is made from the client name in upper case, placed between two
                // pieces.
                await ErpWeb.Services.MyCode.Utils.SendMail(toAddress, userEmail, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3365900));
            }
            if (smsAddress != "")
            {
                // The SMS is sent separately from the email, so it still goes out when there is no
                // email address.
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsAddress, global::A.OTWB.B(3365943) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }

        }
        public async static Task NotifyOnPosting(ErpWeb.Services.MyCode.Utils.CrudAction crud, string notifiedUsers, bool notifySms, PhysicalVerificationAttachment _PhysicalVerificationAttachment)
        {
        }
        /// <summary>
        /// Builds no email body of its own. When an email address exists and PhysicalVerificationFK
        /// is above zero, the parent verification goes to NotifyAfterPost with the same crud, user
        /// and SMS arguments. A zero or negative key sends no email.
        /// </summary>
        public async static Task Notify(ErpWeb.Services.MyCode.Utils.CrudAction crud, string notifiedUsers, bool notifySms, PhysicalVerificationAttachment _PhysicalVerificationAttachment)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(), emailAddress = "", smsAddress = "";
            (emailAddress, smsAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_PhysicalVerificationAttachment._TableName, _PhysicalVerificationAttachment.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                if (_PhysicalVerificationAttachment.PhysicalVerificationFK > 0)
                    await BusinessLogic.NotifyAfterPost(_PhysicalVerificationAttachment.PhysicalVerificationPhysicalVerificationFK, crud, notifiedUsers, notifySms);
            }
            if (smsAddress != "")
            {
                // The SMS text uses its own leading piece but the same trailing piece as the other
                // overloads.
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsAddress, global::A.OTWB.B(3366038) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        public async static Task NotifyOnPosting(ErpWeb.Services.MyCode.Utils.CrudAction crud, string notifiedUsers, bool notifySms, PhysicalVerificationAttachmentType _PhysicalVerificationAttachmentType)
        {
        }
        /// <summary>
        /// Builds the same kind of field-by-field email as the verification overload, with the
        /// type's name and IsRequired after the user line, and sends SMS separately.
        /// </summary>
        public async static Task Notify(ErpWeb.Services.MyCode.Utils.CrudAction crud, string notifiedUsers, bool notifySms, PhysicalVerificationAttachmentType _PhysicalVerificationAttachmentType)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(), emailAddress = "", smsAddress = "";
            (emailAddress, smsAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_PhysicalVerificationAttachmentType._TableName, _PhysicalVerificationAttachmentType.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                string body = global::A.OTWB.B(3366155);

                body = body + global::A.OTWB.B(2951020) + _PhysicalVerificationAttachmentType.EntryID.ToString() + global::A.OTWB.B(1490130);

                if (crud == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    body = body + global::A.OTWB.B(2951041) + _PhysicalVerificationAttachmentType.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crud == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    body = body + global::A.OTWB.B(2951066) + _PhysicalVerificationAttachmentType.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crud == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    body = body + global::A.OTWB.B(2951089) + _PhysicalVerificationAttachmentType.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3366343) + _PhysicalVerificationAttachmentType.PhysicalVerificationAttachmentTypeName + global::A.OTWB.B(1490130);
                // IsRequired is written as its ToString() text, with no format applied.
                body = body + global::A.OTWB.B(2955534) + _PhysicalVerificationAttachmentType.IsRequired.ToString() + global::A.OTWB.B(1490130);


                var toAddress = emailAddress;
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject uses its own trailing piece, which sets it apart from the
                // verification subject.
                await ErpWeb.Services.MyCode.Utils.SendMail(toAddress, userEmail, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3366432));
            }
            if (smsAddress != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsAddress, global::A.OTWB.B(3366503) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }


        }
        /// <summary>
        /// Posting a Software record only awaits ValidateCustomer on CustomerManufacturerFK, so any
        /// exception from that check reaches the caller.
        /// </summary>
        public async static Task NotifyOnPosting(ErpWeb.Services.MyCode.Utils.CrudAction crud, string notifiedUsers, bool notifySms, Software _Software)
        {
            await CommonBusinessLogic.ValidateCustomer(_Software.CustomerManufacturerFK);
        }
    }
}
