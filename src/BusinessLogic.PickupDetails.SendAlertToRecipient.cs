/*
 * Sends notices about a PickupDetails record, by email and SMS, to the addresses found for its
 * table and entry. The HTML body lists the entry id, the actor for the CRUD action, the three FK
 * values and every non-null optional field, with text HTML-encoded, decimals rounded to two places
 * and the delivery date shown as a date only. Attachment rows are checked first, then each file
 * found in the client and entry folder is added as an inline image whose URL comes from the
 * current request's host. Email and SMS are decided independently from the lookup result.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task SendAlertToRecipient(PickupDetails pickupDetails, Utils.CrudAction crud)
        {
            var clientName = GetClientName();
            var email = "";
            var phone = "";
            (email, phone) = await GetEmailSmsAddress(pickupDetails._TableName, pickupDetails.EntryID, email, phone);
            if (email != "")
            {
                #region EMAIL RECIPIENT
                string body = @"<h1>New Parcel For Delivery</h1>";
                body += "<p>EntryID : " + pickupDetails.EntryID.ToString() + ", </p>";
                // At most one actor line is written; Delete reports the UpdatedBy value.
                if (crud == Utils.CrudAction.Create) body += "<p>CreatedBy : " + pickupDetails.CreatedBy.ToString() + ", </p>";
                if (crud == Utils.CrudAction.Edit) body += "<p>UpdatedBy : " + pickupDetails.UpdatedBy.ToString() + ", </p>";
                if (crud == Utils.CrudAction.Delete) body += "<p>DeletedBy : " + pickupDetails.UpdatedBy.ToString() + ", </p>";
                // These three FK values are always written, with no null check.
                body += "<p>PickupRequestScheduleFK : " + pickupDetails.PickupRequestScheduleFK + ", </p>";
                body += "<p>PackageTypeFK : " + pickupDetails.PackageTypeFK + ", </p>";
                body += "<p>ReceiverFK : " + pickupDetails.ReceiverFK + ", </p>";
                if (pickupDetails.QrCode != null) body += "<p>QrCode : " + HttpUtility.HtmlEncode(pickupDetails.QrCode) + ", </p>";
                // Decimal.Round rounds half to even, so 12.345 shows as 12.34 and 12.355 as 12.36.
                if (pickupDetails.DeliveryFee != null) body += "<p>DeliveryFee : " + Decimal.Round(pickupDetails.DeliveryFee.Value, 2) + ", </p>";
                if (pickupDetails.IcePaymentFK != null) body += "<p>IcePaymentFK : " + Decimal.Round(pickupDetails.IcePaymentFK.Value, 2) + ", </p>";
                if (pickupDetails.SysRef != null) body += "<p>SysRef : " + HttpUtility.HtmlEncode(pickupDetails.SysRef) + ", </p>";
                if (pickupDetails.SenderReference != null) body += "<p>SenderReference : " + HttpUtility.HtmlEncode(pickupDetails.SenderReference) + ", </p>";
                if (pickupDetails.Notes != null) body += "<p>Notes : " + HttpUtility.HtmlEncode(pickupDetails.Notes) + ", </p>";
                // Only the date part is shown, e.g. 2024-03-05, and any time of day is dropped.
                if (pickupDetails.ExpectedDeliveryDate != null) body += "<p>ExpectedDeliveryDate : " + pickupDetails.ExpectedDeliveryDate.Value.ToString("yyyy-MM-dd") + ", </p>";
                if (pickupDetails.DeliveryScheduleFK != null) body += "<p>DeliveryScheduleFK : " + Decimal.Round(pickupDetails.DeliveryScheduleFK.Value, 2) + ", </p>";

                /* Beg of Attachment list */
                var attachments = await pickupDetails.PickupDetailsAttachmentPickupDetailsFKs("Filename ASC");
                // This query only proves attachment rows exist; the loop fetches them again.
                if (attachments.Any())
                {
                    attachments = null;
                    string pickupDetailsFilepath = HttpContext.Current.Server.MapPath("~/PickupDetails/" + clientName + @"/" + pickupDetails.EntryID);
                    if (System.IO.Directory.Exists(pickupDetailsFilepath))
                    {
                        body = body + @"<b>Attachment(s)</b><br/>";
                        string pickupDetailsFolderWebLink = HttpContext.Current.Server.MapPath(@"\PickupDetails");
                        string domainName = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/";
                        string pickupDetailsfileWebPath = pickupDetailsFilepath.Replace(pickupDetailsFolderWebLink, domainName + "PickupDetails").Replace("\\", @"/");
                        foreach (var pickupDetailsAttachment in await pickupDetails.PickupDetailsAttachmentPickupDetailsFKs("Filename ASC"))
                        {
                            // Attachments whose file is missing on disk are left out of the mail.
                            if (pickupDetailsAttachment != null && System.IO.File.Exists(System.IO.Path.Combine(pickupDetailsFilepath, pickupDetailsAttachment.Filename)))
                            {
                                // UrlEncode writes spaces as +, and they are turned into %20,
                                // so "my file.png" becomes "my%20file.png" while other
                                // reserved characters stay escaped.
                                var pickupDetailsAttachmentUrl = pickupDetailsfileWebPath + @"/" + HttpUtility.UrlEncode(pickupDetailsAttachment.Filename).Replace("+", "%20");
                                // Here the alt text is the full attachment URL rather than the
                                // file name.
                                body = body + @" <img src=""" + pickupDetailsAttachmentUrl + @""" alt=""" + pickupDetailsAttachmentUrl + @""" width=""960"" style=""margin-bottom:30px;"">";
                                pickupDetailsAttachmentUrl = null;
                            }
                        }
                    }
                    pickupDetailsFilepath = null;
                }
                /* End of Attachment list */

                string From = email;
                string SenderCC = await CommonBusinessLogic.GetUserEmail();
                // The looked-up address is passed first and the current user's email second, with
                // the client name upper-cased in the subject.
                await Utils.SendMail(From, SenderCC, "", "", body, @"Parcel for delivery - " + clientName.ToUpper() + " ERP", true);
                From = null;
                SenderCC = null;
                body = null;
                #endregion EMAIL RECIPIENT
            }
            if (phone != "")
            {
                #region SMS RECIPIENT
                // The SMS only names the client and does not vary with the record or the action.
                await Utils.SendSMS(phone, @"ERP Demo: <" + clientName + @"> has sent a parcel for delivery. ERP Login and check the Pickup Details.", "", "MyDefaultSms", "", "");
                #endregion SMS RECIPIENT
            }
        }
    }
}
