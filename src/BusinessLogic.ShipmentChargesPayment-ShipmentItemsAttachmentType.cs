using System;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using System.IO;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Static hooks called from table event handlers: the Validating hooks run before a save, and
    /// the Validated hooks build an HTML message about the saved record, then e-mail it and/or send
    /// a text.
    /// </summary>
    public partial class BusinessLogic
    {
        /// <summary>
        /// Add the below lines in the event handler of your Master Table in the event : Post-Handler/Validated
        /// </summary>
        /// <param name="obj">ShipmentChargesPayment</param>
        /// <param name="action">CrudAction action: Create or Edit or Delete</param>
        /// <returns></returns>
        /// <remarks>
        /// await BusinessLogic.NotifyAfterPost(item, action);
        /// </remarks>
        public async static Task NotifyAfterPost(ShipmentChargesPayment obj, Utils.CrudAction action)
        {
            // Change message Body
            string messageBody = "New Shipment Charges Payment data was created. <br />";
            messageBody = messageBody + "EntryID : " + obj.EntryID.ToString() + "<br />";
            // Only the line that matches the action is added; Delete reports UpdatedBy, the same
            // as Edit.
            if (action == Utils.CrudAction.Create) messageBody = messageBody + "CreatedBy  : " + obj.CreatedBy.ToString() + "<br />";
            if (action == Utils.CrudAction.Edit) messageBody = messageBody + "UpdatedBy  : " + obj.UpdatedBy.ToString() + "<br />";
            if (action == Utils.CrudAction.Delete) messageBody = messageBody + "UpdatedBy  : " + obj.UpdatedBy.ToString() + "<br />";
            if (obj.ShipmentFK.HasValue) messageBody = messageBody + "ShipmentFK: " + obj.ShipmentFK.ToString() + "<br />";
            // The "0,0.00" format adds group separators and two decimals and keeps at least two
            // integer digits, e.g. 1234.5 gives "1,234.50" and 5 gives "05.00".
            messageBody = messageBody + "AmountPaid   : " + obj.AmountPaid.ToString("0,0.00") + "<br />";
            if (obj.CurrencyFK.HasValue) messageBody = messageBody + "CurrencyFK: " + obj.CurrencyFK.ToString() + "<br />";
            messageBody = messageBody + "TransDate: " + obj.TransDate.ToString(Utils._DateFormat) + "<br />";
            if (obj.ValueDate.HasValue) messageBody = messageBody + "ValueDate: " + obj.ValueDate.Value.ToString(Utils._DateFormat) + "<br />";
            messageBody = messageBody + "DebitBankAccountFK: " + obj.DebitBankAccountFK.ToString() + "<br />";
            messageBody = messageBody + "CreditBankAccountFK: " + obj.CreditBankAccountFK.ToString() + "<br />";
            // Free text is HTML-encoded because the body is built with <br /> markup, so a value
            // holding < or & cannot change the message layout.
            messageBody = messageBody + "PaymentRef: " + HttpUtility.HtmlEncode(obj.PaymentRef) + "<br />";
            if (obj.ReceiptRef != null) messageBody = messageBody + "ReceiptRef            : " + HttpUtility.HtmlEncode(obj.ReceiptRef) + "<br />";
            if (obj.PaidBy.HasValue) messageBody = messageBody + "PaidBy: " + obj.PaidBy.ToString() + "<br />";
            if (obj.SysRef != null) messageBody = messageBody + "SysRef            : " + HttpUtility.HtmlEncode(obj.SysRef) + "<br />";

            var clientName = Utils.GetClientName();

            var fromMail = await CommonBusinessLogic.GetUserEmail();

            // The subject carries the client name in upper case, so every client's notifications
            // can be told apart in one mailbox.
            await Utils.SendMail("notifications@mail.example", fromMail, "", "", messageBody, "Notification - " + clientName.ToUpper() + " - Shipment Charges Payment", true, "", new string[] {  });
        }


        /// <summary>
        /// Add the below lines in the event handler of your Master Table in the event : Post-Handler/Validated
        /// </summary>
        /// <param name="obj">ShipmentItems</param>
        /// <param name="action">CrudAction action: Create or Edit or Delete</param>
        /// <returns></returns>
        /// <remarks>
        /// await BusinessLogic.NotifyAfterPost(item, action, emailAddress, notify);
        /// </remarks>
        public async static Task NotifyAfterPost(ShipmentItems obj, Utils.CrudAction action, string emailAddress, bool notify)
        {
            var clientName = Utils.GetClientName();

            string emailAddresss = ""; // email address to notify
            string sms = ""; // send sms also
            // The lookup is keyed on the table name and EntryID, so each table can have its own
            // recipients.
            (emailAddresss, sms) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailAddresss, sms);

            // The e-mail and the SMS are independent; either, both or neither may be sent.
            if (emailAddresss != "")
            {
                // Change message Body
                string messageBody = "New Item data was created. <br />";
                messageBody = messageBody + "EntryID : " + obj.EntryID.ToString() + "<br />";
                if (action == Utils.CrudAction.Create) messageBody = messageBody + "CreatedBy  : " + obj.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit) messageBody = messageBody + "UpdatedBy  : " + obj.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete) messageBody = messageBody + "UpdatedBy  : " + obj.UpdatedBy.ToString() + "<br />";
                messageBody = messageBody + "ItemDescription            : " + HttpUtility.HtmlEncode(obj.ItemDescription) + "<br />";
                messageBody = messageBody + "GoodsClassificationFK            : " + obj.GoodsClassificationFK + "<br />";
                if (obj.DateManufactured.HasValue) { messageBody = messageBody + "DateManufactured: " + obj.DateManufactured.Value.ToString(Utils._DateFormat) + "<br />"; }
                if (obj.DatePurchased.HasValue) { messageBody = messageBody + "DatePurchased: " + obj.DatePurchased.Value.ToString(Utils._DateFormat) + "<br />"; }
                if (obj.ManufacturingCode != null) messageBody = messageBody + "ManufacturingCode            : " + HttpUtility.HtmlEncode(obj.ManufacturingCode) + "<br />";
                if (obj.SourceCountry.HasValue) messageBody = messageBody + "SourceCountry: " + obj.SourceCountry.Value.ToString("0,0.00") + "<br />";
                if (obj.Seller.HasValue) messageBody = messageBody + "Seller: " + obj.Seller.Value.ToString("0,0.00") + "<br />";
                if (obj.InitialCost.HasValue) messageBody = messageBody + "InitialCost   : " + obj.InitialCost.Value.ToString("0,0.00") + "<br />";
                if (obj.InitialCurrencyFK.HasValue) messageBody = messageBody + "InitialCurrencyFK: " + obj.InitialCurrencyFK.Value.ToString("0,0.00") + "<br />";
                if (obj.PurchaseCost.HasValue) messageBody = messageBody + "PurchaseCost   : " + obj.PurchaseCost.Value.ToString("0,0.00") + "<br />";
                if (obj.PurchaseCurrencyFK.HasValue) messageBody = messageBody + "PurchaseCurrencyFK: " + obj.PurchaseCurrencyFK.Value.ToString("0,0.00") + "<br />";
                if (obj.SysRef != null) messageBody = messageBody + "SysRef            : " + HttpUtility.HtmlEncode(obj.SysRef) + "<br />";
                // Links are only added when the item has attachment records and its upload folder
                // also exists on disk.
                var fileItemAttachment = await obj.ShipmentItemsAttachmentShipmentItemsFKs(SecurityModel.UserDomain);
                // Hyperlink for upload sample file 1 download
                if (fileItemAttachment.Any()) {
                    fileItemAttachment = null;
                    // Uploads sit under one folder per client and item EntryID, so this path must
                    // match where the files were saved.
                    var fileLocationItem = HttpContext.Current.Server.MapPath("~/uploads/" + clientName + "/" + obj.EntryID.ToString());
                    if (Directory.Exists(fileLocationItem))
                        {
                        messageBody += "<b>Attachments: </b><br />";
                        string virtualPath = HttpContext.Current.Server.MapPath("~");
                        string UrlPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string ItemPath = fileLocationItem.Replace(virtualPath, UrlPath).Replace(@"\", "/");

                        // Download Attachment 
                        var attListItem = await obj.ShipmentItemsAttachmentShipmentItemsFKs(SecurityModel.UserDomain);
                        // Null entries are skipped.
                        foreach (var item in attListItem)
                        {
                            if (item != null)
                            {
                                // A record whose file is missing from the folder gets no link, so
                                // the message never points to a file that does not exist.
                                if (File.Exists(Path.Combine(fileLocationItem, item.Filename))) {
                                    // UrlEncode writes spaces as '+', which a path does not read
                                    // as a space, so they are changed to %20, e.g. "bill of
                                    // lading.pdf" becomes "bill%20of%20lading.pdf".
                                    var filenamepath = ItemPath + "/" + HttpUtility.UrlEncode(item.Filename).Replace(@"+", "%20");
                                    messageBody += "<a href='" + filenamepath + "'>" + filenamepath + "</a><br />";
                                }
                            }
                        }
                        virtualPath = null;
                        UrlPath = null;
                        ItemPath = null;
                    }
                    fileLocationItem = null;
                }

                // The looked-up notification address is passed as the first SendMail argument, and
                // the current user's address as the second.
                string FromEmail = emailAddresss;
                var fromMail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(FromEmail, fromMail, "", "", messageBody, "Notification - " + clientName.ToUpper() + " - Item", true, "", new string[] {  });
            }

            // The SMS text is short and fixed, with no item details.
            if (sms != "")
            {
                await Utils.SendSMS(sms, "New Item was created at " + clientName + ".", "", "Outsourced Procurement", "", "");
            }
        }


        /// <summary>
        /// Add the below lines in the event handler of your Master Table in the event : Pre-Handler/Validating
        /// </summary>
        /// <param name="obj">ShipmentItems</param>
        /// <param name="action">CrudAction action: Create or Edit or Delete</param>
        /// <returns></returns>
        /// <remarks>
        /// await BusinessLogic.ValidateShipmentItems(item, action);
        /// </remarks>
        public async static Task ValidateShipmentItems(ShipmentItems obj, Utils.CrudAction action)
        {
            // The seller is validated only when one is set, and the check runs on the related
            // CustomerSeller record rather than on the Seller key.
            if (obj.Seller.HasValue) {
                await CommonBusinessLogic.ValidateCustomer(obj.CustomerSeller);
            }
        }


        /// <summary>
        /// Add the below lines in the event handler of your Master Table in the event : Post-Handler/Validated
        /// </summary>
        /// <param name="obj">ShipmentItemsAttachment</param>
        /// <param name="action">CrudAction action: Create or Edit or Delete</param>
        /// <returns></returns>
        /// <remarks>
        /// await BusinessLogic.NotifyAfterPost(item, action, emailAddress, notify);
        /// </remarks>
        public async static Task NotifyAfterPost(ShipmentItemsAttachment obj, Utils.CrudAction action, string emailAddress, bool notify)
        {
            var clientName = Utils.GetClientName();

            string emailAddresss = ""; // email address to notify
            string sms = ""; // send sms also
            (emailAddresss, sms) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailAddresss, sms);

            if (emailAddresss != "")
            {
                // An attachment has no message of its own; when it is linked to an item, the
                // item's notification is sent, and it lists all of that item's attachments.
                if (obj.ShipmentItemsFK > 0)
                {
                    // emailAddress and notify are passed through unchanged to the item hook.
                    await BusinessLogic.NotifyAfterPost(obj.ShipmentItemsShipmentItemsFK, action, emailAddress, notify);
                }
            }

            if (sms != "")
            {
                await Utils.SendSMS(sms, "New Item Attachment was created at " + clientName + ".", "", "Outsourced Procurement", "", "");
            }
        }


        /// <summary>
        /// Add the below lines in the event handler of your Master Table in the event : Pre-Handler/Validating
        /// </summary>
        /// <param name="obj">ShipmentItemsAttachment</param>
        /// <param name="action">CrudAction action: Create or Edit or Delete</param>
        /// <returns></returns>
        /// <remarks>
        /// await BusinessLogic.ValidateShipmentItemsAttachment(item, action);
        /// </remarks>
        public async static Task ValidateShipmentItemsAttachment(ShipmentItemsAttachment obj, Utils.CrudAction action)
        {
        }


        /// <summary>
        /// Add the below lines in the event handler of your Master Table in the event : Pre-Handler/Validating
        /// </summary>
        /// <param name="obj">ShipmentItemsAttachmentType</param>
        /// <param name="action">CrudAction action: Create or Edit or Delete</param>
        /// <returns></returns>
        /// <remarks>
        /// await BusinessLogic.ValidateShipmentItemsAttachmentType(item, action);
        /// </remarks>
        public async static Task ValidateShipmentItemsAttachmentType(ShipmentItemsAttachmentType obj, Utils.CrudAction action)
        {
        }


        /// <summary>
        /// Add the below lines in the event handler of your Master Table in the event : Post-Handler/Validated
        /// </summary>
        /// <param name="obj">ShipmentItemsAttachmentType</param>
        /// <param name="action">CrudAction action: Create or Edit or Delete</param>
        /// <returns></returns>
        /// <remarks>
        /// await BusinessLogic.NotifyAfterPost(item, action, emailAddress, notify);
        /// </remarks>
        public async static Task NotifyAfterPost(ShipmentItemsAttachmentType obj, Utils.CrudAction action, string emailAddress, bool notify)
        {
            var clientName = Utils.GetClientName();

            string emailAddresss = ""; // email address to notify
            string sms = ""; // send sms also
            (emailAddresss, sms) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailAddresss, sms);

            if (emailAddresss != "")
            {
                // Change message Body
                string messageBody = "New ShipmentItemsAttachmentType data was created at " + clientName + ". <br />";

                // Here the first SendMail argument is the record's CreatedBy value, not a
                // looked-up address.
                string FromEmail = obj.CreatedBy;
                var fromMail = await CommonBusinessLogic.GetUserEmail();

                // The subject ends with the EntryID in brackets, so each notification names the
                // record it is about.
                await Utils.SendMail(FromEmail, fromMail, "", "", messageBody, "ShipmentItemsAttachmentType - " + clientName.ToUpper() + " (" + obj.EntryID.ToString() + ")", true, "", new string[] {  });
            }

            if (sms != "")
            {
                // This SMS uses a different sender label from the item and attachment hooks.
                await Utils.SendSMS(sms, "New ShipmentItemsAttachmentType was created at " + clientName, "", "RENBEVIA", "", "");
            }
        }
    }
}
