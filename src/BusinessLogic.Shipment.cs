/*
 * Builds and sends change notifications for shipment records and shipment item records. Each
 * method first asks Utils.GetEmailSmsAddress for the record's email and mobile addresses, then
 * works on each channel separately. If an email address comes back, it builds an HTML body from
 * the record's fields and adds links to attachment files found on disk under the client's
 * attachment folder. It then mails that body, passing the current user's email as the second
 * argument to Utils.SendMail. If a mobile number comes back, it sends a short SMS naming the
 * client; when attachment rows exist, both methods read HttpContext.Current and need a live
 * request.
 */
using System;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    /// <summary>Summary description for BusinessLogic</summary>
    public partial class BusinessLogic
    {

        /// <summary>
        /// Notifies about a create, edit or delete of a shipment. The action picks the audit line:
        /// Create prints CreatedBy, while Edit and Delete both print UpdatedBy under different
        /// labels. Email and SMS are decided separately, so either, both or neither may be sent.
        /// </summary>
        public static async Task SendShipmentEmail(Shipment original, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            // Empty strings stand for "no address"; the checks further down compare against "" to
            // decide whether each channel is used.
            string email = "";
            string mobile = "";

            // Load addresses of the record
            (email, mobile) = await Utils.GetEmailSmsAddress(original._TableName, original.EntryID, email, mobile);

            // Without an email address the whole body is skipped, but the SMS step below still
            // runs if a mobile number was found.
            if (email != "")
            {
                string htmlBody = @"A shipment has been changed on TORTEBEX ERP. Details are:<br/><br/>";
                htmlBody += @"Entry ID: " + original.EntryID + @"<br/>";

                // At most one of these three lines matches; any other action value adds no audit
                // line.
                if (action == Utils.CrudAction.Create) htmlBody += @"Created By: " + original.CreatedBy.ToString() + @"<br/>";
                if (action == Utils.CrudAction.Edit) htmlBody += @"Updated By: " + original.UpdatedBy.ToString() + @"<br/>";
                if (action == Utils.CrudAction.Delete) htmlBody += @"Deleted By: " + original.UpdatedBy.ToString() + @"<br/>";

                // HtmlEncode keeps characters such as < or & in field values from being read as
                // markup in the HTML mail.
                htmlBody += @"ContainerTypeFK: " + HttpUtility.HtmlEncode(original.ContainerTypeFK.ToString()) + @"<br/>";
                htmlBody += @"OriginPort: " + HttpUtility.HtmlEncode(original.OriginPort.ToString()) + @"<br/>";
                htmlBody += @"DestinationPort: " + HttpUtility.HtmlEncode(original.DestinationPort.ToString()) + @"<br/>";

                // Dates are written as two-digit day, two-digit month and four-digit year,
                // separated by hyphens.
                htmlBody += @"Shipment Date: " + original.ShipmentDate.ToString(@"dd-MM-yyyy") + @"<br/>";
                if (original.ArrivalDate.HasValue) htmlBody += @"Arrival Date: " + original.ArrivalDate.Value.ToString(@"dd-MM-yyyy") + @"<br/>";
                if (original.ClearanceDate.HasValue) htmlBody += @"Clearance Date: " + original.ClearanceDate.Value.ToString(@"dd-MM-yyyy") + @"<br/>";

                // Optional references are left out when null instead of being printed as empty
                // labels.
                if (original.Carrier != null) htmlBody += @"Carrier: " + HttpUtility.HtmlEncode(original.Carrier.ToString()) + @"<br/>";
                if (original.CarriageModeFK != null) htmlBody += @"CarriageModeFK: " + HttpUtility.HtmlEncode(original.CarriageModeFK.ToString()) + @"<br/>";

                htmlBody += @"Shipper: " + HttpUtility.HtmlEncode(original.Shipper.ToString()) + @"<br/>";
                htmlBody += @"Assignee: " + HttpUtility.HtmlEncode(original.Assignee.ToString()) + @"<br/>";
                if (original.Owner != null) htmlBody += @"Owner: " + HttpUtility.HtmlEncode(original.Owner.ToString()) + @"<br/>";
                if (original.ClearingAgent != null) htmlBody += @"ClearingAgent: " + HttpUtility.HtmlEncode(original.ClearingAgent.ToString()) + @"<br/>";
                if (original.NotifyParty != null) htmlBody += @"NotifyParty: " + HttpUtility.HtmlEncode(original.NotifyParty.ToString()) + @"<br/>";
                if (original.FormM != null) htmlBody += @"Form M: " + HttpUtility.HtmlEncode(original.FormM) + @"<br/>";
                if (original.ShipmentValue != null) htmlBody += @"ShipmentValue: " + HttpUtility.HtmlEncode(original.ShipmentValue) + @"<br/>";
                // Joins the currency key with the name read from the related CurrencyCurrencyFK
                // record, so that related object is read whenever CurrencyFK is set.
                if (original.CurrencyFK != null) htmlBody += @"Currency: " + HttpUtility.HtmlEncode(original.CurrencyFK.ToString()) + @"/" + HttpUtility.HtmlEncode(original.CurrencyCurrencyFK.CurrencyName) + @"<br/>";
                if (original.SysRef != null) htmlBody += @"System Reference: " + HttpUtility.HtmlEncode(original.SysRef) + @"<br/>";

                // Query attachments and, if present, list links pointing to uploaded files
                var attachmentsList = await original.ShipmentAttachmentShipmentFKs(string.Empty);
                // This first query only tests whether any attachment rows exist; the list is
                // dropped and queried again for the loop.
                if (attachmentsList.Any())
                {
                    attachmentsList = null;
                    // Attachments live in one folder per client and entry ID; MapPath turns that
                    // virtual path into a physical one.
                    string serverAttachmentPath = HttpContext.Current.Server.MapPath(
                        "/Images/Attachments/" + clientName + "/" + original.EntryID);

                    // If the folder is missing, neither the Attachments heading nor any link is
                    // added, even when rows exist.
                    if (Directory.Exists(serverAttachmentPath))
                    {
                        htmlBody += "Attachments: <br/>";
                        string publicServerAttFilesPath = HttpContext.Current.Server.MapPath("/");
                        string protocolWithDomain = HttpContext.Current.Request.Url.Scheme + "://"
                            + HttpContext.Current.Request.Url.Authority + "/";
                        string publicAttFileUrl = serverAttachmentPath.Replace(publicServerAttFilesPath, protocolWithDomain).Replace(@"\", "/");
                        foreach (var att in await original.ShipmentAttachmentShipmentFKs(string.Empty))
                        {
                            if (att == null) continue;
                            // Rows whose file is not on disk are skipped, so links are only
                            // written for files that exist.
                            if (!File.Exists(Path.Combine(serverAttachmentPath, att.Filename))) continue;
                            // UrlEncode turns spaces into +, which is replaced with %20 so the
                            // name works as a path segment, e.g. "my file.pdf" becomes
                            // "my%20file.pdf".
                            var attachmentfilePath = publicAttFileUrl + "/" + HttpUtility.UrlEncode(att.Filename).Replace("%2f", "//").Replace("+", "%20");
                            // Each link opens in a new tab; noopener noreferrer keeps the opened
                            // page from reaching the mail's window or seeing a referrer.
                            htmlBody += "<a href=\"" + attachmentfilePath + "\" target=\"_blank\" rel=\"noopener noreferrer\">" + attachmentfilePath + "</a>";
                            attachmentfilePath = null;
                        }

                        publicServerAttFilesPath = null;
                        protocolWithDomain = null;
                        publicAttFileUrl = null;
                    }

                    serverAttachmentPath = null;
                }

                string recipients = email;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject carries the client name in upper case and the record type in
                // brackets; the empty strings and empty array fill the remaining arguments.
                await Utils.SendMail(recipients, userEmail, "", "",
                    htmlBody, "TORTEBEX ERP Notification - " + clientName.ToUpper() + " [Shipment]", true, "", Array.Empty<string>());
                recipients = null;
                userEmail = null;
                htmlBody = null;
            }

            // The SMS text only names the client; no record details go out by SMS.
            if (mobile != "")
            {
                await Utils.SendSMS(mobile, "Notification from - " + clientName + "", "", "55500000", "", "");
            }
        }

        /// <summary>
        /// Follows the same flow as SendShipmentEmail for one shipment item, using the item's own
        /// fields, its own attachment relation and the subject tag [Shipment Items].
        /// </summary>
        public static async Task SendShipmentItemsEmail(ShipmentItems original, Utils.CrudAction action, string shipmentID, bool isCopyShipment)
        {
            string clientName = Utils.GetClientName();
            string email = "";
            string mobile = "";

            // Load addresses of the record
            (email, mobile) = await Utils.GetEmailSmsAddress(original._TableName, original.EntryID, email, mobile);

            if (email != "")
            {
                string htmlBody = @"A shipment item has been changed on TORTEBEX ERP. Details are:<br/><br/>";
                htmlBody += @"Entry ID: " + original.EntryID + @"<br/>";

                // As for shipments, Edit and Delete both read UpdatedBy and differ only in the
                // label.
                if (action == Utils.CrudAction.Create) htmlBody += @"Created By: " + original.CreatedBy.ToString() + @"<br/>";
                if (action == Utils.CrudAction.Edit) htmlBody += @"Updated By: " + original.UpdatedBy.ToString() + @"<br/>";
                if (action == Utils.CrudAction.Delete) htmlBody += @"Deleted By: " + original.UpdatedBy.ToString() + @"<br/>";

                htmlBody += @"ItemDescription: " + HttpUtility.HtmlEncode(original.ItemDescription) + @"<br/>";
                // These two fields are always printed; every field below appears only when it has
                // a value.
                htmlBody += @"GoodsClassificationFK: " + HttpUtility.HtmlEncode(original.GoodsClassificationFK) + @"<br/>";

                if (original.DateManufactured.HasValue) htmlBody += @"DateManufactured: " + original.DateManufactured.Value.ToString(@"dd-MM-yyyy") + @"<br/>";
                if (original.DatePurchased.HasValue) htmlBody += @"DatePurchased: " + original.DatePurchased.Value.ToString(@"dd-MM-yyyy") + @"<br/>";
                if (original.ManufacturingCode != null) htmlBody += @"ManufacturingCode: " + HttpUtility.HtmlEncode(original.ManufacturingCode) + @"<br/>";
                if (original.SourceCountry != null) htmlBody += @"SourceCountry: " + HttpUtility.HtmlEncode(original.SourceCountry.ToString()) + @"<br/>";
                if (original.Seller != null) htmlBody += @"Seller: " + HttpUtility.HtmlEncode(original.Seller.ToString()) + @"<br/>";
                // Costs and currency keys are turned into text with ToString and encoded before
                // being added.
                if (original.InitialCost != null) htmlBody += @"InitialCost: " + HttpUtility.HtmlEncode(original.InitialCost.ToString()) + @"<br/>";
                if (original.InitialCurrencyFK != null) htmlBody += @"InitialCurrencyFK: " + HttpUtility.HtmlEncode(original.InitialCurrencyFK.ToString()) + @"<br/>";
                if (original.PurchaseCost != null) htmlBody += @"PurchaseCost: " + HttpUtility.HtmlEncode(original.PurchaseCost.ToString()) + @"<br/>";
                if (original.PurchaseCurrencyFK != null) htmlBody += @"PurchaseCurrencyFK: " + HttpUtility.HtmlEncode(original.PurchaseCurrencyFK.ToString()) + @"<br/>";
                if (original.SysRef != null) htmlBody += @"System Reference: " + HttpUtility.HtmlEncode(original.SysRef) + @"<br/>";

                // Query attachments and, if present, list links pointing to uploaded files
                var attachmentsList = await original.ShipmentItemsAttachmentShipmentItemsFKs(string.Empty);
                if (attachmentsList.Any())
                {
                    attachmentsList = null;
                    // The folder is keyed by the item's own EntryID inside the same per-client
                    // attachment tree that shipments use.
                    string serverAttachmentPath = HttpContext.Current.Server.MapPath(
                        "/Images/Attachments/" + clientName + "/" + original.EntryID);

                    if (Directory.Exists(serverAttachmentPath))
                    {
                        htmlBody += "Attachments: <br/>";
                        string publicServerAttFilesPath = HttpContext.Current.Server.MapPath("/");
                        string protocolWithDomain = HttpContext.Current.Request.Url.Scheme + "://"
                            + HttpContext.Current.Request.Url.Authority + "/";
                        string publicAttFileUrl = serverAttachmentPath.Replace(publicServerAttFilesPath, protocolWithDomain).Replace(@"\", "/");
                        // The attachment rows are queried again here; the earlier result only
                        // served the emptiness test.
                        foreach (var att in await original.ShipmentItemsAttachmentShipmentItemsFKs(string.Empty))
                        {
                            if (att == null) continue;
                            if (!File.Exists(Path.Combine(serverAttachmentPath, att.Filename))) continue;
                            // Uses the same name encoding as shipment links, so spaces become %20
                            // rather than +.
                            var attachmentfilePath = publicAttFileUrl + "/" + HttpUtility.UrlEncode(att.Filename).Replace("%2f", "//").Replace("+", "%20");
                            htmlBody += "<a href=\"" + attachmentfilePath + "\" target=\"_blank\" rel=\"noopener noreferrer\">" + attachmentfilePath + "</a>";
                            attachmentfilePath = null;
                        }

                        publicServerAttFilesPath = null;
                        protocolWithDomain = null;
                        publicAttFileUrl = null;
                    }

                    serverAttachmentPath = null;
                }

                string recipients = email;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The current user's email is passed in the same position as for shipment mails.
                await Utils.SendMail(recipients, userEmail, "", "",
                    htmlBody, "TORTEBEX ERP Notification - " + clientName.ToUpper() + " [Shipment Items]", true, "", Array.Empty<string>());
                recipients = null;
                userEmail = null;
                htmlBody = null;
            }

            // Sent whenever a mobile number was found, whether or not an email went out.
            if (mobile != "")
            {
                await Utils.SendSMS(mobile, "Notification from - " + clientName + "", "", "55500000", "", "");
            }
        }
    }
}
