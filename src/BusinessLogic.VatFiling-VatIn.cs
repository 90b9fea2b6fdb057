/*
 * Holds the post-save notification and validation hooks for VAT filings, their attachments and
 * attachment types, and VAT-in records, as static members of the partial BusinessLogic class. Each
 * NotifyAfterPost overload first asks Utils.GetEmailSmsAddress for the email and SMS targets
 * registered for the record's table and entry. When there is an email target, it builds an HTML
 * summary and mails it. When there is an SMS target, it texts a fixed confirmation. The attachment
 * overload builds no email of its own and hands off to the filing overload for its parent filing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Web;

using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
        public partial class BusinessLogic
        {
                /// <summary>
                /// Mails an HTML summary of a saved VAT filing, with links to its attachment files,
                /// and sends the SMS confirmation, to whatever targets are registered for this
                /// filing's table and entry.
                /// </summary>
                public static async Task NotifyAfterPost(VatFiling item, Utils.CrudAction action, String notifyEmail = "", bool notifyUser = false)
                {
                        // The client name is used three times: in the attachment folder path, in
                        // the upper-cased email subject and in the SMS text.
                        String clientName = Utils.GetClientName();

                        // Both targets start empty and are replaced by the lookup's result; an
                        // empty string afterwards means no target of that kind, and that channel
                        // is skipped.
                        String emailAddress = "";
                        String smsAddress = "";
                        (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsAddress);

                        if (emailAddress != "")
                        {
                                if (action == Utils.CrudAction.Create) { }
                                if (action == Utils.CrudAction.Create) { }
                                if (action == Utils.CrudAction.Create) { }

                                // The body is one fixed heading followed by one "label: value"
                                // line per field, and each line ends in a break tag.
                                String body = $"<strong>New Record Added!</strong><hr /><br />";
                                body += $"<strong>Entry ID:</strong> " + item.EntryID + "<br />";
                                // The action picks a single audit line: Create shows CreatedBy,
                                // while Edit and Delete both show UpdatedBy.
                                if (action == Utils.CrudAction.Create) body += $"<strong>Created By:</strong> " + item.CreatedBy + "<br />";
                                if (action == Utils.CrudAction.Edit) body += $"<strong>Updated By:</strong> " + item.UpdatedBy + "<br />";
                                if (action == Utils.CrudAction.Delete) body += $"<strong>Updated By:</strong> " + item.UpdatedBy + "<br />";
                                body += $"<strong>Customer Tax Authority:</strong> " + item.CustomerTaxAuthorityFK + "<br />";
                                body += $"<strong>Period Covered Start:</strong> " + item.PeriodCoveredStart.ToString(Constants.DateFormat) + "<br />";
                                body += $"<strong>Period Covered End:</strong> " + item.PeriodCoveredEnd.ToString(Constants.DateFormat) + "<br />";
                                body += $"<strong>Filing Date:</strong> " + item.FilingDate.ToString(Constants.DateFormat) + "<br />";
                                // Optional fields appear only when set. The currency line shows
                                // the key and the name taken from the related CurrencyCurrencyFK
                                // record.
                                if (item.CurrencyFK.HasValue) body += $"<strong>Currency:</strong> " + item.CurrencyFK + "/" + item.CurrencyCurrencyFK.CurrencyName + "<br />";
                                if (item.VatInFromSales.HasValue) body += $"<strong>VAT In from Sales:</strong> " + item.VatInFromSales.Value.ToString(Constants.DecimalFormat) + "<br />";
                                if (item.VatOutFromPurchases.HasValue) body += $"<strong>VAT Out from Purchases:</strong> " + item.VatOutFromPurchases.Value.ToString(Constants.DecimalFormat) + "<br />";
                                if (item.VatBillDetailsFK.HasValue) body += $"<strong>VAT Bill Details:</strong> " + item.VatBillDetailsFK.Value.ToString(Constants.DecimalFormat) + "<br />";
                                if (item.SalesTaxBillDetailsFK.HasValue) body += $"<strong>Sales Tax Bill Details:</strong> " + item.SalesTaxBillDetailsFK.Value.ToString(Constants.DecimalFormat) + "<br />";
                                if (item.SysRef != null) body += $"<strong>System Ref:</strong> " + item.SysRef + "<br />";

                                //  attachments
                                ICollection<VatFilingAttachment> attachments = await item.VatFilingAttachmentVatFilingFKs("");
                                if (attachments.Any())
                                {
                                        attachments = null;
                                        
                                        // Physical folder for this filing's files, built as
                                        // EmailFilesFolderPath plus client name plus entry id; for
                                        // client "acme" and entry 42 it ends in "acme/42".
                                        String attachmentFolder = HttpContext.Current.Server.MapPath(Utils.EmailFilesFolderPath + clientName + "/" + item.EntryID.ToString());

                                        // If the folder is missing on disk, no Attachments heading
                                        // and no links are written, even though attachment rows
                                        // exist.
                                        if (Directory.Exists(attachmentFolder))
                                        {
                                                body += $"<br /><strong>Attachments:</strong><br>";

                                                String baseFolder = HttpContext.Current.Server.MapPath("/");
                                                String baseServer = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                                                String serverFolder = attachmentFolder.Replace(baseFolder, baseServer).Replace(@"\", "/");
                                                attachments = await item.VatFilingAttachmentVatFilingFKs("");
                                                foreach (VatFilingAttachment x in attachments)
                                                {
                                                        // Null entries in the list are skipped.
                                                        if (x == null) continue;

                                                        // A link is written only for rows whose file is
                                                        // actually present in the folder; rows without a
                                                        // file are left out silently.
                                                        if (File.Exists(Path.Combine(attachmentFolder, x.Filename)))
                                                        {
                                                                // UrlEncode writes spaces as "+", which are then
                                                                // swapped for "%20", so "tax return.pdf" becomes
                                                                // "tax%20return.pdf".
                                                                String fileUrl = serverFolder + "/" + HttpUtility.UrlEncode(x.Filename).Replace("+", @"%20");
                                                                // The link text is the same URL as the link target.
                                                                body += $"<a href=" + fileUrl + ">" + fileUrl + "</a><br />";
                                                        }
                                                }

                                        }

                                        attachmentFolder = null;
                                }

                                // The registered address goes in bcc and the signed-in user's
                                // email in cc.
                                String bcc = emailAddress;
                                String cc = await CommonBusinessLogic.GetUserEmail();
                                await Utils.SendMail(bcc, cc, "", "", body, "Record alert from " + clientName.ToUpper() + " by notify.example", true);
                        }

                        // The SMS is sent whether or not an email was sent. Its text names only
                        // the client, with no details of the record.
                        if (smsAddress != "")
                        {
                                await Utils.SendSMS(smsAddress, "Your " + clientName + " data has been saved successfully", "", "2340000000000", "", "");
                        }
                }

                public static async Task ValidateVatFilingAttachmentItem(VatFilingAttachment item, Utils.CrudAction action)
                {
                        if (action == Utils.CrudAction.Create) { }
                        if (action == Utils.CrudAction.Edit) { }
                        if (action == Utils.CrudAction.Delete) { }
                }

                /// <summary>
                /// Notifies for an attachment by looking up targets for the attachment's own table
                /// and entry. The email content comes from the parent filing overload, which does
                /// its own lookup for the filing. So the email goes to the filing's targets, and an
                /// SMS can go out at both levels.
                /// </summary>
                public static async Task NotifyAfterPost(VatFilingAttachment item, Utils.CrudAction action, String notifyEmail = "", bool notifyUser = false)
                {
                        String clientName = Utils.GetClientName();

                        String emailAddress = "";
                        String smsAddress = "";
                        (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsAddress);

                        if (emailAddress != "")
                        {
                                if (action == Utils.CrudAction.Create) { }
                                if (action == Utils.CrudAction.Create) { }
                                if (action == Utils.CrudAction.Create) { }

                                // Only a positive key counts as a linked parent; zero or less
                                // skips the filing email. The parent is taken from the
                                // VatFilingVatFilingFK navigation.
                                if (item.VatFilingFK > 0)
                                        await NotifyAfterPost(item.VatFilingVatFilingFK, action, notifyEmail, notifyUser);
                        }

                        if (smsAddress != "")
                        {
                                await Utils.SendSMS(smsAddress, "Your " + clientName + " data has been saved successfully", "", "2340000000000", "", "");
                        }
                }

                public static async Task ValidateVatFilingAttachmentTypeItem(VatFilingAttachmentType item, Utils.CrudAction action)
                {
                        if (action == Utils.CrudAction.Create) { }
                        if (action == Utils.CrudAction.Edit) { }
                        if (action == Utils.CrudAction.Delete) { }

                 }

                /// <summary>
                /// Same flow as the filing overload, but the body shows only the audit line, the
                /// type name and the required flag, with no attachments.
                /// </summary>
                public static async Task NotifyAfterPost(VatFilingAttachmentType item, Utils.CrudAction action, String notifyEmail = "", bool notifyUser = false)
                {
                        String clientName = Utils.GetClientName();

                        String emailAddress = "";
                        String smsAddress = "";
                        (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsAddress);

                        if (emailAddress != "")
                        {
                                if (action == Utils.CrudAction.Create) { }
                                if (action == Utils.CrudAction.Create) { }
                                if (action == Utils.CrudAction.Create) { }

                                String body = $"<strong>New Record Added!</strong><hr /><br />";
                                body += $"<strong>Entry ID:</strong> " + item.EntryID + "<br />";
                                if (action == Utils.CrudAction.Create) body += $"<strong>Created By:</strong> " + item.CreatedBy + "<br />";
                                if (action == Utils.CrudAction.Edit) body += $"<strong>Updated By:</strong> " + item.UpdatedBy + "<br />";
                                if (action == Utils.CrudAction.Delete) body += $"<strong>Updated By:</strong> " + item.UpdatedBy + "<br />";

                               body += $"<strong>Vat Filing Attachment Type Name:</strong> " + item.VatFilingAttachmentTypeName + "<br />";
                               // The flag is written by default bool formatting, as "True" or
                               // "False".
                               body += $"<strong>Is Required:</strong> " + item.IsRequired + "<br />";

                                String bcc = emailAddress;
                                String cc = await CommonBusinessLogic.GetUserEmail();
                                await Utils.SendMail(bcc, cc, "", "", body, "Record alert from " + clientName.ToUpper() + " by notify.example", true);
                        }

                        if (smsAddress != "")
                        {
                                await Utils.SendSMS(smsAddress, "Your " + clientName + " data has been saved successfully", "", "2340000000000", "", "");
                        }
                }

                /// <summary>
                /// The only real check on a VAT-in record is its customer, which is handed to
                /// CommonBusinessLogic.ValidateCustomer as the related CustomerCustomerFK object.
                /// </summary>
                public static async Task ValidateVatIn(VatIn item, Utils.CrudAction action)
                {
                        if (action == Utils.CrudAction.Create) { }
                        if (action == Utils.CrudAction.Edit) { }
                        if (action == Utils.CrudAction.Delete) { }

                        // When no customer key is set, nothing is validated.
                        if (item.CustomerFK.HasValue)
                                await CommonBusinessLogic.ValidateCustomer(item.CustomerCustomerFK);
                }

 }
}
