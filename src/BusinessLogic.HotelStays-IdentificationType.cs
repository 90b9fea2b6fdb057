using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Caching;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using A;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Runs the same checks for every action. Both linked customers are revalidated, the
        /// corporate one reached through the hotel's corporate location and then the non-corporate
        /// guest.
        /// </summary>
        public static async Task AfterSave(HotelStays oHotelStays, CrudAction oCrudAction)
        {
            if (oCrudAction == CrudAction.Create) { };
            if (oCrudAction == CrudAction.Edit) { };
            if (oCrudAction == CrudAction.Delete) { };

            await CommonBusinessLogic.ValidateCustomer(oHotelStays.CorporateLocationHotel.CorporateCorporateFK, false, false);
            await CommonBusinessLogic.ValidateCustomer(oHotelStays.NoncorporateGuest, false, false);
        }

        /// <summary>
        /// Sends an e-mail summary of the stay and an SMS, each only when a contact for it is
        /// configured. The two channels are independent, so either can go out without the other.
        /// </summary>
        public static async Task NotifyAfterPost(HotelStays oHotelStays, CrudAction oCrudAction, string returnMessage, bool skipSMS = false)
        {
            var clientName = Utils.GetClientName();
            var email = "";
            var smsNumber = "";
            // Reads the configured contacts for this table and entry. An empty string means that
            // channel has no contact.
            (email, smsNumber) = await Utils.GetEmailSmsAddress(oHotelStays._TableName, oHotelStays.EntryID, email, smsNumber);

            if (email != "")
            {
                if (oCrudAction == CrudAction.Create) { };
                if (oCrudAction == CrudAction.Create) { };
                if (oCrudAction == CrudAction.Create) { };

                var mailbodyLocations = Tag.B(3618970);
                mailbodyLocations += Tag.B(2951020) + oHotelStays.EntryID.ToString() + Tag.B(1490130);

                // Only one "by" line is added: the creator for Create, the last updater for Edit
                // and Delete.
                if (oCrudAction == CrudAction.Create) mailbodyLocations += Tag.B(2951041) + oHotelStays.CreatedBy.ToString() + Tag.B(1490130);
                if (oCrudAction == CrudAction.Edit) mailbodyLocations += Tag.B(2951066) + oHotelStays.UpdatedBy.ToString() + Tag.B(1490130);
                if (oCrudAction == CrudAction.Delete) mailbodyLocations += Tag.B(2951089) + oHotelStays.UpdatedBy.ToString() + Tag.B(1490130);

                mailbodyLocations += Tag.B(3087232) + oHotelStays.Hotel.ToString() + Tag.B(1490130);
                mailbodyLocations += Tag.B(3410772) + oHotelStays.Guest.ToString() + Tag.B(1490130);
                mailbodyLocations += Tag.B(3411133) + oHotelStays.Checkin.ToString(Tag.B(2954571)) + Tag.B(1490130);
                // Checkout, Notes and SysRef are optional, so their lines are left out when null
                // rather than printed empty.
                if (oHotelStays.Checkout != null) mailbodyLocations += Tag.B(3411152) + ((DateTime)oHotelStays.Checkout).ToString(Tag.B(2954571)) + Tag.B(1490130);
                mailbodyLocations += Tag.B(3619106) + oHotelStays.Identification.ToString() + Tag.B(1490130);

                if (oHotelStays.Notes != null) mailbodyLocations += Tag.B(2953118) + oHotelStays.Notes + Tag.B(1490130);
                if (oHotelStays.SysRef != null) mailbodyLocations += Tag.B(2951187) + oHotelStays.SysRef + Tag.B(1490130);

                var hotelStaysAttachments = await oHotelStays.HotelStaysAttachmentHotelStaysFKs(Tag.B(2954852));
                if (hotelStaysAttachments.Any())
                {
                    hotelStaysAttachments = null;
                    // Needs a live request, because Server.MapPath and Request.Url come from
                    // HttpContext.Current. The folder is per client and per stay entry.
                    var attachmentsPath = System.Web.HttpContext.Current.Server.MapPath(Tag.B(3619139) + clientName + Tag.B(9524) + oHotelStays.EntryID.ToString());
                    if (Directory.Exists(attachmentsPath))
                    {
                        mailbodyLocations += Tag.B(2954964);

                        var replacement = System.Web.HttpContext.Current.Server.MapPath(Tag.B(2955067));
                        var requestPath = System.Web.HttpContext.Current.Request.Url.Scheme + Tag.B(11893) + System.Web.HttpContext.Current.Request.Url.Authority + Tag.B(9524);
                        // Turns the local folder path into a public URL by swapping the mapped
                        // root for the request's scheme and host. This works only while the
                        // attachments folder sits under that mapped root.
                        var requestPathMapped = attachmentsPath.Replace(replacement, requestPath).Replace(Tag.B(7656), Tag.B(9524));

                        var oHotelStaysAttachmentHotelStaysFKs = await oHotelStays.HotelStaysAttachmentHotelStaysFKs(Tag.B(2954852));
                        foreach (var hotelStaysAttachment in oHotelStaysAttachmentHotelStaysFKs)
                        {
                            // Records with no file on disk are skipped, so the mail lists only
                            // links that resolve.
                            if (hotelStaysAttachment == null || !File.Exists(Path.Combine(attachmentsPath, hotelStaysAttachment.Filename))) continue;
                            // The file name is URL-encoded and then gets one more substitution
                            // before it is appended to the folder URL.
                            var link = requestPathMapped + Tag.B(9524) + HttpUtility.UrlEncode(hotelStaysAttachment.Filename).Replace(Tag.B(7514), Tag.B(2955070));
                            mailbodyLocations += Tag.B(2955077) + link + Tag.B(2955096) + link + Tag.B(2955101);
                        }
                    }
                }

                var fromMail = email;
                var toEmail = await CommonBusinessLogic.GetUserEmail();
                // The configured address goes in the sender slot and the current user's address in
                // the recipient slot. The subject carries the client name in upper case.
                await Utils.SendMail(fromMail, toEmail, "", "", mailbodyLocations, Tag.B(1490557) + clientName.ToUpper() + Tag.B(3619228), true, "");
            }

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, Tag.B(3619251) + clientName + Tag.B(2951288), "", Tag.B(9421), "", "");
            }
        }

        public static async Task AfterSave(HotelStaysAttachment oHotelStaysAttachment, CrudAction oCrudAction)
        {
            if (oCrudAction == CrudAction.Create) { };
            if (oCrudAction == CrudAction.Edit) { };
            if (oCrudAction == CrudAction.Delete) { };
        }

        #if REPEAT // built in BusinessLogic.HotelStaysAttachment-InsurancePlanBenefits.cs
        public static async Task NotifyAfterPost(HotelStaysAttachment oHotelStaysAttachment, CrudAction oCrudAction, string returnMessage, bool skipSMS = false)
        {
            var clientName = Utils.GetClientName();
            var email = "";
            var smsNumber = "";
            (email, smsNumber) = await Utils.GetEmailSmsAddress(oHotelStaysAttachment._TableName, oHotelStaysAttachment.EntryID, email, smsNumber);

            if (email != "")
            {
                if (oCrudAction == CrudAction.Create) { };
                if (oCrudAction == CrudAction.Create) { };
                if (oCrudAction == CrudAction.Create) { };

                // An attachment tied to a stay reuses the stay's full notification. That call may
                // also send the stay's own SMS besides the one below.
                if (oHotelStaysAttachment.HotelStaysFK > 0)
                {
                    await NotifyAfterPost(oHotelStaysAttachment.HotelStaysHotelStaysFK, oCrudAction, returnMessage, skipSMS);
                }
            }

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, Tag.B(3619326) + clientName + Tag.B(2951288), "", Tag.B(9421), "", "");
            }
        }
        #endif

        public static async Task AfterSave(HotelStaysAttachmentType oHotelStaysAttachmentType, CrudAction oCrudAction)
        {
            if (oCrudAction == CrudAction.Create) { };
            if (oCrudAction == CrudAction.Edit) { };
            if (oCrudAction == CrudAction.Delete) { };
        }

        public static async Task NotifyAfterPost(HotelStaysAttachmentType oHotelStaysAttachmentType, CrudAction oCrudAction, string returnMessage, bool skipSMS = false)
        {
            var clientName = Utils.GetClientName();
            var email = "";
            var smsNumber = "";
            (email, smsNumber) = await Utils.GetEmailSmsAddress(oHotelStaysAttachmentType._TableName, oHotelStaysAttachmentType.EntryID, email, smsNumber);

            if (email != "")
            {
                if (oCrudAction == CrudAction.Create) { };
                if (oCrudAction == CrudAction.Create) { };
                if (oCrudAction == CrudAction.Create) { };

                var mailbodyLocations = Tag.B(3619423);
                mailbodyLocations += Tag.B(2951020) + oHotelStaysAttachmentType.EntryID.ToString() + Tag.B(1490130);

                if (oCrudAction == CrudAction.Create) mailbodyLocations += Tag.B(2951041) + oHotelStaysAttachmentType.CreatedBy.ToString() + Tag.B(1490130);
                if (oCrudAction == CrudAction.Edit) mailbodyLocations += Tag.B(2951066) + oHotelStaysAttachmentType.UpdatedBy.ToString() + Tag.B(1490130);
                if (oCrudAction == CrudAction.Delete) mailbodyLocations += Tag.B(2951089) + oHotelStaysAttachmentType.UpdatedBy.ToString() + Tag.B(1490130);

                mailbodyLocations += Tag.B(3619591) + oHotelStaysAttachmentType.HotelStaysAttachmentTypeName + Tag.B(1490130);
                mailbodyLocations += Tag.B(2955534) + oHotelStaysAttachmentType.IsRequired.ToString() + Tag.B(1490130);

                var fromMail = email;
                var toEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(fromMail, toEmail, "", "", mailbodyLocations, Tag.B(1490557) + clientName.ToUpper() + Tag.B(3619660), true, "");
            }

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, Tag.B(3619711) + clientName + Tag.B(2951288), "", Tag.B(9421), "", "");
            }
        }

        public static async Task AfterSave(IdentificationType oIdentificationType, CrudAction oCrudAction)
        {
            if (oCrudAction == CrudAction.Create) { };
            if (oCrudAction == CrudAction.Edit) { };
            if (oCrudAction == CrudAction.Delete) { };

            // An issuing country is required before any other rule is checked.
            if (oIdentificationType.IssueCountryFK == null)
                throw new Exception(Tag.B(3619818));

            if (oIdentificationType.IssuerFK == null)
            {
                // With no issuer set, one issuing country is refused. The name is compared in
                // lower case, so letter case in the stored name does not matter.
                if (oIdentificationType.AddressCountryIssueCountryFK.CountryName.ToLower() == Tag.B(1485120))
                    throw new Exception(Tag.B(3619869));
            }

            // An issuer that is set must pass customer validation.
            if (oIdentificationType.IssuerFK != null)
            {
                await CommonBusinessLogic.ValidateCustomer(oIdentificationType.CustomerIssuerFK);
            }
        }
    }
}
