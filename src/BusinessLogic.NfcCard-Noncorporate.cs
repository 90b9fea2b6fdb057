/*
 * Builds and sends change reports for three kinds of records: NFC cards, NFC payments and
 * noncorporate customers. Each Notifications overload follows the same path. It reads the client
 * name and asks GetEmailSmsAddress for a mail target and an SMS target, using the record's table
 * name and EntryID. When the mail target is non-empty, it builds an HTML report field by field,
 * HTML-encoding text values, and passes it to SendMail. The card and customer overloads also link
 * attachment files found on disk, using HttpContext.Current for paths and the request URL, so that
 * branch needs a live request. A non-empty SMS target separately gets a short fixed text through
 * SendSMS.
 */
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Card report. The action picks at most one of the Created, Modified or Deleted lines; any
        /// other CrudAction value adds none of them.
        /// </summary>
        public async Task Notifications(NfcCard thisNfcCard, MyCode.Utils.CrudAction action)
        {
            string clientName = MyCode.Utils.GetClientName();

            // Both targets start empty and go into GetEmailSmsAddress, whose returned tuple
            // replaces them; an empty value afterwards turns that channel off.
            string messageWebhook = "";
            string smsAddress = "";
            string htmlMessage = "";

            (messageWebhook, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(thisNfcCard._TableName, thisNfcCard.EntryID, messageWebhook, smsAddress);

            // The mail block and the SMS block below are checked separately, so a call may send
            // mail, an SMS, both or neither.
            if (messageWebhook != "")
            {
                htmlMessage = "CARD INFORMATION<br/><br/>";
                htmlMessage += "ID: " + thisNfcCard.EntryID + "<br/>";

                // Create shows CreatedBy, while Edit and Delete both show UpdatedBy.
                if (action == MyCode.Utils.CrudAction.Create) htmlMessage += "Created By: " + HttpUtility.HtmlEncode(thisNfcCard.CreatedBy) + "<br/>";
                if (action == MyCode.Utils.CrudAction.Edit) htmlMessage += "Modified By: " + HttpUtility.HtmlEncode(thisNfcCard.UpdatedBy) + "<br/>";
                if (action == MyCode.Utils.CrudAction.Delete) htmlMessage += "Deleted By: " + HttpUtility.HtmlEncode(thisNfcCard.UpdatedBy) + "<br/>";

                if (thisNfcCard.TagId != null) htmlMessage += "Card Tag: " + HttpUtility.HtmlEncode(thisNfcCard.TagId) + "<br/>";

                // CustomerCustomerFK is dereferenced directly, so the card must have a loaded
                // customer. The two checks are independent, so a customer with both keys set
                // produces two Customer lines.
                if (thisNfcCard.CustomerCustomerFK.CorporateFK != null)
                    htmlMessage += "Customer: " + HttpUtility.HtmlEncode(thisNfcCard.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br/>";
                if (thisNfcCard.CustomerCustomerFK.NoncorporateFK != null)
                    htmlMessage += "Customer: " + HttpUtility.HtmlEncode(thisNfcCard.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br/>";
                // The "#,##0.00" pattern groups thousands and keeps two decimals. For example,
                // 1234.5 becomes "1,234.50".
                if (thisNfcCard.Balance != null) htmlMessage += "Balance: " + thisNfcCard.Balance.Value.ToString("#,##0.00") + "<br/>";
                // The Currency line is always written, and CurrencyCurrencyFK is dereferenced
                // without a null check.
                htmlMessage += "Currency: " + HttpUtility.HtmlEncode(thisNfcCard.CurrencyFK) + " - " + HttpUtility.HtmlEncode(thisNfcCard.CurrencyCurrencyFK.CurrencyName) + "<br/>";
                if (thisNfcCard.EncryptedCardPIN != null) htmlMessage += "Card PIN: " + HttpUtility.HtmlEncode(thisNfcCard.EncryptedCardPIN) + "<br/>";
                // The numeric pattern is applied to the device key as well. For example, 17 is
                // shown as "17.00".
                if (thisNfcCard.UserDeviceFK != null) htmlMessage += "Device: " + thisNfcCard.UserDeviceFK.Value.ToString("#,##0.00") + "<br/>";
                htmlMessage += "Vendor restricted: " + thisNfcCard.IsVendorRestricted.ToString() + "<br/>";
                htmlMessage += "Per transaction limit: " + thisNfcCard.PerTransactionLimit.ToString() + "<br/>";
                if (thisNfcCard.PerdailyLimit != null) htmlMessage += "Daily limit: " + thisNfcCard.PerdailyLimit.Value.ToString("#,##0.00") + "<br/>";
                // This line shows the inverse of IsSuspended, so a suspended card reads "Enabled:
                // False".
                htmlMessage += "Enabled: " + (!thisNfcCard.IsSuspended).ToString() + "<br/>";
                htmlMessage += "Name: " + HttpUtility.HtmlEncode(thisNfcCard.sysNfcCardName) + "<br/>";
                // "MMM dd, yyyy" writes an abbreviated month name, a two-digit day and a
                // four-digit year.
                if (thisNfcCard.DateUsageStopped != null) htmlMessage += "No longer used after: " + thisNfcCard.DateUsageStopped.Value.ToString("MMM dd, yyyy") + "<br/>";
                if (thisNfcCard.SysRef != null) htmlMessage += "Ref: " + HttpUtility.HtmlEncode(thisNfcCard.SysRef) + "<br/>";
                if (thisNfcCard.CustomerPhoneFK != null) htmlMessage += "Phone FK: " + thisNfcCard.CustomerPhoneFK.ToString() + "<br/>";
                if (thisNfcCard.QrCode != null) htmlMessage += "QR Code: " + HttpUtility.HtmlEncode(thisNfcCard.QrCode) + "<br/>";

                // This first fetch only decides whether an attachment section is attempted. The
                // list is fetched again further down to build the links.
                var attachments = await thisNfcCard.NfcCardAttachmentNfcCardFKs("");

                if (attachments.Any())
                {
                    attachments = null;

                    // The physical folder is
                    // Crud-Operations-Files/Card-Attachments/{client}/{EntryID}. If it does not
                    // exist, no Attachments heading is written, even when attachment records
                    // exist.
                    var attachmentsPath = HttpContext.Current.Server.MapPath("~/Crud-Operations-Files/Card-Attachments/" + clientName + "/" + thisNfcCard.EntryID.ToString());

                    if (Directory.Exists(attachmentsPath))
                    {
                        htmlMessage += "<br/>" + "Attachments:" + "<br/>";

                        var templateRootPath = HttpContext.Current.Server.MapPath("~");
                        var appRootPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        // After the root swap, backslashes become forward slashes, so a folder
                        // under the site root turns into a URL path such as
                        // /Crud-Operations-Files/Card-Attachments/{client}/{EntryID}.
                        var fullLocalPathToParentFolder = attachmentsPath.Replace(templateRootPath, appRootPath).Replace(@"\", "/");

                        var items = await thisNfcCard.NfcCardAttachmentNfcCardFKs("");

                        foreach (var item in items)
                        {
                            if (item != null)
                            {
                                // A record whose file is missing from the folder is skipped
                                // without any message, so the list holds only files present on
                                // disk.
                                if (!File.Exists(Path.Combine(attachmentsPath, item.Filename))) continue;

                                // UrlEncode turns spaces into '+', which is then rewritten to %20
                                // for use in a path. For example, "my file.pdf" becomes
                                // "my%20file.pdf".
                                var fullLocalFilePath = fullLocalPathToParentFolder + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");

                                // The href value is attribute-encoded and the visible text is
                                // HTML-encoded, so both show the same URL safely inside the
                                // markup.
                                htmlMessage += @"<a href = """ + HttpUtility.HtmlAttributeEncode(fullLocalFilePath) + @"""> " + HttpUtility.HtmlEncode(fullLocalFilePath) + @"</a><br/>";
                            }
                        }


                        templateRootPath = null;
                        appRootPath = null;
                        fullLocalPathToParentFolder = null;
                    }


                    attachmentsPath = null;
                }

                // The recipient is the target returned by GetEmailSmsAddress, and the current
                // user's email from GetUserEmail is passed as the second SendMail argument.
                var loginEmail = messageWebhook;

                var loginUser = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(loginEmail, loginUser, "", "", htmlMessage,
                    "NFC Card Notification Report - " + clientName.ToUpper() + " SMS", true);

                loginEmail = null;
                loginUser = null;


                htmlMessage = null;
            }

            if (smsAddress != "")
            {
                // The SMS carries only a fixed phrase and the client name, not the record's
                // details.
                await MyCode.Utils.SendSMS(smsAddress, "NFC Card Notification Report for " + clientName, "", "1", "", "");
            }
        }


        /// <summary>
        /// Payment report. It follows the same target lookup, action lines and mail/SMS split as
        /// the card overload, but it has no attachment section, so it never touches HttpContext.
        /// </summary>
        public async Task Notifications(NfcPayment thisPayment, MyCode.Utils.CrudAction action, string newRef, bool updateRefOnly)
        {
            string clientName = MyCode.Utils.GetClientName();

            string messageWebhook = "";
            string smsAddress = "";
            string htmlMessage = "";

            (messageWebhook, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(thisPayment._TableName, thisPayment.EntryID, messageWebhook, smsAddress);

            if (messageWebhook != "")
            {
                htmlMessage = "PAYMENT INFORMATION<br/><br/>";
                htmlMessage += "ID: " + thisPayment.EntryID + "<br/>";

                if (action == MyCode.Utils.CrudAction.Create) htmlMessage += "Created By: " + HttpUtility.HtmlEncode(thisPayment.CreatedBy) + "<br/>";
                if (action == MyCode.Utils.CrudAction.Edit) htmlMessage += "Modified By: " + HttpUtility.HtmlEncode(thisPayment.UpdatedBy) + "<br/>";
                if (action == MyCode.Utils.CrudAction.Delete) htmlMessage += "Deleted By: " + HttpUtility.HtmlEncode(thisPayment.UpdatedBy) + "<br/>";

                // Amount, both card keys, TransDate, Ref and EncryptedCardPIN are always written.
                // The remaining fields appear only when they are non-null.
                htmlMessage += "Amount: " + thisPayment.Amount.ToString("#,##0.00") + "<br/>";
                htmlMessage += "Paying FK: " + thisPayment.PayingCardFK.ToString() + "<br/>";
                htmlMessage += "Receiving FK: " + thisPayment.ReceivingCardFK.ToString() + "<br/>";
                if (thisPayment.UserDeviceFK != null) htmlMessage += "Device FK: " + thisPayment.UserDeviceFK.Value.ToString("#,##0.00") + "<br/>";
                htmlMessage += "Date: " + thisPayment.TransDate.ToString("MMM dd, yyyy") + "<br/>";
                htmlMessage += "Ref: " + HttpUtility.HtmlEncode(thisPayment.Ref) + "<br/>";
                htmlMessage += "Card PIN: " + HttpUtility.HtmlEncode(thisPayment.EncryptedCardPIN) + "<br/>";
                if (thisPayment.GoogleStreetName != null) htmlMessage += "Address: " + HttpUtility.HtmlEncode(thisPayment.GoogleStreetName) + "<br/>";
                // Coordinates pass through the two-decimal pattern. For example, 14.59951 is shown
                // as "14.60".
                if (thisPayment.Lat != null) htmlMessage += "Lat: " + thisPayment.Lat.Value.ToString("#,##0.00") + "<br/>";
                if (thisPayment.Lng != null) htmlMessage += "Lng: " + thisPayment.Lng.Value.ToString("#,##0.00") + "<br/>";
                if (thisPayment.Fee != null) htmlMessage += "Fee: " + thisPayment.Fee.Value.ToString("#,##0.00") + "<br/>";
                // SysRef is also labelled "Ref", so a payment with both values set shows two Ref
                // lines.
                if (thisPayment.SysRef != null) htmlMessage += "Ref: " + HttpUtility.HtmlEncode(thisPayment.SysRef) + "<br/>";
                if (thisPayment.Notes != null) htmlMessage += "Notes: " + HttpUtility.HtmlEncode(thisPayment.Notes) + "<br/>";
                if (thisPayment.NfcCollectionFK != null) htmlMessage += "Unposted Payment FK: " + thisPayment.NfcCollectionFK.Value.ToString("#,##0.00") + "<br/>";

                var loginEmail = messageWebhook;

                var loginUser = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(loginEmail, loginUser, "", "", htmlMessage,
                    "NFC Payment Notification Report - " + clientName.ToUpper() + " SMS", true);

                loginEmail = null;
                loginUser = null;

                htmlMessage = null;
            }

            if (smsAddress != "")
            {
                await MyCode.Utils.SendSMS(smsAddress, "NFC Payment Notification Report for " + clientName, "", "1", "", "");
            }
        }


        /// <summary>
        /// Customer report. It has the same structure as the card overload, with customer fields
        /// and a Customer-Files attachment folder.
        /// </summary>
        public async Task Notifications(Noncorporate thisNoncorporate, MyCode.Utils.CrudAction action, string newRef, bool updateRefOnly)
        {
            string clientName = MyCode.Utils.GetClientName();

            string messageWebhook = "";
            string smsAddress = "";
            string htmlMessage = "";

            (messageWebhook, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(thisNoncorporate._TableName, thisNoncorporate.EntryID, messageWebhook, smsAddress);

            if (messageWebhook != "")
            {
                htmlMessage = "CUSTOMER INFORMATION<br/><br/>";
                htmlMessage += "ID: " + thisNoncorporate.EntryID + "<br/>";

                if (action == MyCode.Utils.CrudAction.Create) htmlMessage += "Created By: " + HttpUtility.HtmlEncode(thisNoncorporate.CreatedBy) + "<br/>";
                if (action == MyCode.Utils.CrudAction.Edit) htmlMessage += "Modified By: " + HttpUtility.HtmlEncode(thisNoncorporate.UpdatedBy) + "<br/>";
                if (action == MyCode.Utils.CrudAction.Delete) htmlMessage += "Deleted By: " + HttpUtility.HtmlEncode(thisNoncorporate.UpdatedBy) + "<br/>";

                htmlMessage += "Name: " + HttpUtility.HtmlEncode(thisNoncorporate.sysNoncorporateName) + "<br/>";
                // The reference line is added only when sysNoncorporateRef is non-null. Name, last
                // name and full name are always written, even when empty.
                if (thisNoncorporate.sysNoncorporateRef != null) htmlMessage += "Ref: " + HttpUtility.HtmlEncode(thisNoncorporate.sysNoncorporateRef) + "<br/>";

                htmlMessage += "Last Name: " + HttpUtility.HtmlEncode(thisNoncorporate.NoncorporateLastName) + "<br/>";
                htmlMessage += "First Name: " + HttpUtility.HtmlEncode(thisNoncorporate.NoncorporateFullName) + "<br/>";
                if (thisNoncorporate.IDCardType != null) htmlMessage += "ID Card Type: " + HttpUtility.HtmlEncode(thisNoncorporate.IDCardType) + "<br/>";
                if (thisNoncorporate.IDCardNumber != null) htmlMessage += "ID Card #: " + HttpUtility.HtmlEncode(thisNoncorporate.IDCardNumber) + "<br/>";
                if (thisNoncorporate.IDCardExpireDate != null) htmlMessage += "Expiry date: " + thisNoncorporate.IDCardExpireDate.Value.ToString("MMM dd, yyyy") + "<br/>";
                // Unlike the card report, this shows IsEnabled directly without inverting it.
                htmlMessage += "Enabled: " + thisNoncorporate.IsEnabled.ToString() + "<br/>";
                if (thisNoncorporate.ShownOnlyToUsersInEntryID != null) htmlMessage += "Shown only to User FK#: " + HttpUtility.HtmlEncode(thisNoncorporate.ShownOnlyToUsersInEntryID) + "<br/>";

                // As in the card overload, this fetch only checks for any attachment records
                // before the folder is looked up.
                var attachments = await thisNoncorporate.NoncorporateAttachmentNoncorporateFKs("");

                if (attachments.Any())
                {
                    attachments = null;

                    // The path is built by plain concatenation with backslashes after MapPath:
                    // {root}/Crud-Operations-Files/{client}\Customer-Files\{EntryID}. The later
                    // Replace turns these backslashes into URL slashes.
                    var attachmentsPath = HttpContext.Current.Server.MapPath("~/Crud-Operations-Files/") + clientName + @"\Customer-Files\" + thisNoncorporate.EntryID.ToString();

                    if (Directory.Exists(attachmentsPath))
                    {
                        htmlMessage += "<br/>" + "Attachments:" + "<br/>";

                        var templateRootPath = HttpContext.Current.Server.MapPath("~");
                        var appRootPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        var fullLocalPathToParentFolder = attachmentsPath.Replace(templateRootPath, appRootPath).Replace(@"\", "/");

                        var items = await thisNoncorporate.NoncorporateAttachmentNoncorporateFKs("");

                        foreach (var item in items)
                        {
                            if (item != null)
                            {
                                // Path.Combine joins the folder and stored file name. An entry
                                // whose file has been removed from disk produces no link.
                                if (!File.Exists(Path.Combine(attachmentsPath, item.Filename))) continue;

                                var fullLocalFilePath = fullLocalPathToParentFolder + @"/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");

                                htmlMessage += @"<a href = """ + HttpUtility.HtmlAttributeEncode(fullLocalFilePath) + @"""> " + HttpUtility.HtmlEncode(fullLocalFilePath) + @"</a><br/>";
                            }
                        }


                        templateRootPath = null;
                        appRootPath = null;
                        fullLocalPathToParentFolder = null;
                    }


                    attachmentsPath = null;
                }

                // Here the mail goes to the record's UpdatedBy value. messageWebhook only decides
                // whether a mail is sent at all.
                var loginEmail = thisNoncorporate.UpdatedBy;

                var loginUser = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(loginEmail, loginUser, "", "", htmlMessage,
                    "NFC Customer Notification Report - " + clientName.ToUpper() + " SMS", true);

                loginEmail = null;
                loginUser = null;


                htmlMessage = null;
            }

            if (smsAddress != "")
            {
                // As with the other overloads, the SMS is sent even when no mail target was found.
                await MyCode.Utils.SendSMS(smsAddress, "NFC Customer Notification Report for " + clientName, "", "1", "", "");
            }
        }
    }
}
