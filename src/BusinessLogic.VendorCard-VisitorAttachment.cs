/*
 * Sends email and SMS alerts after a VendorCard, ViolationType or Visitor record is created,
 * edited or deleted, and holds per-entity rule hooks for ViolationType, Visitor and
 * VisitorAttachment. Each Send…Alert method looks up the recipients for the record's table and
 * EntryID, builds an HTML table of the record's fields, mails it with the current user's email as
 * the second address, and then sends a short SMS. The two channels are independent, so one alert
 * can go out by email only, by SMS only, by both or by neither. The Visitor alert also scans the
 * visitor's asset folder and adds a linked thumbnail for each attachment file found on disk. Every
 * method rethrows any exception to its caller.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Mails a field table for a vendor card to the address that GetEmailSmsAddress returns for
        /// this table and EntryID, then texts the mobile number it returns. The email step runs
        /// first, so if SendMail throws, the SMS is never sent.
        /// </summary>
        public async Task SendVendorCardAlert(VendorCard vendorcard, MyCode.Utils.CrudAction crudaction, string strErrorMess = "", bool blnSendAlert = false)
        {
            string strClient = "";
            string strEmailAddress = "";
            string strMobileNumber = "";
            try
            {
                // The client name goes into both the mail subject, upper-cased, and the SMS text,
                // so it is read before either message is built.
                strClient = MyCode.Utils.GetClientName();
                (strEmailAddress, strMobileNumber) = await MyCode.Utils.GetEmailSmsAddress(vendorcard._TableName, vendorcard.EntryID, strEmailAddress, strMobileNumber);
                // Mail is built only when the lookup gives back something other than the empty
                // string it was seeded with.
                if (strEmailAddress != "")
                {
                    if (crudaction == MyCode.Utils.CrudAction.Create) {} ;
                    if (crudaction == MyCode.Utils.CrudAction.Edit) {} ;
                    if (crudaction == MyCode.Utils.CrudAction.Delete) {} ;

                    // The opening div and the table with inline border styling are shared by every
                    // alert body; each field after this adds one th/td row.
                    string strMailBody = @"<div class=""content"">You can view this</div>" + @"<table class=""report"" style=""border-collapse:collapse;border:1px solid #808080;width:100%;""><tbody>";
                    // Header text comes from nameof, so it always equals the property name, for
                    // example "EntryID", and follows any rename of the property.
                    strMailBody += @"<tr><th>" + nameof(vendorcard.EntryID) + "</th><td>" + vendorcard.EntryID.ToString() + "</td></tr>";
                    // Only one actor row is added: CreatedBy for Create, UpdatedBy for both Edit
                    // and Delete, and none for any other action value.
                    if (crudaction == MyCode.Utils.CrudAction.Create) strMailBody += @"<tr><th>" + nameof(vendorcard.CreatedBy) + "</th><td>" + HttpUtility.HtmlEncode(vendorcard.CreatedBy.ToString()) + "</td></tr>";
                    if (crudaction == MyCode.Utils.CrudAction.Edit) strMailBody += @"<tr><th>" + nameof(vendorcard.UpdatedBy) + "</th><td>" + HttpUtility.HtmlEncode(vendorcard.UpdatedBy.ToString()) + "</td></tr>";
                    if (crudaction == MyCode.Utils.CrudAction.Delete) strMailBody += @"<tr><th>" + nameof(vendorcard.UpdatedBy) + "</th><td>" + HttpUtility.HtmlEncode(vendorcard.UpdatedBy.ToString()) + "</td></tr>";
                    strMailBody += @"<tr><th>" + nameof(vendorcard.NfcCardFK) + "</th><td>" + vendorcard.NfcCardFK.ToString() + "</td></tr>";
                    strMailBody += @"<tr><th>" + nameof(vendorcard.VendorFK) + "</th><td>" + vendorcard.VendorFK.ToString() + "</td></tr>";
                    // Nullable limits add a row only when they hold a value; a null DailyLimitCr,
                    // for example, leaves no DailyLimitCr row rather than an empty one.
                    if (vendorcard.TransactionLimitDr.HasValue) strMailBody += @"<tr><th>" + nameof(vendorcard.TransactionLimitDr) + "</th><td>" + vendorcard.TransactionLimitDr.Value.ToString() + "</td></tr>";
                    if (vendorcard.TransactionLimitCr.HasValue) strMailBody += @"<tr><th>" + nameof(vendorcard.TransactionLimitCr) + "</th><td>" + vendorcard.TransactionLimitCr.Value.ToString() + "</td></tr>";
                    if (vendorcard.DailyLimitDr.HasValue) strMailBody += @"<tr><th>" + nameof(vendorcard.DailyLimitDr) + "</th><td>" + vendorcard.DailyLimitDr.Value.ToString() + "</td></tr>";
                    if (vendorcard.DailyLimitCr.HasValue) strMailBody += @"<tr><th>" + nameof(vendorcard.DailyLimitCr) + "</th><td>" + vendorcard.DailyLimitCr.Value.ToString() + "</td></tr>";
                    // Free-text values are HTML-encoded before insertion, unlike the numeric keys
                    // above; a null SysRef is skipped, but an empty string still gives an empty
                    // row.
                    if (vendorcard.SysRef != null) strMailBody += @"<tr><th>" + nameof(vendorcard.SysRef) + "</th><td>" + HttpUtility.HtmlEncode(vendorcard.SysRef) + "</td></tr>";

                    string recipient = strEmailAddress;
                    string userEmail = await CommonBusinessLogic.GetUserEmail();
                    // The subject is built from the client name, so a client named "demo" gives
                    // "[View This] DEMO - VendorCard".
                    await MyCode.Utils.SendMail(recipient, userEmail, "", "", strMailBody, "[View This] " + strClient.ToUpper() + " - VendorCard", true);
                    recipient = null;
                    userEmail = null;
                    strMailBody = null;
                }
                if (strMobileNumber != "")
                {
                    // Concatenation leaves a space before the period, so client "demo" yields the
                    // text "VendorCard for demo .".
                    await MyCode.Utils.SendSMS(strMobileNumber, "VendorCard" + " for " + strClient + " " + ".");
                }
            }
            catch (Exception ex)
            {
                strClient = null;
                strEmailAddress = null;
                strMobileNumber = null;
                // A bare throw rethrows the original exception with its stack trace unchanged, so
                // callers see the failing lookup or send call itself.
                throw;
            }
        }

        /// <summary>
        /// Tests the CRUD action with the same Create, Edit and Delete checks used by the alert
        /// methods, and rethrows any exception unchanged.
        /// </summary>
        public async Task ApplyViolationTypeRules(ViolationType violationtype, MyCode.Utils.CrudAction crudaction)
        {
            try
            {
                if (crudaction == MyCode.Utils.CrudAction.Create) { };
                if (crudaction == MyCode.Utils.CrudAction.Edit) { };
                if (crudaction == MyCode.Utils.CrudAction.Delete) { };

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Follows the same lookup, mail and SMS order as the vendor card alert, with a body that
        /// carries one data field besides the key and actor.
        /// </summary>
        public async Task SendViolationTypeAlert(ViolationType violationtype, MyCode.Utils.CrudAction crudaction, string strErrorMess = "", bool blnSendAlert = false)
        {
            string strClient = "";
            string strEmailAddress = "";
            string strMobileNumber = "";
            try
            {
                strClient = MyCode.Utils.GetClientName();
                (strEmailAddress, strMobileNumber) = await MyCode.Utils.GetEmailSmsAddress(violationtype._TableName, violationtype.EntryID, strEmailAddress, strMobileNumber);
                if (strEmailAddress != "")
                {
                    if (crudaction == MyCode.Utils.CrudAction.Create) {} ;
                    if (crudaction == MyCode.Utils.CrudAction.Edit) {} ;
                    if (crudaction == MyCode.Utils.CrudAction.Delete) {} ;

                    string strMailBody = @"<div class=""content"">You can view this</div>" + @"<table class=""report"" style=""border-collapse:collapse;border:1px solid #808080;width:100%;""><tbody>";
                    strMailBody += @"<tr><th>" + nameof(violationtype.EntryID) + "</th><td>" + violationtype.EntryID.ToString() + "</td></tr>";
                    if (crudaction == MyCode.Utils.CrudAction.Create) strMailBody += @"<tr><th>" + nameof(violationtype.CreatedBy) + "</th><td>" + HttpUtility.HtmlEncode(violationtype.CreatedBy.ToString()) + "</td></tr>";
                    if (crudaction == MyCode.Utils.CrudAction.Edit) strMailBody += @"<tr><th>" + nameof(violationtype.UpdatedBy) + "</th><td>" + HttpUtility.HtmlEncode(violationtype.UpdatedBy.ToString()) + "</td></tr>";
                    if (crudaction == MyCode.Utils.CrudAction.Delete) strMailBody += @"<tr><th>" + nameof(violationtype.UpdatedBy) + "</th><td>" + HttpUtility.HtmlEncode(violationtype.UpdatedBy.ToString()) + "</td></tr>";
                    // ViolationTypeName has no null guard, so its row is always added, unlike the
                    // guarded optional rows in the other alerts.
                    strMailBody += @"<tr><th>" + nameof(violationtype.ViolationTypeName) + "</th><td>" + HttpUtility.HtmlEncode(violationtype.ViolationTypeName) + "</td></tr>";

                    string recipient = strEmailAddress;
                    string userEmail = await CommonBusinessLogic.GetUserEmail();
                    // Only the entity name in the subject differs from the other alerts, which
                    // lets recipients tell the three kinds apart.
                    await MyCode.Utils.SendMail(recipient, userEmail, "", "", strMailBody, "[View This] " + strClient.ToUpper() + " - ViolationType", true);
                    recipient = null;
                    userEmail = null;
                    strMailBody = null;
                }
                if (strMobileNumber != "")
                {
                    // Same SMS format as the other alerts, with "ViolationType" as the leading
                    // word.
                    await MyCode.Utils.SendSMS(strMobileNumber, "ViolationType" + " for " + strClient + " " + ".");
                }
            }
            catch (Exception ex)
            {
                strClient = null;
                strEmailAddress = null;
                strMobileNumber = null;
                throw;
            }
        }

        /// <summary>
        /// Takes a visitor and a CRUD action and runs the same three action checks; exceptions
        /// reach the caller unchanged.
        /// </summary>
        public async Task ApplyVisitorRules(Visitor visitor, MyCode.Utils.CrudAction crudaction)
        {
            try
            {
                if (crudaction == MyCode.Utils.CrudAction.Create) { };
                if (crudaction == MyCode.Utils.CrudAction.Edit) { };
                if (crudaction == MyCode.Utils.CrudAction.Delete) { };

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the richest body in this class: every visitor field, optional ones only when set,
        /// and then a row of attachment thumbnails that link back to files under the site's assets
        /// folder.
        /// </summary>
        public async Task SendVisitorAlert(Visitor visitor, MyCode.Utils.CrudAction crudaction, string strErrorMess = "", bool blnSendAlert = false)
        {
            string strClient = "";
            string strEmailAddress = "";
            string strMobileNumber = "";
            try
            {
                strClient = MyCode.Utils.GetClientName();
                (strEmailAddress, strMobileNumber) = await MyCode.Utils.GetEmailSmsAddress(visitor._TableName, visitor.EntryID, strEmailAddress, strMobileNumber);
                if (strEmailAddress != "")
                {
                    if (crudaction == MyCode.Utils.CrudAction.Create) { };
                    if (crudaction == MyCode.Utils.CrudAction.Edit) { };
                    if (crudaction == MyCode.Utils.CrudAction.Delete) { };

                    string strMailBody = @"<div class=""content"">You can view this</div>" + @"<table class=""report"" style=""border-collapse:collapse;border:1px solid #808080;width:100%;""><tbody>";
                    strMailBody += @"<tr><th>" + nameof(visitor.EntryID) + "</th><td>" + visitor.EntryID.ToString() + "</td></tr>";
                    if (crudaction == MyCode.Utils.CrudAction.Create) strMailBody += @"<tr><th>" + nameof(visitor.CreatedBy) + "</th><td>" + HttpUtility.HtmlEncode(visitor.CreatedBy.ToString()) + "</td></tr>";
                    if (crudaction == MyCode.Utils.CrudAction.Edit) strMailBody += @"<tr><th>" + nameof(visitor.UpdatedBy) + "</th><td>" + HttpUtility.HtmlEncode(visitor.UpdatedBy.ToString()) + "</td></tr>";
                    if (crudaction == MyCode.Utils.CrudAction.Delete) strMailBody += @"<tr><th>" + nameof(visitor.UpdatedBy) + "</th><td>" + HttpUtility.HtmlEncode(visitor.UpdatedBy.ToString()) + "</td></tr>";
                    // TagId and DeviceID are always added without a null check; everything else
                    // that may be absent is guarded.
                    strMailBody += @"<tr><th>" + nameof(visitor.TagId) + "</th><td>" + HttpUtility.HtmlEncode(visitor.TagId) + "</td></tr>";
                    strMailBody += @"<tr><th>" + nameof(visitor.DeviceID) + "</th><td>" + HttpUtility.HtmlEncode(visitor.DeviceID) + "</td></tr>";
                    // Foreign keys and coordinates are nullable and add a row only when HasValue
                    // is true.
                    if (visitor.NfcCardFK.HasValue) strMailBody += @"<tr><th>" + nameof(visitor.NfcCardFK) + "</th><td>" + visitor.NfcCardFK.Value.ToString() + "</td></tr>";
                    if (visitor.UserDeviceFK.HasValue) strMailBody += @"<tr><th>" + nameof(visitor.UserDeviceFK) + "</th><td>" + visitor.UserDeviceFK.Value.ToString() + "</td></tr>";
                    if (visitor.GoogleStreetName != null) strMailBody += @"<tr><th>" + nameof(visitor.GoogleStreetName) + "</th><td>" + HttpUtility.HtmlEncode(visitor.GoogleStreetName) + "</td></tr>";
                    if (visitor.Lat.HasValue) strMailBody += @"<tr><th>" + nameof(visitor.Lat) + "</th><td>" + visitor.Lat.Value.ToString() + "</td></tr>";
                    if (visitor.Lng.HasValue) strMailBody += @"<tr><th>" + nameof(visitor.Lng) + "</th><td>" + visitor.Lng.Value.ToString() + "</td></tr>";
                    // EntryTime is always present and is rendered with its type's default
                    // ToString, while ExitTime appears only once it has a value.
                    strMailBody += @"<tr><th>" + nameof(visitor.EntryTime) + "</th><td>" + visitor.EntryTime.ToString() + "</td></tr>";
                    if (visitor.ExitTime.HasValue) strMailBody += @"<tr><th>" + nameof(visitor.ExitTime) + "</th><td>" + visitor.ExitTime.Value.ToString() + "</td></tr>";
                    if (visitor.Purpose != null) strMailBody += @"<tr><th>" + nameof(visitor.Purpose) + "</th><td>" + HttpUtility.HtmlEncode(visitor.Purpose) + "</td></tr>";
                    if (visitor.GatePassID != null) strMailBody += @"<tr><th>" + nameof(visitor.GatePassID) + "</th><td>" + HttpUtility.HtmlEncode(visitor.GatePassID) + "</td></tr>";
                    if (visitor.HostMobile != null) strMailBody += @"<tr><th>" + nameof(visitor.HostMobile) + "</th><td>" + HttpUtility.HtmlEncode(visitor.HostMobile) + "</td></tr>";
                    if (visitor.VisitorMobile != null) strMailBody += @"<tr><th>" + nameof(visitor.VisitorMobile) + "</th><td>" + HttpUtility.HtmlEncode(visitor.VisitorMobile) + "</td></tr>";
                    strMailBody += @"<tr><th>" + nameof(visitor.IsApproved) + "</th><td>" + visitor.IsApproved.ToString() + "</td></tr>";
                    if (visitor.SysRef != null) strMailBody += @"<tr><th>" + nameof(visitor.SysRef) + "</th><td>" + HttpUtility.HtmlEncode(visitor.SysRef) + "</td></tr>";

                    // This first fetch of the visitor's attachment records only decides whether to
                    // look for files at all; the loop below fetches the list again.
                    var visitorAttachments = await visitor.VisitorAttachmentVisitorFKs("");
                    if (visitorAttachments.Any())
                    {
                        visitorAttachments = null;

                        // The folder is keyed by client and EntryID, so client "demo" and EntryID
                        // 42 map to ~/assets/visitor/demo/42; MapPath needs HttpContext.Current,
                        // which is only set while a request is being handled.
                        var filePath = HttpContext.Current.Server.MapPath("~/assets/visitor/" + strClient + "/" + visitor.EntryID);

                        // If the folder is missing, no attachment row is added, even when
                        // attachment records exist.
                        if (Directory.Exists(filePath))
                        {
                            strMailBody += @"<tr><th>" + "VisitorAttachment" + @"</th><td>";

                            // The physical assets root and the public assets URL are paired so
                            // that the folder path can be turned into a link.
                            var mappedBasePath = System.Web.HttpContext.Current.Server.MapPath(@"~\assets");
                            var basePathUrl = System.Web.HttpContext.Current.Request.Url.Scheme + @"://" + System.Web.HttpContext.Current.Request.Url.Authority + "/assets";

                            var dynamicPath = filePath.Replace(mappedBasePath, basePathUrl).Replace(@"\", "/");

                            var visitorAttachmentFiles = await visitor.VisitorAttachmentVisitorFKs("");
                            foreach (var visitorAttachmentFile in visitorAttachmentFiles)
                            {
                                // Null entries in the list are skipped rather than dereferenced.
                                if (visitorAttachmentFile == null) continue;

                                // A record whose file is not on disk gets no icon, so the row
                                // shows only files that really exist.
                                if (!File.Exists(Path.Combine(filePath, visitorAttachmentFile.Filename))) continue;

                                // UrlEncode writes spaces as "+", which is then replaced with
                                // "%20" so the path segment decodes correctly; "id card.png"
                                // becomes "id%20card.png".
                                var imageSrc = dynamicPath + @"/" + HttpUtility.UrlEncode(visitorAttachmentFile.Filename).Replace(@"+", "%20");

                                // Each file is shown as a 32 by 32 image that is also a link
                                // opening the same URL in a new tab.
                                strMailBody += @"<span class=""document-popup-wrapper"" style=""margin:0px 12px;""><a href=""" + imageSrc + @""" target=""_blank""><img class=""document-image"" src=""" + imageSrc + @""" width=""32px"" height=""32px"" /></a></span>";

                                imageSrc = null;
                            }
                        }

                        filePath = null;
                    }

                    string recipient = strEmailAddress;
                    string userEmail = await CommonBusinessLogic.GetUserEmail();
                    // Sent whether or not an attachment row was added.
                    await MyCode.Utils.SendMail(recipient, userEmail, "", "", strMailBody, "[View This] " + strClient.ToUpper() + " - Visitor", true);
                    recipient = null;
                    userEmail = null;
                    strMailBody = null;
                }
                if (strMobileNumber != "")
                {
                    // Same SMS format as the other alerts, with "Visitor" as the leading word.
                    await MyCode.Utils.SendSMS(strMobileNumber, "Visitor" + " for " + strClient + " " + ".");
                }
            }
            catch (Exception ex)
            {
                strClient = null;
                strEmailAddress = null;
                strMobileNumber = null;
                throw;
            }
        }

        /// <summary>
        /// Takes an attachment and a CRUD action, runs the same three action checks and rethrows
        /// any exception to its caller.
        /// </summary>
        public async Task ApplyVisitorAttachmentRules(VisitorAttachment visitorattachment, MyCode.Utils.CrudAction crudaction)
        {
            try
            {
                if (crudaction == MyCode.Utils.CrudAction.Create) { };
                if (crudaction == MyCode.Utils.CrudAction.Edit) { };
                if (crudaction == MyCode.Utils.CrudAction.Delete) { };

            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
