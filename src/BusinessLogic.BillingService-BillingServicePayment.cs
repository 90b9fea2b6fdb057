/*
 * Builds notification messages for billing records (a billing service and its discounts, items and
 * payments) and sends them by email, SMS, or both. Each Send method first gets the destinations
 * from Utils.GetEmailSmsAddress, using the record's table name and entry ID. If an email address
 * comes back, it concatenates a field summary, adds an actor line chosen by the CRUD action, and
 * passes the result to Utils.SendMail with the current user's email as sender. Separately, if an
 * SMS number comes back, it sends a short text naming the client through Utils.SendSMS. Only the
 * billing-service message also links attachment files found on disk in a per-client, per-entry
 * folder.
 */
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region "BillingService" Business Logic


        /// <summary>        /// Sends BillingService data as Email Message and/or SMS to the related Agent Email/Cellnumber        /// </summary>        
        public static async Task SendBillingServiceMessage(BillingService billingService, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            // clientName is used three ways: in the attachment folder path, upper-cased in the
            // email subject, and as-is in the SMS text.
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(billingService._TableName, billingService.EntryID, emailAddress, smsNumber);
            // Email and SMS are decided independently, so a record can get both, one, or neither.
            if (emailAddress != "")
            {
                // The body is plain concatenation: for each field a label piece, the value, and
                // the same closing piece after every field.
                var message = global::A.OTWB.B(3207369);
                message += global::A.OTWB.B(2951020) + billingService.EntryID.ToString() + global::A.OTWB.B(1490130);
                // Only Create, Edit and Delete add an actor line. Create reports CreatedBy, Edit
                // and Delete both report UpdatedBy, and any other action value adds none.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) message += global::A.OTWB.B(2951041) + billingService.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) message += global::A.OTWB.B(2951066) + billingService.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) message += global::A.OTWB.B(2951089) + billingService.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3207513) + billingService.BillerFK.ToString() + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3081300) + billingService.BilledCustomerFK.ToString() + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3207530) + billingService.BillDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // Nullable fields are appended only when they hold a value, so the cast after the
                // check cannot throw. A bill with no TotalAmount yields a message without that
                // line.
                if (billingService.TotalAmount != null) message += global::A.OTWB.B(3207553) + ((decimal)billingService.TotalAmount).ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                // Free-text fields go through HtmlEncode, so characters such as < and & become
                // entities; a BillRef of "A&B" is written as "A&amp;B". Keys, dates and amounts
                // are appended without encoding.
                if (billingService.BillRef != null) message += global::A.OTWB.B(3049598) + HttpUtility.HtmlEncode(billingService.BillRef) + global::A.OTWB.B(1490130);
                if (billingService.BillNotes != null) message += global::A.OTWB.B(3207582) + HttpUtility.HtmlEncode(billingService.BillNotes) + global::A.OTWB.B(1490130);
                if (billingService.SysRef != null) message += global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(billingService.SysRef) + global::A.OTWB.B(1490130);
                if (billingService.BillDueDate != null) message += global::A.OTWB.B(3207607) + ((DateTime)billingService.BillDueDate).ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // The attachment records of this billing service decide whether the link section
                // is attempted at all.
                var attachments = await billingService.BillingServiceAttachmentBillingServiceFKs(global::A.OTWB.B(2954852));
                if (attachments.Any())
                {
                    // The folder is MapPath of a fixed prefix, the client name and the entry ID,
                    // so each client and billing entry has its own folder. HttpContext.Current
                    // must be set, so this needs a request context; without one this line throws
                    // NullReferenceException.
                    var attachmentFolder = HttpContext.Current.Server.MapPath(global::A.OTWB.B(3207638) + clientName + global::A.OTWB.B(9524) + billingService.EntryID.ToString());
                    // Links are added only when attachment records exist and this folder is on
                    // disk; if the folder is missing, the email still goes out without any links.
                    if (Directory.Exists(attachmentFolder))
                    {
                        message += global::A.OTWB.B(2954964);
                        var appRoot = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        // siteUrl is the current request's scheme and authority (host plus any
                        // non-default port), so links point at the host that served this request.
                        var siteUrl = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);
                        // Replacing the physical application root inside the folder path with
                        // siteUrl turns the disk path into a web address, and one more
                        // substitution is then applied to the whole result. If appRoot does not
                        // occur in the path, the first Replace leaves it unchanged.
                        var folderUrl = attachmentFolder.Replace(appRoot, siteUrl).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));
                        // The attachment list is fetched again with the same argument, and this
                        // second result is the one iterated.
                        var attachmentList = await billingService.BillingServiceAttachmentBillingServiceFKs(global::A.OTWB.B(2954852));
                        foreach (var attachment in attachmentList)
                        {
                            // Null entries and files not present in the folder are skipped, so a
                            // link is written only for files that exist when the message is built.
                            if (attachment == null || !File.Exists(Path.Combine(attachmentFolder, attachment.Filename)))
                            {
                                continue;
                            }
                            // UrlEncode escapes the filename for use in the link, and its result
                            // gets one more substitution. The same fileUrl is then written twice
                            // into the appended piece.
                            var fileUrl = folderUrl + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(attachment.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
                            message += global::A.OTWB.B(2955077) + fileUrl + global::A.OTWB.B(2955096) + fileUrl + global::A.OTWB.B(2955101);
                        }
                    }
                }
                var recipient = emailAddress;
                // The sender is whatever CommonBusinessLogic.GetUserEmail returns for the current
                // user.
                var sender = await CommonBusinessLogic.GetUserEmail();
                // The subject puts the upper-cased client name between two fixed pieces; the other
                // string arguments are empty.
                await ErpWeb.Services.MyCode.Utils.SendMail(recipient, sender, "", "", message, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3207735), true, "");
            }
            if (smsNumber != "")
            {
                // The SMS carries only the client name between fixed pieces, with no record
                // fields, and it does not depend on the email branch.
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, global::A.OTWB.B(3207766) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        public static async Task BillingServiceDiscountChanged(BillingServiceDiscount discount, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>        /// Sends BillingServiceDiscount data as Email Message and/or SMS to the related Agent Email/Cellnumber        /// </summary>        
        public static async Task SendBillingServiceDiscountMessage(BillingServiceDiscount discount, ErpWeb.Services.MyCode.Utils.CrudAction action, string note = default(string), bool silent = default(bool))
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(discount._TableName, discount.EntryID, emailAddress, smsNumber);
            // The discount message follows the same steps as SendBillingServiceMessage, with no
            // attachment section.
            if (emailAddress != "")
            {
                var message = global::A.OTWB.B(3207849);
                message += global::A.OTWB.B(2951020) + discount.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) message += global::A.OTWB.B(2951041) + discount.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) message += global::A.OTWB.B(2951066) + discount.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) message += global::A.OTWB.B(2951089) + discount.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // BillingServiceFK and DiscountTypeFK are written as raw key values, not looked-up
                // names.
                message += global::A.OTWB.B(3049650) + discount.BillingServiceFK.ToString() + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3208011) + discount.DiscountTypeFK.ToString() + global::A.OTWB.B(1490130);
                // DiscountAmount is not checked for null and is always appended, formatted with
                // the same format piece used for the bill total.
                message += global::A.OTWB.B(3208042) + discount.DiscountAmount.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (discount.SysRef != null) message += global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(discount.SysRef) + global::A.OTWB.B(1490130);
                var recipient = emailAddress;
                var sender = await CommonBusinessLogic.GetUserEmail();
                // Only the closing piece of the subject differs from the other Send methods.
                await ErpWeb.Services.MyCode.Utils.SendMail(recipient, sender, "", "", message, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3208077), true, "");
            }
            if (smsNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, global::A.OTWB.B(3208124) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        public static async Task BillingServiceItemChanged(BillingServiceItem item, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>        /// Sends BillingServiceItem data as Email Message and/or SMS to the related Agent Email/Cellnumber        /// </summary>        
        public static async Task SendBillingServiceItemMessage(BillingServiceItem item, ErpWeb.Services.MyCode.Utils.CrudAction action, string note = default(string), bool silent = default(bool))
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                var message = global::A.OTWB.B(3208225);
                message += global::A.OTWB.B(2951020) + item.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) message += global::A.OTWB.B(2951041) + item.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) message += global::A.OTWB.B(2951066) + item.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) message += global::A.OTWB.B(2951089) + item.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // The parent billing service and the bill item are identified by their raw key
                // values.
                message += global::A.OTWB.B(3049650) + item.BillingServiceFK.ToString() + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(2964217) + item.BillItemFK.ToString() + global::A.OTWB.B(1490130);
                // UnitPrice and Quantity use plain ToString(), without the format piece that the
                // amounts elsewhere use.
                message += global::A.OTWB.B(3208379) + item.UnitPrice.ToString() + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3003388) + item.Quantity.ToString() + global::A.OTWB.B(1490130);
                if (item.SysRef != null) message += global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(item.SysRef) + global::A.OTWB.B(1490130);
                var recipient = emailAddress;
                var sender = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(recipient, sender, "", "", message, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3208404), true, "");
            }
            if (smsNumber != "")
            {
                // As in the other methods, the SMS is sent whenever a number was returned, whether
                // or not an email went out.
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, global::A.OTWB.B(3208443) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        public static async Task BillingServicePaymentChanged(BillingServicePayment payment, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>        /// Sends BillingServicePayment data as Email Message and/or SMS to the related Agent Email/Cellnumber        /// </summary>        
        public static async Task SendBillingServicePaymentMessage(BillingServicePayment payment, ErpWeb.Services.MyCode.Utils.CrudAction action, string note = default(string), bool silent = default(bool))
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(payment._TableName, payment.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                var message = global::A.OTWB.B(3208588);
                message += global::A.OTWB.B(2951020) + payment.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) message += global::A.OTWB.B(2951041) + payment.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) message += global::A.OTWB.B(2951066) + payment.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) message += global::A.OTWB.B(2951089) + payment.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                message += global::A.OTWB.B(3049650) + payment.BillingServiceFK.ToString() + global::A.OTWB.B(1490130);
                // PaymentMethodFK is nullable; its line is added only when it is set, and the cast
                // to int happens after the check.
                if (payment.PaymentMethodFK != null) message += global::A.OTWB.B(3208769) + ((int)payment.PaymentMethodFK).ToString() + global::A.OTWB.B(1490130);
                // TransactionDate is always present and uses the same date format piece as the
                // bill dates.
                message += global::A.OTWB.B(3208786) + payment.TransactionDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // UnallocatedAmount is handled differently from the other nullable fields:
                // GetValueOrDefault writes 0 when it is null, so this line is always present.
                message += global::A.OTWB.B(3208818) + payment.UnallocatedAmount.GetValueOrDefault().ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                // Reference, Notes and SysRef are optional free text, each HTML-encoded and added
                // only when not null.
                if (payment.Reference != null) message += global::A.OTWB.B(3208837) + HttpUtility.HtmlEncode(payment.Reference) + global::A.OTWB.B(1490130);
                if (payment.Notes != null) message += global::A.OTWB.B(2994009) + HttpUtility.HtmlEncode(payment.Notes) + global::A.OTWB.B(1490130);
                if (payment.SysRef != null) message += global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(payment.SysRef) + global::A.OTWB.B(1490130);
                var recipient = emailAddress;
                var sender = await CommonBusinessLogic.GetUserEmail();
                // The subject uses the payment-specific closing piece after the upper-cased client
                // name.
                await ErpWeb.Services.MyCode.Utils.SendMail(recipient, sender, "", "", message, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3208865), true, "");
            }
            if (smsNumber != "")
            {
                // The SMS text names only the client, with the same trailing piece the other SMS
                // messages use.
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, global::A.OTWB.B(3208910) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }


        #endregion


    }
}
