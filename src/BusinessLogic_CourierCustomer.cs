/*
 * Builds and sends change notifications for four courier-customer record types as members of the
 * partial BusinessLogic class, and each method follows the same path. It first asks
 * GetEmailSmsAddress for the email and SMS recipients tied to the entity's table and EntryID. A
 * non-empty email list leads to an HTML body of field lines, which is sent through SendMail with
 * the current user's email as Cc. A non-empty SMS list separately leads to a short text sent
 * through SendSMS. When a customer has attachments on record, the customer method also reads
 * HttpContext.Current to build absolute file links, so in that case it needs a live web request.
 */
using ErpWeb.Services.MyCode;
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
        /// <summary>
        /// Send CourierCustomer notification (SMS and Email ) to the corresponding parties (if any)
        /// </summary>
        /// <param name="Entity">CourierCustomer object</param>
        /// <param name="Action">CRUD action</param>
        /// <returns>Task</returns>
        public static async Task CourierCustomerNotification(CourierCustomer Entity, CrudAction Action)
        {
            string ClientName = GetClientName();
            string EmailAddresses = "";
            string SmsNumbers = "";
            (EmailAddresses, SmsNumbers) = await GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddresses, SmsNumbers);
            // The email branch runs only when the lookup produced addresses; the SMS branch at the
            // end is checked on its own, so either, both or neither channel may fire.
            if (EmailAddresses != "")
            {
                string Body = "";
                Body += $"Hello,<br />This is to notify you of the following {Entity._TableName} Entry details: <br />";
                Body += "EntryID : " + Entity.EntryID + "<br />";
                // At most one actor line is added. A Delete reports UpdatedBy, and any other
                // action adds no actor line.
                if (Action == CrudAction.Create) Body += "Created By : " + HttpUtility.HtmlEncode(Entity.CreatedBy) + "<br />";
                if (Action == CrudAction.Edit) Body += "Updated By : " + HttpUtility.HtmlEncode(Entity.UpdatedBy) + "<br />";
                if (Action == CrudAction.Delete) Body += "Deleted By : " + HttpUtility.HtmlEncode(Entity.UpdatedBy) + "<br />";
                // Free-text values are HTML-encoded because they are placed inside an HTML email
                // body. FullName is always written, and the later optional fields appear only when
                // they are not null.
                Body += "FullName" + " : " + HttpUtility.HtmlEncode(Entity.FullName) + "<br />";
                if (Entity.Gender != null) Body += "Gender" + " : " + HttpUtility.HtmlEncode(Entity.Gender) + "<br />";
                // Dates are written as a two-digit day, an abbreviated month name and a four-digit
                // year; QrCodeDate below also adds a 24-hour time.
                if (Entity.Birthdate != null) Body += "Birthdate" + " : " + Entity.Birthdate.Value.ToString("dd-MMM-yyyy") + "<br />";
                if (Entity.Phone != null) Body += "Phone" + " : " + HttpUtility.HtmlEncode(Entity.Phone) + "<br />";
                if (Entity.EmailAddress != null) Body += "Email" + " : " + HttpUtility.HtmlEncode(Entity.EmailAddress) + "<br />";
                // The customer name is read through the CustomerCustomerFK navigation, then
                // through its corporate or noncorporate link. If both links are set, two
                // "customer" lines are written.
                if (Entity.CustomerFK != null)
                {
                    if (Entity.CustomerCustomerFK.CorporateFK != null) Body += "customer" + " : " + HttpUtility.HtmlEncode(Entity.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br />";
                    if (Entity.CustomerCustomerFK.NoncorporateFK != null) Body += "customer" + " : " + HttpUtility.HtmlEncode(Entity.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br />";
                }
                if (Entity.DeviceID != null) Body += "DeviceID" + " : " + HttpUtility.HtmlEncode(Entity.DeviceID) + "<br />";
                if (Entity.IpAddress != null) Body += "IpAddress" + " : " + HttpUtility.HtmlEncode(Entity.IpAddress) + "<br />";
                if (Entity.SysRef != null) Body += "Sys_Ref" + " : " + HttpUtility.HtmlEncode(Entity.SysRef) + "<br />";
                if (Entity.DeviceFcmToken != null) Body += "DeviceFcmToken" + " : " + HttpUtility.HtmlEncode(Entity.DeviceFcmToken) + "<br />";
                if (Entity.LoginQrCode != null) Body += "LoginQrCode" + " : " + HttpUtility.HtmlEncode(Entity.LoginQrCode) + "<br />";
                if (Entity.QrCodeDate != null) Body += "QrCodeDate" + " : " + Entity.QrCodeDate.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br />";
                // The "n0" format prints the number with group separators and no decimals for the
                // current culture, for example 12345 becomes "12,345" in an English culture.
                if (Entity.ChatLoginFK != null) Body += "CustomerFK" + " : " + Entity.ChatLoginFK.Value.ToString("n0") + "<br />";
                // This first fetch only decides whether any attachment rows exist; the loop below
                // fetches the list again to read the file names.
                var AttachmentsArray = await Entity.CourierCustomerAttachmentCourierCustomerFKs();
                if (AttachmentsArray.Any())
                {
                    AttachmentsArray = null;
                    // Attachments are looked up on disk under
                    // Uploads/CourierCustomer/{client}/{EntryID}. If that folder is missing, no
                    // links are added even when attachment rows exist.
                    string CourierCustomerPhysicalPath = HttpContext.Current.Server.MapPath(@"~/Uploads/CourierCustomer/" + ClientName + "/" + Entity.EntryID);
                    if (Directory.Exists(CourierCustomerPhysicalPath))
                    {
                        Body += "<hr/>";
                        string ServerRoot = HttpContext.Current.Server.MapPath("~");
                        string BaseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string AbsoluteFormat = CourierCustomerPhysicalPath.Replace(ServerRoot, BaseUrl).Replace(@"\", "/");
                        foreach (CourierCustomerAttachment Attachment in await Entity.CourierCustomerAttachmentCourierCustomerFKs())
                        {
                            // Null rows and rows whose file is no longer in the folder are
                            // skipped, so only files that exist on disk are linked.
                            if (Attachment != null && File.Exists(Path.Combine(CourierCustomerPhysicalPath, Attachment.Filename)))
                            {
                                // UrlEncode turns spaces into "+", which a path segment would not
                                // read as a space, so they are rewritten as "%20". For example,
                                // "my file.pdf" becomes "my%20file.pdf".
                                string AbsoluteFileUrl = AbsoluteFormat + "/" + HttpUtility.UrlEncode(Attachment.Filename).Replace("+", "%20");
                                // The URL is HTML-encoded before it is placed in the single-quoted
                                // href and the link text, so characters such as & or quotes cannot
                                // break the markup.
                                string EncodedFileUrl = HttpUtility.HtmlEncode(AbsoluteFileUrl);
                                Body += $"<a href='{EncodedFileUrl}' target='_blank'>{EncodedFileUrl}</a><br />";
                                EncodedFileUrl = null;
                                AbsoluteFileUrl = null;
                            }
                        }
                        // Setting these locals to null only drops references. It changes nothing
                        // in the output and can be removed without effect.
                        ServerRoot = null;
                        BaseUrl = null;
                        AbsoluteFormat = null;
                    }
                    CourierCustomerPhysicalPath = null;
                }

                // Email ////////////////////////////////////////////////////////////////////////////////////////////
                {
                    string Recipients = EmailAddresses;
                    // The Cc address is whatever CommonBusinessLogic.GetUserEmail returns for the
                    // current user, so the acting user receives a copy alongside the looked-up
                    // recipients.
                    string Cc = await CommonBusinessLogic.GetUserEmail();
                    // The subject is the upper-cased client name and the table name, for example
                    // "CLIENTA - CourierCustomer".
                    await SendMail(Recipients, Cc, "", "", Body, $"{ClientName.ToUpper()} - {Entity._TableName}", true, "");
                    Recipients = null;
                    Cc = null;
                }
                Body = null;
            }
            if (SmsNumbers != "")
            {
                // The SMS text names only the table and carries none of the field values from the
                // email body.
                string Message = $"Hello, This is to notify you of the a {Entity._TableName} Entry details";
                // SMS /////////////////////////////////////////////////////////////////////////////////////////////
                {
                    string Recipients = SmsNumbers;
                    // The same GetDay(2) value is formatted twice, with dashes turned into
                    // slashes, and the two parts are joined with a hyphen, giving
                    // "yyyy/MM/dd-yyyy/MM/dd". Calling .Value throws if GetDay returns null.
                    await SendSMS(Recipients, $"{ClientName} {Message}", "", GetDay(2).Value.ToString("yyyy-MM-dd").Replace("-", "/") + "-" + GetDay(2).Value.ToString("yyyy-MM-dd").Replace("-", "/"), "", "");
                    Recipients = null;
                }
                Message = null;
            }
        }

        /// <summary>
        /// Send CourierCustomerAddress notification (SMS and Email ) to the corresponding parties (if any)
        /// </summary>
        /// <param name="Entity">CourierCustomerAddress object</param>
        /// <param name="Action">CRUD action</param>
        /// <returns>Task</returns>
        public static async Task CourierCustomerAddressNotification(CourierCustomerAddress Entity, CrudAction Action)
        {
            string ClientName = GetClientName();
            string EmailAddresses = "";
            string SmsNumbers = "";
            (EmailAddresses, SmsNumbers) = await GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddresses, SmsNumbers);
            if (EmailAddresses != "")
            {
                string Body = "";
                Body += $"Hello,<br />This is to notify you of the following {Entity._TableName} Entry details: <br />";
                Body += "EntryID : " + Entity.EntryID + "<br />";
                if (Action == CrudAction.Create) Body += "Created By : " + HttpUtility.HtmlEncode(Entity.CreatedBy) + "<br />";
                if (Action == CrudAction.Edit) Body += "Updated By : " + HttpUtility.HtmlEncode(Entity.UpdatedBy) + "<br />";
                if (Action == CrudAction.Delete) Body += "Deleted By : " + HttpUtility.HtmlEncode(Entity.UpdatedBy) + "<br />";
                // The two key fields and BelongsTo are written on every email without a null
                // check. Only the key fields skip HTML encoding.
                Body += "customerFK" + " : " + Entity.CourierCustomerFK.ToString() + "<br />";
                Body += "addressFK" + " : " + Entity.CourierAddressFK.ToString() + "<br />";
                Body += "belongsTo" + " : " + HttpUtility.HtmlEncode(Entity.BelongsTo.ToString()) + "<br />";
                if (Entity.SysRef != null) Body += "Sys_Ref" + " : " + HttpUtility.HtmlEncode(Entity.SysRef) + "<br />";
                if (Entity.AddressType != null) Body += "AddressType" + " : " + HttpUtility.HtmlEncode(Entity.AddressType) + "<br />";
                // DateStopped is written with both date and 24-hour time, as dd-MMM-yyyy HH:mm:ss.
                if (Entity.DateStopped != null) Body += "DateStopped" + " : " + Entity.DateStopped.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br />";

                // Email ////////////////////////////////////////////////////////////////////////////////////////////
                {
                    string Recipients = EmailAddresses;
                    string Cc = await CommonBusinessLogic.GetUserEmail();
                    // The body has no attachment section here; it ends with the optional fields
                    // above.
                    await SendMail(Recipients, Cc, "", "", Body, $"{ClientName.ToUpper()} - {Entity._TableName}", true, "");
                    Recipients = null;
                    Cc = null;
                }
                Body = null;
            }
            if (SmsNumbers != "")
            {
                string Message = $"Hello, This is to notify you of the a {Entity._TableName} Entry details";
                // SMS /////////////////////////////////////////////////////////////////////////////////////////////
                {
                    string Recipients = SmsNumbers;
                    // Uses the same start and end date string built from GetDay(2) as the customer
                    // SMS. The client name keeps its original casing here.
                    await SendSMS(Recipients, $"{ClientName} {Message}", "", GetDay(2).Value.ToString("yyyy-MM-dd").Replace("-", "/") + "-" + GetDay(2).Value.ToString("yyyy-MM-dd").Replace("-", "/"), "", "");
                    Recipients = null;
                }
                Message = null;
            }
        }

        /// <summary>
        /// Send CourierCustomerFeedback notification (SMS and Email ) to the corresponding parties (if any)
        /// </summary>
        /// <param name="Entity">CourierCustomerFeedback object</param>
        /// <param name="Action">CRUD action</param>
        /// <returns>Task</returns>
        public static async Task CourierCustomerFeedbackNotification(CourierCustomerFeedback Entity, CrudAction Action)
        {
            string ClientName = GetClientName();
            string EmailAddresses = "";
            string SmsNumbers = "";
            (EmailAddresses, SmsNumbers) = await GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddresses, SmsNumbers);
            if (EmailAddresses != "")
            {
                string Body = "";
                Body += $"Hello,<br />This is to notify you of the following {Entity._TableName} Entry details: <br />";
                Body += "EntryID : " + Entity.EntryID + "<br />";
                if (Action == CrudAction.Create) Body += "Created By : " + HttpUtility.HtmlEncode(Entity.CreatedBy) + "<br />";
                if (Action == CrudAction.Edit) Body += "Updated By : " + HttpUtility.HtmlEncode(Entity.UpdatedBy) + "<br />";
                if (Action == CrudAction.Delete) Body += "Deleted By : " + HttpUtility.HtmlEncode(Entity.UpdatedBy) + "<br />";
                // The three key fields and Rating are always written. Notes and SysRef are added
                // only when they are present.
                Body += "customerFK" + " : " + Entity.CourierCustomerFK.ToString() + "<br />";
                Body += "pickupFK" + " : " + Entity.PickupDetailsFK.ToString() + "<br />";
                Body += "feedbackItemFK" + " : " + Entity.CourierFeedbackItemFK.ToString() + "<br />";
                // Rating is converted to a string and then encoded, so its text follows the type's
                // own ToString.
                Body += "Rating" + " : " + HttpUtility.HtmlEncode(Entity.Rating.ToString()) + "<br />";
                if (Entity.Notes != null) Body += "Notes" + " : " + HttpUtility.HtmlEncode(Entity.Notes) + "<br />";
                if (Entity.SysRef != null) Body += "Sys_Ref" + " : " + HttpUtility.HtmlEncode(Entity.SysRef) + "<br />";

                // Email ////////////////////////////////////////////////////////////////////////////////////////////
                {
                    string Recipients = EmailAddresses;
                    string Cc = await CommonBusinessLogic.GetUserEmail();
                    await SendMail(Recipients, Cc, "", "", Body, $"{ClientName.ToUpper()} - {Entity._TableName}", true, "");
                    Recipients = null;
                    Cc = null;
                }
                Body = null;
            }
            if (SmsNumbers != "")
            {
                string Message = $"Hello, This is to notify you of the a {Entity._TableName} Entry details";
                // SMS /////////////////////////////////////////////////////////////////////////////////////////////
                {
                    string Recipients = SmsNumbers;
                    // The SMS carries only the client name and table name, with the same date
                    // string as the other methods.
                    await SendSMS(Recipients, $"{ClientName} {Message}", "", GetDay(2).Value.ToString("yyyy-MM-dd").Replace("-", "/") + "-" + GetDay(2).Value.ToString("yyyy-MM-dd").Replace("-", "/"), "", "");
                    Recipients = null;
                }
                Message = null;
            }
        }

        /// <summary>
        /// Send CourierCustomerLogin notification (SMS and Email ) to the corresponding parties (if any)
        /// </summary>
        /// <param name="Entity">CourierCustomerLogin object</param>
        /// <param name="Action">CRUD action</param>
        /// <returns>Task</returns>
        public static async Task CourierCustomerLoginNotification(CourierCustomerLogin Entity, CrudAction Action)
        {
            string ClientName = GetClientName();
            string EmailAddresses = "";
            string SmsNumbers = "";
            (EmailAddresses, SmsNumbers) = await GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddresses, SmsNumbers);
            if (EmailAddresses != "")
            {
                string Body = "";
                Body += $"Hello,<br />This is to notify you of the following {Entity._TableName} Entry details: <br />";
                // A login email contains only the greeting, the EntryID and the actor line; no
                // login fields are listed.
                Body += "EntryID : " + Entity.EntryID + "<br />";
                if (Action == CrudAction.Create) Body += "Created By : " + HttpUtility.HtmlEncode(Entity.CreatedBy) + "<br />";
                if (Action == CrudAction.Edit) Body += "Updated By : " + HttpUtility.HtmlEncode(Entity.UpdatedBy) + "<br />";
                if (Action == CrudAction.Delete) Body += "Deleted By : " + HttpUtility.HtmlEncode(Entity.UpdatedBy) + "<br />";

                // Email ////////////////////////////////////////////////////////////////////////////////////////////
                {
                    string Recipients = EmailAddresses;
                    // As in the other methods, the current user's email is copied on the message.
                    string Cc = await CommonBusinessLogic.GetUserEmail();
                    await SendMail(Recipients, Cc, "", "", Body, $"{ClientName.ToUpper()} - {Entity._TableName}", true, "");
                    Recipients = null;
                    Cc = null;
                }
                Body = null;
            }
            if (SmsNumbers != "")
            {
                string Message = $"Hello, This is to notify you of the a {Entity._TableName} Entry details";
                // SMS /////////////////////////////////////////////////////////////////////////////////////////////
                {
                    string Recipients = SmsNumbers;
                    // Unlike the other three SMS messages, this one upper-cases the client name in
                    // the text, matching the email subject.
                    await SendSMS(Recipients, $"{ClientName.ToUpper()} {Message}", "", GetDay(2).Value.ToString("yyyy-MM-dd").Replace("-", "/") + "-" + GetDay(2).Value.ToString("yyyy-MM-dd").Replace("-", "/"), "", "");
                    Recipients = null;
                }
                Message = null;
            }
        }
    }
}
