/*
 * Builds and sends change notifications for shop email, shop location, shop location attachment
 * and attachment type records after a create, edit or delete. Each overload first asks
 * GetEmailSmsAddress for the recipients tied to the record's table and EntryID. When an email
 * address comes back, it builds an HTML text of labelled record fields and sends it with SendMail.
 * When a telephone number comes back, it sends a fixed SMS. The attachment overload builds no text
 * of its own and hands the email work to its parent shop location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Send notification email addresses / sms telephone numbers
        /// </summary>
        /// <param name="shopEmail"></param>
        /// <param name="crudAction"></param>
        /// <returns></returns>
        public async static Task NotifyAfterPost(ShopEmail shopEmail, CrudAction crudAction)
        {
            // The client name is used in the mail title, in the SMS text and, for shop locations,
            // in the upload folder path.
            string idName = MyCode.Utils.GetClientName();
            string parentkeyEmailAddress = "";
            string parentkeyTelephoneNumber = "";
            (parentkeyEmailAddress, parentkeyTelephoneNumber) = await MyCode.Utils.GetEmailSmsAddress(shopEmail._TableName, shopEmail.EntryID, parentkeyEmailAddress, parentkeyTelephoneNumber);
            if (parentkeyEmailAddress != "")
            {
                // The string starts as a fixed heading, and each field is appended as a "<br
                // />Label:value" line. The finished HTML is passed to SendMail together with a
                // fixed title that carries the upper-cased client name.
                string subject = string.Concat("ERP Live Notification");
                subject += "<br />EntryID:" + shopEmail.EntryID.ToString() + "";
                // Create reports CreatedBy, while Edit and Delete both report UpdatedBy. Any other
                // CrudAction value adds no user line.
                switch (crudAction)
                {
                    case CrudAction.Create:
                        // User-supplied values go through HtmlEncode so their text cannot add
                        // markup to the HTML mail. Numeric keys are appended without encoding.
                        subject = subject + ("<br />CreatedBy:" + HttpUtility.HtmlEncode(shopEmail.CreatedBy.ToString()) + "");
                        break;
                    case CrudAction.Edit:
                        subject = subject + ("<br />EditedBy:" + HttpUtility.HtmlEncode(shopEmail.UpdatedBy.ToString()) + "");
                        break;
                    case CrudAction.Delete:
                        subject = subject + ("<br />DeletedBy:" + HttpUtility.HtmlEncode(shopEmail.UpdatedBy.ToString()) + "");
                        break;
                }
                subject = subject + ("<br />ShopLocationFK:" + shopEmail.ShopLocationFK.ToString() + "");
                subject = subject + ("<br />EmailAddressFK:" + HttpUtility.HtmlEncode(shopEmail.EmailAddress) + "");
                // SysRef is optional, so its line appears only when a value is set.
                if (shopEmail.SysRef != null)
                {
                    subject = subject + ("<br />SysRef:" + HttpUtility.HtmlEncode(shopEmail.SysRef) + "");
                }
                string mailTo = parentkeyEmailAddress;
                string mailFrom = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(mailTo, mailFrom, "", "", subject, "ERP Live Notification " + idName.ToUpper() + " Changed", true, "");
            }
            if (parentkeyTelephoneNumber != "")
            {
                // The SMS carries only the client name, not the record details. It is sent whether
                // or not an email went out.
                await MyCode.Utils.SendSMS(parentkeyTelephoneNumber, "ERP-" + idName + " notification", "", "1");
            }
        }

        /// <summary>
        /// Send notification email addresses / sms telephone numbers
        /// </summary>
        /// <param name="shopLocation"></param>
        /// <param name="crudAction"></param>
        /// <param name="remarks"></param>
        /// <param name="isBulk"></param>
        /// <returns></returns>
        public async static Task NotifyAfterPost(ShopLocation shopLocation, CrudAction crudAction, string remarks, bool isBulk)
        {
            string idName = MyCode.Utils.GetClientName();
            string parentkeyEmailAddress = "";
            string parentkeyTelephoneNumber = "";
            (parentkeyEmailAddress, parentkeyTelephoneNumber) = await MyCode.Utils.GetEmailSmsAddress(shopLocation._TableName, shopLocation.EntryID, parentkeyEmailAddress, parentkeyTelephoneNumber);
            if (parentkeyEmailAddress != "")
            {
                string subject = string.Concat("ERP Live Notification");
                subject += "<br />EntryID:" + shopLocation.EntryID.ToString() + "";
                switch (crudAction)
                {
                    case CrudAction.Create:
                        subject = subject + ("<br />CreatedBy:" + HttpUtility.HtmlEncode(shopLocation.CreatedBy.ToString()) + "");
                        break;
                    case CrudAction.Edit:
                        subject = subject + ("<br />EditedBy:" + HttpUtility.HtmlEncode(shopLocation.UpdatedBy.ToString()) + "");
                        break;
                    case CrudAction.Delete:
                        subject = subject + ("<br />DeletedBy:" + HttpUtility.HtmlEncode(shopLocation.UpdatedBy.ToString()) + "");
                        break;
                }
                subject = subject + ("<br />ShopFK:" + shopLocation.ShopFK.ToString() + "");
                // Each optional field adds a line only when it is non-null, so a record with none
                // of them set shows just the fixed lines.
                if (shopLocation.LocationName != null)
                {
                    subject = subject + ("<br />LocationName:" + HttpUtility.HtmlEncode(shopLocation.LocationName) + "");
                }
                if (shopLocation.ShopAddress != null)
                {
                    // "N0" formats the number with group separators and no decimals, so 12345
                    // prints as "12,345" under an English culture.
                    subject = subject + ("<br />ShopAddress:" + shopLocation.ShopAddress.Value.ToString("N0") + "");
                }
                if (shopLocation.ShopManager != null)
                {
                    subject = subject + ("<br />ShopManager:" + shopLocation.ShopManager.Value.ToString("N0") + "");
                }
                if (shopLocation.NqrIssuedFK != null)
                {
                    subject = subject + ("<br />NqrIssuedFK:" + shopLocation.NqrIssuedFK.Value.ToString("N0") + "");
                }
                if (shopLocation.SysRef != null)
                {
                    subject = subject + ("<br />SysRef:" + HttpUtility.HtmlEncode(shopLocation.SysRef) + "");
                }
                // Attachment links are added only when the location has attachment records and its
                // upload folder exists on disk.
                ICollection<ShopLocationAttachment> shopLocationAttachments = await shopLocation.ShopLocationAttachmentShopLocationFKs("EntryID");
                if (shopLocationAttachments.Any() == true)
                {
                    // The folder is the physical path of /upload/{client}/{EntryID}, so
                    // attachments are grouped by client and then by location EntryID.
                    string thisMail = HttpContext.Current.Server.MapPath("/upload/" + idName + "/" + shopLocation.EntryID.ToString());
                    if (System.IO.Directory.Exists(thisMail))
                    {
                        subject = subject + ("<br />Attachments:");
                        string sourcePath = HttpContext.Current.Server.MapPath("~/upload");
                        string TargetBase = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/upload";
                        string processPath = thisMail.Replace(sourcePath, TargetBase).Replace(@"\", "/");
                        // The attachments are fetched again for the loop, and each one that
                        // survives the checks below adds one linked image.
                        foreach (ShopLocationAttachment r in await shopLocation.ShopLocationAttachmentShopLocationFKs("EntryID"))
                        {
                            // Null entries and records whose file is not in the folder are
                            // skipped, so every image written points at a file that exists.
                            if (r == null || !System.IO.File.Exists(System.IO.Path.Combine(thisMail, r.Filename)))
                            {
                                continue;
                            }
                            // UrlEncode turns spaces into "+", which is replaced with %20, so "my
                            // photo.jpg" becomes "my%20photo.jpg" in the link.
                            string filePath = processPath + "/" + HttpUtility.UrlEncode(r.Filename).Replace("+", "%20");
                            // Each attachment is shown as a 480-pixel-wide image that links to the
                            // same file.
                            subject = subject + ("<center><p><ul><li><a href=\"" + filePath + "\"><img src=\"" + filePath + "\" alt=\"Attachment\" width=\"480\"></a></li></ul></p></center>");
                        }
                    }
                }
                string mailTo = parentkeyEmailAddress;
                string mailFrom = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(mailTo, mailFrom, "", "", subject, "ERP Live Notification " + idName.ToUpper() + " Changed", true, "");
            }
            if (parentkeyTelephoneNumber != "")
            {
                await MyCode.Utils.SendSMS(parentkeyTelephoneNumber, "ERP-" + idName + " notification", "", "1");
            }
        }

        /// <summary>
        /// Send notification email addresses / sms telephone numbers
        /// </summary>
        /// <param name="shopLocationAttachment"></param>
        /// <param name="crudAction"></param>
        /// <param name="remarks"></param>
        /// <param name="isBulk"></param>
        /// <returns></returns>
        public async static Task NotifyAfterPost(ShopLocationAttachment shopLocationAttachment, CrudAction crudAction, string remarks, bool isBulk)
        {
            string idName = MyCode.Utils.GetClientName();
            string parentkeyEmailAddress = "";
            string parentkeyTelephoneNumber = "";
            (parentkeyEmailAddress, parentkeyTelephoneNumber) = await MyCode.Utils.GetEmailSmsAddress(shopLocationAttachment._TableName, shopLocationAttachment.EntryID, parentkeyEmailAddress, parentkeyTelephoneNumber);
            // The attachment's own email lookup decides whether the parent is notified at all. If
            // it returns no address, no email is sent even when the shop location has recipients.
            if (parentkeyEmailAddress != "")
            {
                // A ShopLocationFK of zero or below means there is no parent to report on, so no
                // email is sent.
                if (shopLocationAttachment.ShopLocationFK > 0)
                {
                    // The parent shop location overload does its own recipient lookup for the
                    // location table. The email therefore goes to the location's recipients and
                    // lists all of its current attachments. That call can also send the location's
                    // SMS, in addition to the attachment's SMS below.
                    await NotifyAfterPost(shopLocationAttachment.ShopLocationShopLocationFK, crudAction, remarks, isBulk);
                }
            }
            if (parentkeyTelephoneNumber != "")
            {
                // This SMS uses the attachment's own telephone lookup and is sent regardless of
                // whether the parent was notified.
                await MyCode.Utils.SendSMS(parentkeyTelephoneNumber, "ERP-" + idName + " notification", "", "1");
            }
        }

        /// <summary>
        /// Send notification email addresses / sms telephone numbers
        /// </summary>
        /// <param name="shopLocationAttachmentType"></param>
        /// <param name="crudAction"></param>
        /// <param name="remarks"></param>
        /// <param name="isBulk"></param>
        /// <returns></returns>
        public async static Task NotifyAfterPost(ShopLocationAttachmentType shopLocationAttachmentType, CrudAction crudAction, string remarks, bool isBulk)
        {
            string idName = MyCode.Utils.GetClientName();
            string parentkeyEmailAddress = "";
            string parentkeyTelephoneNumber = "";
            (parentkeyEmailAddress, parentkeyTelephoneNumber) = await MyCode.Utils.GetEmailSmsAddress(shopLocationAttachmentType._TableName, shopLocationAttachmentType.EntryID, parentkeyEmailAddress, parentkeyTelephoneNumber);
            if (parentkeyEmailAddress != "")
            {
                string subject = string.Concat("ERP Live Notification");
                subject += "<br />EntryID:" + shopLocationAttachmentType.EntryID.ToString() + "";
                switch (crudAction)
                {
                    case CrudAction.Create:
                        subject = subject + ("<br />CreatedBy:" + HttpUtility.HtmlEncode(shopLocationAttachmentType.CreatedBy.ToString()) + "");
                        break;
                    case CrudAction.Edit:
                        subject = subject + ("<br />EditedBy:" + HttpUtility.HtmlEncode(shopLocationAttachmentType.UpdatedBy.ToString()) + "");
                        break;
                    case CrudAction.Delete:
                        subject = subject + ("<br />DeletedBy:" + HttpUtility.HtmlEncode(shopLocationAttachmentType.UpdatedBy.ToString()) + "");
                        break;
                }
                // The type name is appended without a null check, unlike the optional fields of
                // the other overloads.
                subject = subject + ("<br />ShopLocationAttachmentTypeName:" + HttpUtility.HtmlEncode(shopLocationAttachmentType.ShopLocationAttachmentTypeName) + "");
                // IsRequired is written through ToString, so its line appears on every attachment
                // type notification.
                subject = subject + ("<br />IsRequired:" + shopLocationAttachmentType.IsRequired.ToString() + "");
                string mailTo = parentkeyEmailAddress;
                string mailFrom = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(mailTo, mailFrom, "", "", subject, "ERP Live Notification " + idName.ToUpper() + " Changed", true, "");
            }
            if (parentkeyTelephoneNumber != "")
            {
                // As in the other overloads, the SMS only signals that a change happened and
                // carries no field values.
                await MyCode.Utils.SendSMS(parentkeyTelephoneNumber, "ERP-" + idName + " notification", "", "1");
            }
        }
    }
}
