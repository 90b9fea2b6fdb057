/*
 * Builds and sends post-save notifications for delivery progress rows, their attachments,
 * attachment types and package types, by email and SMS. Each NotifyAfterPost overload looks up the
 * addresses for its table and entry, then assembles an email body from pieces returned by OTWB.B
 * interleaved with field values and sends it, and sends a short SMS if a mobile number comes back.
 * The attachment overload builds no email of its own and forwards to the delivery progress
 * overload for the parent row. The NotifyBeforePost overloads have empty bodies.
 */
using A;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(DeliveryProgress row, CrudAction crudAction, string extraInfo, bool extraFlag)
        {
            string customerName = GetClientName();
            string emailAddress = "";
            string userMobile = "";
            (emailAddress, userMobile) = await GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, userMobile);


            if (!string.IsNullOrEmpty(emailAddress))
            {
                // The body is built by concatenation, each field framed by the same closing piece
                // OTWB.B(1490130); the CrudAction checks are independent, so at most one of the
                // three audit lines is added.
                var message = OTWB.B(2977391) + OTWB.B(2951020) + row.EntryID + OTWB.B(1490130);
                if (crudAction == CrudAction.Create) message += OTWB.B(2951041) + row.CreatedBy + OTWB.B(1490130);
                if (crudAction == CrudAction.Edit) message += OTWB.B(2951066) + row.UpdatedBy + OTWB.B(1490130);
                if (crudAction == CrudAction.Delete) message += OTWB.B(2951089) + row.UpdatedBy + OTWB.B(1490130);

                message += OTWB.B(2977539) + row.PickupRequestScheduleFK + OTWB.B(1490130);
                message += OTWB.B(2977590) + row.DeliveryActionFK + OTWB.B(1490130);
                message += OTWB.B(2977625) + row.ActionOn.ToString(OTWB.B(2954571)) + OTWB.B(1490130);

                // Nullable fields are added only when they carry a value, so an absent ActionBy,
                // Lat, Lng or VehicleFK leaves no line at all rather than an empty one.
                if (row.ActionBy.HasValue)
                    message += OTWB.B(2977648) + row.ActionBy.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);

                if (row.Lat.HasValue)
                    message += OTWB.B(2951787) + row.Lat.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);

                if (row.Lng.HasValue)
                    message += OTWB.B(2951798) + row.Lng.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);

                if (row.VehicleFK.HasValue)
                    message += OTWB.B(2977671) + row.VehicleFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // Free-text fields are HTML-encoded before they enter the body, so their contents
                // cannot add markup to the message.
                if (row.Notes != null) message += OTWB.B(2953118) + HttpUtility.HtmlEncode(row.Notes) + OTWB.B(1490130);
                if (row.SysRef != null) message += OTWB.B(2951187) + HttpUtility.HtmlEncode(row.SysRef) + OTWB.B(1490130);
                if (row.GoogleStreetName != null) message += OTWB.B(2977690) + HttpUtility.HtmlEncode(row.GoogleStreetName) + OTWB.B(1490130);

                // The attachment list only decides whether the folder is checked at all; links
                // come from a second query of the same list further down.
                var DeliveryProgressAttachmentDeliveryProgressFKs = await row.DeliveryProgressAttachmentDeliveryProgressFKs(OTWB.B(2954852));
                if (DeliveryProgressAttachmentDeliveryProgressFKs.Any())
                {
                    DeliveryProgressAttachmentDeliveryProgressFKs = null;

                    // Attachment files are looked up on disk in a folder built from the client
                    // name and the row's EntryID, and the block is skipped when that folder does
                    // not exist.
                    var deliveryProgressAttachmentsPath = HttpContext.Current.Server.MapPath(OTWB.B(2977731) + customerName + OTWB.B(9524) + row.EntryID.ToString());
                    if (Directory.Exists(deliveryProgressAttachmentsPath))
                    {
                        message += OTWB.B(2954964);

                        var serverMapPath = HttpContext.Current.Server.MapPath(OTWB.B(2955067));
                        var scheme = HttpContext.Current.Request.Url.Scheme + OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + OTWB.B(9524);

                        // The physical folder path becomes a link base by replacing the mapped
                        // site root with the request's scheme and authority, followed by one more
                        // Replace on the result; this depends on the folder lying under that
                        // mapped root.
                        var serverMapPathVirtal = deliveryProgressAttachmentsPath.Replace(serverMapPath, scheme).Replace(OTWB.B(7656), OTWB.B(9524));

                        var DeliveryProgressAttachmentDeliveryProgressFKs2 = await row.DeliveryProgressAttachmentDeliveryProgressFKs(OTWB.B(2954852));
                        foreach (var DeliveryProgressAttachmentDeliveryProgressFK in DeliveryProgressAttachmentDeliveryProgressFKs2)
                        {
                            // Null list entries and files missing from the folder are skipped, so
                            // only attachments present on disk get a link.
                            if (DeliveryProgressAttachmentDeliveryProgressFK != null && File.Exists(Path.Combine(
                                deliveryProgressAttachmentsPath, DeliveryProgressAttachmentDeliveryProgressFK.Filename)))
                            {
                                // The file name is URL-encoded and then passed through a further
                                // Replace before it is appended to the link base; the same URI
                                // fills both places in the appended fragment.
                                var fileNameOnlyURI = serverMapPathVirtal + OTWB.B(9524)
                                + HttpUtility.UrlEncode(DeliveryProgressAttachmentDeliveryProgressFK.Filename).Replace(OTWB.B(7514), OTWB.B(2955070));

                                message += OTWB.B(2955077) + fileNameOnlyURI + OTWB.B(2955096) + fileNameOnlyURI + OTWB.B(2955101);
                            }
                        }
                    }
                }

                var subject = OTWB.B(1490557) + customerName.ToUpper() + OTWB.B(2977832);

                // The second argument is the current user's email, fetched at send time.
                await SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", message, subject, true, "");
            }


            // The SMS carries only the client name between two fixed pieces, with no field values
            // from the row.
            if (!string.IsNullOrEmpty(userMobile))
            {
                var message = OTWB.B(2977867) + customerName + OTWB.B(2951288);

                await SendSMS(userMobile, message, "", OTWB.B(9421), "", "");
            }
        }


        /// <summary>
        /// An empty hook: the awaited task completes at once and nothing changes the row or sends
        /// anything.
        /// </summary>
        public static async Task NotifyBeforePost(DeliveryProgressAttachment row, CrudAction crudAction)
        {
        }


        public static async Task NotifyAfterPost(DeliveryProgressAttachment row, CrudAction crudAction, string extraInfo, bool extraFlag)
        {
            string customerName = GetClientName();
            string emailAddress = "";
            string userMobile = "";
            (emailAddress, userMobile) = await GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, userMobile);


            if (!string.IsNullOrEmpty(emailAddress))
            {
                // Whether the parent is notified by email depends on the addresses found for the
                // attachment's own table and EntryID, and a DeliveryProgressFK of zero or less
                // skips it.
                if (row.DeliveryProgressFK > 0)
                {
                    // For example, an attachment with DeliveryProgressFK 5 and an email address of
                    // its own triggers the full delivery progress message for row 5. That call
                    // repeats the address lookup for the parent's table and entry, so it can also
                    // send the parent's SMS alongside this method's own.
                    await NotifyAfterPost(row.DeliveryProgressDeliveryProgressFK, crudAction, extraInfo, extraFlag);
                }
            }


            if (!string.IsNullOrEmpty(userMobile))
            {
                var message = OTWB.B(2977954) + customerName + OTWB.B(2951288);

                await SendSMS(userMobile, message, "", OTWB.B(9421), "", "");
            }
        }


        public static async Task NotifyBeforePost(DeliveryProgressAttachmentType row, CrudAction crudAction)
        {
        }


        public static async Task NotifyAfterPost(DeliveryProgressAttachmentType row, CrudAction crudAction, string extraInfo, bool extraFlag)
        {
            string customerName = GetClientName();
            string emailAddress = "";
            string userMobile = "";
            (emailAddress, userMobile) = await GetEmailSmsAddress(row._TableName, row.EntryID.Value, emailAddress, userMobile);


            if (!string.IsNullOrEmpty(emailAddress))
            {
                var message = OTWB.B(2978063) + OTWB.B(2951020) + row.EntryID + OTWB.B(1490130);
                if (crudAction == CrudAction.Create) message += OTWB.B(2951041) + row.CreatedBy + OTWB.B(1490130);
                if (crudAction == CrudAction.Edit) message += OTWB.B(2951066) + row.UpdatedBy + OTWB.B(1490130);
                if (crudAction == CrudAction.Delete) message += OTWB.B(2951089) + row.UpdatedBy + OTWB.B(1490130);

                message += OTWB.B(2978243) + HttpUtility.HtmlEncode(row.DeliveryProgressAttachmentTypeName) + OTWB.B(1490130);
                // IsRequired is concatenated directly and so appears in its default string form.
                message += OTWB.B(2955534) + row.IsRequired + OTWB.B(1490130);

                var subject = OTWB.B(1490557) + customerName.ToUpper() + OTWB.B(2978324);

                await SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", message, subject, true, "");
            }


            if (!string.IsNullOrEmpty(userMobile))
            {
                var message = OTWB.B(2978387) + customerName + OTWB.B(2951288);

                await SendSMS(userMobile, message, "", OTWB.B(9421), "", "");
            }
        }


        public static async Task NotifyBeforePost(PackageType row, CrudAction crudAction)
        {
        }


        public static async Task NotifyAfterPost(PackageType row, CrudAction crudAction, string extraInfo, bool extraFlag)
        {
            string customerName = GetClientName();
            string emailAddress = "";
            string userMobile = "";
            (emailAddress, userMobile) = await GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, userMobile);


            if (!string.IsNullOrEmpty(emailAddress))
            {
                var message = OTWB.B(2978506) + OTWB.B(2951020) + row.EntryID + OTWB.B(1490130);
                if (crudAction == CrudAction.Create) message += OTWB.B(2951041) + row.CreatedBy + OTWB.B(1490130);
                if (crudAction == CrudAction.Edit) message += OTWB.B(2951066) + row.UpdatedBy + OTWB.B(1490130);
                if (crudAction == CrudAction.Delete) message += OTWB.B(2951089) + row.UpdatedBy + OTWB.B(1490130);

                // Package type emails carry only the audit lines and the HTML-encoded name.
                message += OTWB.B(2978644) + HttpUtility.HtmlEncode(row.PackageTypeName) + OTWB.B(1490130);

                // The subject puts the client name in upper case between two fixed pieces, and
                // only the closing piece differs between the overloads.
                var subject = OTWB.B(1490557) + customerName.ToUpper() + OTWB.B(2978683);

                await SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", message, subject, true, "");
            }


            if (!string.IsNullOrEmpty(userMobile))
            {
                var message = OTWB.B(2978708) + customerName + OTWB.B(2951288);

                await SendSMS(userMobile, message, "", OTWB.B(9421), "", "");
            }
        }
    }
}
