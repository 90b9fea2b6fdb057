/*
 * Sends notifications after a courier customer, delivery progress or pickup details record is
 * created, edited or deleted. Each method first asks Utils.GetEmailSmsAddress for the email and
 * SMS recipients tied to the record's table name and entry ID. If an email recipient comes back,
 * it builds an HTML body from the record's filled fields, adds image tags for attachment files
 * found on disk, and mails it. If an SMS recipient comes back, it sends a short text after the
 * mail. The attachment step reads HttpContext.Current for the server path and request URL, so
 * these methods rely on running inside a web request.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the courier customer notification, where y picks which audit line
        /// (Saved, Updated or Deleted By) heads the field list.
        /// </summary>
        public static async Task CourierCustomerCrudAction(CourierCustomer x, Utils.CrudAction y)
        {
            // The client name is used in three places: the attachment folder path, the mail
            // subject in upper case, and the SMS text.
            var ClientName = Utils.GetClientName();
            var toEmail = "";
            var toSms = "";

            (toEmail, toSms) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(x._TableName, x.EntryID, toEmail, toSms);


            // Both recipients start empty and are filled by the lookup above, so an empty email
            // address skips the whole mail block and only the SMS check below still runs.
            if (!string.IsNullOrEmpty(toEmail))
            {
                var MailBody = @"Courier Customer!";

                MailBody = MailBody + "<br/>Transaction ID: " + x.EntryID;
                // Only one of these three lines matches a given action; Edit and Delete both
                // report UpdatedBy, so a delete shows whoever last updated the record.
                if (y == Utils.CrudAction.Create) MailBody = MailBody + "<br/>Saved By: " + HttpUtility.HtmlEncode(x.CreatedBy);
                if (y == Utils.CrudAction.Edit) MailBody = MailBody + "<br/>Updated By: " + HttpUtility.HtmlEncode(x.UpdatedBy);
                if (y == Utils.CrudAction.Delete) MailBody = MailBody + "<br/>Deleted By: " + HttpUtility.HtmlEncode(x.UpdatedBy);

                // Full name is written even when null, giving an empty value after the label,
                // while the optional fields below are added only when set.
                MailBody = MailBody + "<br/>Full Name: " + HttpUtility.HtmlEncode(x.FullName);
                if (x.Gender != null) MailBody = MailBody + "<br/>Gender: " + HttpUtility.HtmlEncode(x.Gender);
                // The format gives day, month and four-digit year separated by dashes, with two
                // digits for day and month.
                if (x.Birthdate.HasValue) MailBody = MailBody + "<br/>Birthdate: " + x.Birthdate.Value.ToString("dd-MM-yyyy");
                if (x.Phone.HasValue) MailBody = MailBody + "<br/>Phone: " + x.Phone;
                if (x.EmailAddress != null) MailBody = MailBody + "<br/>Email Address: " + HttpUtility.HtmlEncode(x.EmailAddress);
                // The customer navigation property is read only when CustomerFK has a value. If
                // both the corporate and noncorporate keys are set, two Customer FK lines appear.
                if (x.CustomerFK.HasValue)
                {
                    if (x.CustomerCustomerFK.CorporateFK.HasValue) MailBody = MailBody + "<br/>Customer FK: " + HttpUtility.HtmlEncode(x.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName);
                    if (x.CustomerCustomerFK.NoncorporateFK.HasValue) MailBody = MailBody + "<br/>Customer FK: " + HttpUtility.HtmlEncode(x.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName);
                }
                if (x.DeviceID != null) MailBody = MailBody + "<br/>Device ID: " + HttpUtility.HtmlEncode(x.DeviceID);
                if (x.IpAddress != null) MailBody = MailBody + "<br/>IP Address: " + HttpUtility.HtmlEncode(x.IpAddress);
                if (x.SysRef != null) MailBody = MailBody + "<br/>Sys Ref: " + HttpUtility.HtmlEncode(x.SysRef);
                if (x.DeviceFcmToken != null) MailBody = MailBody + "<br/>Device FCM Token: " + HttpUtility.HtmlEncode(x.DeviceFcmToken);
                if (x.LoginQrCode != null) MailBody = MailBody + "<br/>Login QR Code: " + HttpUtility.HtmlEncode(x.LoginQrCode);
                if (x.QrCodeDate.HasValue) MailBody = MailBody + "<br/>QR Code Date: " + x.QrCodeDate.Value.ToString("dd-MM-yyyy HH:mm");
                if (x.ChatLoginFK.HasValue) MailBody = MailBody + "<br/>Chat Login: " + x.ChatLoginFK.Value;

                // This first fetch serves only to test whether any attachments exist; the list is
                // fetched again inside the folder check.
                ICollection<CourierCustomerAttachment> CourierCustomerListColl = await x.CourierCustomerAttachmentCourierCustomerFKs("A");

                // An empty attachment list skips the folder lookup, so no Attachment(s) heading is
                // written.
                if (CourierCustomerListColl.Any())
                {
                    CourierCustomerListColl = null;

                    // Attachments are expected under DocUploads, then the table's folder, then the
                    // client name, then the entry ID.
                    var ActualPath = System.Web.HttpContext.Current.Server.MapPath(@"~/DocUploads/CourierCustomerAttachment/" + ClientName + @"/" + x.EntryID);

                    // If the folder is missing, the mail goes out without any attachment section
                    // even though database rows exist.
                    if (Directory.Exists(ActualPath))
                    {
                        MailBody += "<br/>Attachment(s)";

                        var ABMapPath = System.Web.HttpContext.Current.Server.MapPath(@"~/");
                        var ABUri = System.Web.HttpContext.Current.Request.Url.Scheme + Uri.SchemeDelimiter + System.Web.HttpContext.Current.Request.Url.Authority + @"/";
                        var ABPath = ActualPath.Replace(ABMapPath, ABUri).Replace(@"\", @"/");

                        var CourierCustomerListColl1 = await x.CourierCustomerAttachmentCourierCustomerFKs("A");

                        foreach (var item in CourierCustomerListColl1)
                        {
                            if (item == null)
                                continue;

                            // Rows whose file is not on disk are skipped, so the mail lists only
                            // images that can be served.
                            if (!File.Exists(Path.Combine(ActualPath, item.Filename)))
                                continue;

                            // UrlEncode turns spaces into plus signs, which are then swapped for
                            // %20 to suit a URL path; "my photo.jpg" becomes "my%20photo.jpg".
                            var FileName = ABPath + @"/" + HttpUtility.UrlEncode(item.Filename).Replace("+", @"%20");
                            MailBody += @"<br/><img src=""" + FileName + @""" alt=""" + FileName + @""" style=""width:100px;height:auto;display:block;"">";
                        }
                    }
                }


                // The sender address comes from CommonBusinessLogic.GetUserEmail, and the subject
                // is the upper-cased client name followed by the entity title.
                await Utils.SendMail(toEmail, await CommonBusinessLogic.GetUserEmail(), "", "", MailBody, ClientName.ToUpper() + @" - Courier Customer!", true);
            }

            // The SMS is sent independently of the mail, so a record can notify by text alone when
            // only an SMS recipient is configured.
            if (!string.IsNullOrEmpty(toSms))
            {
                await Utils.SendSMS(toSms, @"New courier customer from " + ClientName, "", ErpWeb.Services.MyCode.Utils.TemplateIdDeliveryProgressSms, "", "");
            }
        }

        /// <summary>
        /// Builds the delivery progress notification in the same way as the courier customer one,
        /// with fields from the progress record.
        /// </summary>
        public static async Task DeliveryProgressCrudAction(DeliveryProgress x, Utils.CrudAction y, string IPAddress, bool ReturnFalseIfMailNotSent = false)
        {
            var ClientName = Utils.GetClientName();
            var toEmail = "";
            var toSms = "";

            (toEmail, toSms) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(x._TableName, x.EntryID, toEmail, toSms);


            if (!string.IsNullOrEmpty(toEmail))
            {
                var MailBody = @"Delivery Progress!";

                MailBody = MailBody + "<br/>Transaction ID: " + x.EntryID;
                if (y == Utils.CrudAction.Create) MailBody = MailBody + "<br/>Saved By: " + HttpUtility.HtmlEncode(x.CreatedBy);
                if (y == Utils.CrudAction.Edit) MailBody = MailBody + "<br/>Updated By: " + HttpUtility.HtmlEncode(x.UpdatedBy);
                if (y == Utils.CrudAction.Delete) MailBody = MailBody + "<br/>Deleted By: " + HttpUtility.HtmlEncode(x.UpdatedBy);

                // The schedule and delivery action are written as raw key values, not looked-up
                // names, and both are always present.
                MailBody = MailBody + "<br/>Pickup SchedID: " + x.PickupRequestScheduleFK;
                MailBody = MailBody + "<br/>Delivery Action: " + x.DeliveryActionFK;
                // ActionOn is not nullable here, so it is always printed, with day-month-year plus
                // 24-hour hours and minutes.
                MailBody = MailBody + "<br/>Action On: " + x.ActionOn.ToString("dd-MM-yyyy HH:mm");
                if (x.ActionBy.HasValue) MailBody = MailBody + "<br/>Action By: " + x.ActionBy.Value;
                // Latitude and longitude use the server culture's default number format, as they
                // are appended without a format string.
                if (x.Lat.HasValue) MailBody = MailBody + "<br/>Latitude: " + x.Lat.Value;
                if (x.Lng.HasValue) MailBody = MailBody + "<br/>Longitude: " + x.Lng.Value;
                if (x.VehicleFK.HasValue) MailBody = MailBody + "<br/>Vehicle: " + x.VehicleFK.Value;
                if (x.Notes != null) MailBody = MailBody + "<br/>Notes: " + HttpUtility.HtmlEncode(x.Notes);
                if (x.SysRef != null) MailBody = MailBody + "<br/>Sys Ref: " + HttpUtility.HtmlEncode(x.SysRef);
                if (x.GoogleStreetName != null) MailBody = MailBody + "<br/>Google Street Name: " + HttpUtility.HtmlEncode(x.GoogleStreetName);


                // As above, this fetch only checks for attachments before the folder and the list
                // are read again.
                ICollection<DeliveryProgressAttachment> DeliveryProgressListColl = await x.DeliveryProgressAttachmentDeliveryProgressFKs("A");

                if (DeliveryProgressListColl.Any())
                {
                    DeliveryProgressListColl = null;

                    // Same folder layout as the courier customer attachments, under the
                    // DeliveryProgressAttachment folder.
                    var ActualPath = System.Web.HttpContext.Current.Server.MapPath(@"~/DocUploads/DeliveryProgressAttachment/" + ClientName + @"/" + x.EntryID);

                    if (Directory.Exists(ActualPath))
                    {
                        MailBody += "<br/>Attachment(s)";

                        var ABMapPath = System.Web.HttpContext.Current.Server.MapPath(@"~/");
                        var ABUri = System.Web.HttpContext.Current.Request.Url.Scheme + Uri.SchemeDelimiter + System.Web.HttpContext.Current.Request.Url.Authority + @"/";
                        // The same root-to-URL swap as above produces the public base URL for this
                        // entry's files.
                        var ABPath = ActualPath.Replace(ABMapPath, ABUri).Replace(@"\", @"/");

                        var DeliveryProgressListColl1 = await x.DeliveryProgressAttachmentDeliveryProgressFKs("A");

                        foreach (var item in DeliveryProgressListColl1)
                        {
                            if (item == null)
                                continue;

                            if (!File.Exists(Path.Combine(ActualPath, item.Filename)))
                                continue;

                            var FileName = ABPath + @"/" + HttpUtility.UrlEncode(item.Filename).Replace("+", @"%20");
                            // Each image is shown 100 pixels wide, with its own URL as the alt
                            // text.
                            MailBody += @"<br/><img src=""" + FileName + @""" alt=""" + FileName + @""" style=""width:100px;height:auto;display:block;"">";
                        }
                    }
                }


                await Utils.SendMail(toEmail, await CommonBusinessLogic.GetUserEmail(), "", "", MailBody, ClientName.ToUpper() + @" - Delivery Progress!", true);
            }

            if (!string.IsNullOrEmpty(toSms))
            {
                // The SMS names the client and uses the delivery progress SMS template.
                await Utils.SendSMS(toSms, @"New delivery progress from " + ClientName, "", ErpWeb.Services.MyCode.Utils.TemplateIdDeliveryProgressSms, "", "");
            }
        }

        /// <summary>
        /// Sends the login QR code notice for a pickup details record. The IPAddress parameter is
        /// written into the mail in place of a field on the record.
        /// </summary>
        public static async Task PickupDetailsCrudAction(PickupDetails x, Utils.CrudAction y, string IPAddress, bool ReturnFalseIfMailNotSent = false)
        {
            var ClientName = Utils.GetClientName();
            var toEmail = "";
            var toSms = "";

            (toEmail, toSms) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(x._TableName, x.EntryID, toEmail, toSms);


            if (!string.IsNullOrEmpty(toEmail))
            {
                // Unlike the other two methods, the body opens with a login message naming the
                // client app rather than an entity title.
                var MailBody = @"Now you can login into " + ClientName + @" app with following QR Code.";

                MailBody = MailBody + "<br/>Transaction ID: " + x.EntryID;
                if (y == Utils.CrudAction.Create) MailBody = MailBody + "<br/>Saved By: " + HttpUtility.HtmlEncode(x.CreatedBy);
                if (y == Utils.CrudAction.Edit) MailBody = MailBody + "<br/>Updated By: " + HttpUtility.HtmlEncode(x.UpdatedBy);
                if (y == Utils.CrudAction.Delete) MailBody = MailBody + "<br/>Deleted By: " + HttpUtility.HtmlEncode(x.UpdatedBy);

                MailBody = MailBody + "<br/>Full Name: " + HttpUtility.HtmlEncode(x.FullName);
                if (x.Gender != null) MailBody = MailBody + "<br/>Gender: " + HttpUtility.HtmlEncode(x.Gender);
                if (x.Birthdate.HasValue) MailBody = MailBody + "<br/>Birthdate: " + x.Birthdate.Value.ToString("dd-MM-yyyy");
                if (x.Phone.HasValue) MailBody = MailBody + "<br/>Phone: " + x.Phone;
                if (x.EmailAddress != null) MailBody = MailBody + "<br/>Email Address: " + HttpUtility.HtmlEncode(x.EmailAddress);
                if (x.CustomerFK.HasValue)
                {
                    if (x.CustomerCustomerFK.CorporateFK.HasValue) MailBody = MailBody + "<br/>Customer FK: " + HttpUtility.HtmlEncode(x.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName);
                    if (x.CustomerCustomerFK.NoncorporateFK.HasValue) MailBody = MailBody + "<br/>Customer FK: " + HttpUtility.HtmlEncode(x.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName);
                }
                if (x.DeviceID != null) MailBody = MailBody + "<br/>Device ID: " + HttpUtility.HtmlEncode(x.DeviceID);
                // This IP line takes the caller's IPAddress argument, so a null argument omits the
                // line whatever the record holds.
                if (IPAddress != null) MailBody = MailBody + "<br/>IP Address: " + HttpUtility.HtmlEncode(IPAddress);
                if (x.SysRef != null) MailBody = MailBody + "<br/>Sys Ref: " + HttpUtility.HtmlEncode(x.SysRef);
                if (x.DeviceFcmToken != null) MailBody = MailBody + "<br/>Device FCM Token: " + HttpUtility.HtmlEncode(x.DeviceFcmToken);
                if (x.LoginQrCode != null) MailBody = MailBody + "<br/>Login QR Code: " + HttpUtility.HtmlEncode(x.LoginQrCode);
                if (x.QrCodeDate.HasValue) MailBody = MailBody + "<br/>QR Code Date: " + x.QrCodeDate.Value.ToString("dd-MM-yyyy HH:mm");
                if (x.ChatLoginFK.HasValue) MailBody = MailBody + "<br/>Chat Login: " + x.ChatLoginFK.Value;

                ICollection<PickupDetailsAttachment> DeliveryProgressListColl = await x.PickupDetailsAttachmentPickupDetailsFKs("A");

                // Here a null attachment collection is also treated as having no attachments,
                // skipping the folder lookup.
                if (DeliveryProgressListColl != null && DeliveryProgressListColl.Any())
                {
                    DeliveryProgressListColl = null;

                    // Pickup details attachments use their own PickupDetailsAttachment folder,
                    // keyed the same way by client and entry ID.
                    var ActualPath = System.Web.HttpContext.Current.Server.MapPath(@"~/DocUploads/PickupDetailsAttachment/" + ClientName + @"/" + x.EntryID);

                    if (Directory.Exists(ActualPath))
                    {
                        MailBody += "<br/>Attachment(s)";

                        var ABMapPath = System.Web.HttpContext.Current.Server.MapPath(@"~/");
                        var ABUri = System.Web.HttpContext.Current.Request.Url.Scheme + Uri.SchemeDelimiter + System.Web.HttpContext.Current.Request.Url.Authority + @"/";
                        var ABPath = ActualPath.Replace(ABMapPath, ABUri).Replace(@"\", @"/");

                        var DeliveryProgressListColl1 = await x.PickupDetailsAttachmentPickupDetailsFKs("A");

                        foreach (var item in DeliveryProgressListColl1)
                        {
                            if (item == null)
                                continue;

                            if (!File.Exists(Path.Combine(ActualPath, item.Filename)))
                                continue;

                            var FileName = ABPath + @"/" + HttpUtility.UrlEncode(item.Filename).Replace("+", @"%20");
                            MailBody += @"<br/><img src=""" + FileName + @""" alt=""" + FileName + @""" style=""width:100px;height:auto;display:block;"">";
                        }
                    }
                }


                // The subject reads "Pickup Request Schedule", not "Pickup Details", after the
                // upper-cased client name.
                await Utils.SendMail(toEmail, await CommonBusinessLogic.GetUserEmail(), "", "", MailBody, ClientName.ToUpper() + @" - Pickup Request Schedule!", true);
            }

            if (!string.IsNullOrEmpty(toSms))
            {
                // The text embeds LoginQrCode directly. If it is null, C# string concatenation
                // treats it as empty, so the message ends after "login QR Code". It uses the login
                // QR code SMS template.
                await Utils.SendSMS(toSms, @"Now you can login into " + ClientName + " app with login QR Code " + x.LoginQrCode, "", ErpWeb.Services.MyCode.Utils.TemplateIdLoginQrCodeSms, "", "");
            }
        }
    }
}
