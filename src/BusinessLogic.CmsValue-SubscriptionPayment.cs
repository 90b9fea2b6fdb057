/*
 * Builds HTML notification emails and short SMS texts after a create, edit or delete on four kinds
 * of record: CMS values, user device notices, expected funding entries and subscription payments.
 * Each parser asks MyCode.Utils.GetEmailSmsAddress for recipients, keyed on the record's table
 * name and entry ID, and skips any channel whose address comes back as an empty string. When an
 * email address is present, the record's fields are appended one by one to a body string, and
 * user-entered text is HTML-encoded. The mail goes out with the address from
 * CommonBusinessLogic.GetUserEmail as its second argument. The SMS carries only the client name
 * and the kind of record, never field values, and the CMS value parser alone embeds images of
 * attachments found on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the CMS value notice. The email step runs before the SMS step and both are awaited
        /// in turn, so if the mail send throws, the SMS is never attempted.
        /// </summary>
        public async static Task CmsValueParser(CmsValue q, MyCode.Utils.CrudAction a)
        {
            string clientName = MyCode.Utils.GetClientName();
            // Both addresses start empty and are replaced by the pair that GetEmailSmsAddress
            // returns. An empty string in either slot means that channel is skipped below.
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(q._TableName, q.EntryID, emailAddress, smsAddress);

            // With no email recipient, the whole body build is skipped, including the attachment
            // lookups.
            if (emailAddress != "")
            {
                string body = "This cmsValue was changed:<br>";
                body += $"EntryID:{q.EntryID}<br>";
                // The action picks which user field is shown. Create uses CreatedBy, while Edit
                // and Delete both use UpdatedBy. Any other action value adds no line at all.
                body += a == MyCode.Utils.CrudAction.Create ? $"Created by user: {System.Web.HttpUtility.HtmlEncode(q.CreatedBy)}<br>" :
                        a == MyCode.Utils.CrudAction.Edit ? $"Updated by user: {System.Web.HttpUtility.HtmlEncode(q.UpdatedBy)}<br>" :
                        a == MyCode.Utils.CrudAction.Delete ? $"Deleted by user: {System.Web.HttpUtility.HtmlEncode(q.UpdatedBy)}<br>" : "";

                body += $"ValueName:{System.Web.HttpUtility.HtmlEncode(q.ValueName)}<br>";

                // Foreign keys are zero-padded to at least three digits, so 7 prints as 007 and
                // 1234 stays 1234. Null keys are left out entirely.
                if (q.CmsFileFK != null) body += $"CmsFileFK:{q.CmsFileFK.Value.ToString("000")}<br>";
                if (q.CmsSiteFK != null) body += $"CmsSiteFK:{q.CmsSiteFK.Value.ToString("000")}<br>";
                if (q.CmsClientFK != null) body += $"CmsClientFK:{q.CmsClientFK.Value.ToString("000")}<br>";

                body += $"ValueContent:{System.Web.HttpUtility.HtmlEncode(q.ValueContent)}<br>";
                if (q.Notes != null) body += $"Notes:{System.Web.HttpUtility.HtmlEncode(q.Notes)}<br>";
                if (q.SysRef != null) body += $"SysRef:{System.Web.HttpUtility.HtmlEncode(q.SysRef)}<br>";
                // Dates keep only the day, so any time of day is dropped from the email.
                if (q.StartDisplay != null) body += $"StartDisplay:{q.StartDisplay:yyyy-MM-dd}<br>";
                if (q.StopDisplay != null) body += $"StopDisplay:{q.StopDisplay:yyyy-MM-dd}<br>";

                // This first fetch only decides whether any attachment records exist. The list is
                // fetched again inside the loop below for the actual iteration.
                IEnumerable<CmsValueAttachment> cmsValueAttachments = await q.CmsValueAttachmentCmsValueFKs();
                if (cmsValueAttachments.Any())
                {
                    cmsValueAttachments = null;
                    // Attachments are looked for in the site folder Inputs/{clientName}/{EntryID}.
                    // If that folder is missing, the attachment heading and images are left out
                    // even though attachment records exist.
                    string pathToAttachments = System.Web.HttpContext.Current.Server.MapPath($"/Inputs/{clientName}/{q.EntryID}");
                    if (Directory.Exists(pathToAttachments))
                    {
                        body += $"<br>And with this attachments:";
                        string rootAddress = System.Web.HttpContext.Current.Server.MapPath("~/");
                        string serverAddress = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        string serverPath = pathToAttachments.Replace(rootAddress, serverAddress).Replace(@"\", "/");
                        foreach (var item in (await q.CmsValueAttachmentCmsValueFKs()))
                        {
                            // Null records are skipped, and so are records whose file is not
                            // present in the folder, so the email shows only files that exist on
                            // disk.
                            if (item != null)
                            {
                                if (!File.Exists(Path.Combine(pathToAttachments, item.Filename)))
                                {
                                    continue;
                                }
                                // UrlEncode writes spaces as +, which is replaced with %20 so
                                // browsers and mail clients read the path correctly. For example,
                                // "my photo.png" becomes "my%20photo.png".
                                string imgPath = $"{serverPath}/{System.Web.HttpUtility.UrlEncode(item.Filename).Replace("+", "%20")}";
                                // The src and alt values are wrapped in single quotes, so single
                                // quotes are turned into &#39; as well to keep a filename from
                                // ending the attribute early.
                                string imgAttr = System.Web.HttpUtility.HtmlAttributeEncode(imgPath).Replace("'", "&#39;");
                                // Each image is shown at most 300px wide, and the same encoded URL
                                // serves as its alt text.
                                body += $"<br /><img style='max-width:300px;height:auto;' src='{imgAttr}' alt='{imgAttr}' />";
                                imgAttr = null;
                                imgPath = null;
                            }
                        }
                        rootAddress = null;
                        serverAddress = null;
                        serverPath = null;
                    }
                    pathToAttachments = null;
                }

                string toAddress = emailAddress;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject uses the upper-cased client name, while the body is the HTML built
                // above.
                await MyCode.Utils.SendMail(toAddress, userEmail, "", "", body, $"Action at: {clientName.ToUpper()} => cms value", true);
                toAddress = null;
                userEmail = null;
                body = null;
            }


            if (smsAddress != "")
            {
                // The SMS text holds only the client name and record kind, so it reveals no field
                // values.
                await MyCode.Utils.SendSMS(smsAddress, $"Action at: {clientName} => Cms value ", "", "", "", "");
            }
        }

        /// <summary>
        /// Sends the user device notice, building the body in the same way as the CMS value parser
        /// but without any attachment handling.
        /// </summary>
        public async static Task UserDeviceNoticeParser(UserDeviceNotice q, MyCode.Utils.CrudAction a, string note = "", bool silent = false)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(q._TableName, q.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string body = "This userDeviceNotice was changed:<br>";
                body += $"EntryID:{q.EntryID}<br>";
                body += a == MyCode.Utils.CrudAction.Create ? $"Created by user: {System.Web.HttpUtility.HtmlEncode(q.CreatedBy)}<br>" :
                        a == MyCode.Utils.CrudAction.Edit ? $"Updated by user: {System.Web.HttpUtility.HtmlEncode(q.UpdatedBy)}<br>" :
                        a == MyCode.Utils.CrudAction.Delete ? $"Deleted by user: {System.Web.HttpUtility.HtmlEncode(q.UpdatedBy)}<br>" : "";

                // The three foreign keys written here (UserDeviceTokenFK, MobileAppFK and
                // SenderDeviceFK) are printed raw, with no zero padding and no null check.
                body += $"UserDeviceTokenFK:{q.UserDeviceTokenFK}<br>";
                body += $"MessageToDevice:{System.Web.HttpUtility.HtmlEncode(q.MessageToDevice)}<br>";
                // ScheduledDeliveryDate is always written, while the other dates in this body
                // appear only when they are not null.
                body += $"ScheduledDeliveryDate:{q.ScheduledDeliveryDate:yyyy-MM-dd}<br>";
                if (q.ActualDeliveryDate != null) body += $"ActualDeliveryDate:{q.ActualDeliveryDate:yyyy-MM-dd}<br>";
                if (q.ResponseDate != null) body += $"ResponseDate:{q.ResponseDate:yyyy-MM-dd}<br>";
                if (q.ResponseFromDevice != null) body += $"ResponseFromDevice:{System.Web.HttpUtility.HtmlEncode(q.ResponseFromDevice)}<br>";
                // ResponseCount is padded like a key, so 5 prints as 005.
                if (q.ResponseCount != null) body += $"ResponseCount:{q.ResponseCount.Value.ToString("000")}<br>";
                body += $"MobileAppFK:{q.MobileAppFK}<br>";
                body += $"SenderDeviceFK:{q.SenderDeviceFK}<br>";
                if (q.SenderNotes != null) body += $"SenderNotes:{System.Web.HttpUtility.HtmlEncode(q.SenderNotes)}<br>";
                if (q.SenderProcessedDate != null) body += $"SenderProcessedDate:{q.SenderProcessedDate:yyyy-MM-dd}<br>";
                if (q.SysRef != null) body += $"SysRef:{System.Web.HttpUtility.HtmlEncode(q.SysRef)}<br>";

                string toAddress = emailAddress;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toAddress, userEmail, "", "", body, $"Action at: {clientName.ToUpper()} => user device notice", true);
                toAddress = null;
                userEmail = null;
                body = null;
            }


            if (smsAddress != "")
            {
                await MyCode.Utils.SendSMS(smsAddress, $"Action at: {clientName} => User device notice ", "", "", "", "");
            }
        }

        /// <summary>
        /// Sends the expected funding notice, with the same flow of recipient lookup, field list,
        /// mail and SMS as the parsers above.
        /// </summary>
        public async static Task ExpectedFundingParser(ExpectedFunding q, MyCode.Utils.CrudAction a, string note = "", bool silent = false)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(q._TableName, q.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string body = "This expectedFunding was changed:<br>";
                body += $"EntryID:{q.EntryID}<br>";
                body += a == MyCode.Utils.CrudAction.Create ? $"Created by user: {System.Web.HttpUtility.HtmlEncode(q.CreatedBy)}<br>" :
                        a == MyCode.Utils.CrudAction.Edit ? $"Updated by user: {System.Web.HttpUtility.HtmlEncode(q.UpdatedBy)}<br>" :
                        a == MyCode.Utils.CrudAction.Delete ? $"Deleted by user: {System.Web.HttpUtility.HtmlEncode(q.UpdatedBy)}<br>" : "";

                body += $"NfcCardFK:{q.NfcCardFK}<br>";
                body += $"ExpectedAmount:{q.ExpectedAmount.ToString()}<br>";
                // Only the year and month are shown here. When ExpectedDate is null the label is
                // still written with an empty value, giving "ExpectedDate:<br>".
                body += $"ExpectedDate:{q.ExpectedDate?.ToString("yyyy-MM")}<br>";
                body += $"BankFK:{q.BankFK}<br>";
                // The optional keys below are zero-padded to three digits and appear only when
                // they are set.
                if (q.CustomerBankAccountFK != null) body += $"CustomerBankAccountFK:{q.CustomerBankAccountFK.Value.ToString("000")}<br>";
                if (q.CustomerRef != null) body += $"CustomerRef:{System.Web.HttpUtility.HtmlEncode(q.CustomerRef)}<br>";
                if (q.DateReceived != null) body += $"DateReceived:{q.DateReceived:yyyy-MM-dd}<br>";
                if (q.SysRef != null) body += $"SysRef:{System.Web.HttpUtility.HtmlEncode(q.SysRef)}<br>";
                if (q.BankTransactionFK != null) body += $"BankTransactionFK:{q.BankTransactionFK.Value.ToString("000")}<br>";
                if (q.BankTransactionObjectFK != null) body += $"BankTransactionObjectFK:{q.BankTransactionObjectFK.Value.ToString("000")}<br>";

                string toAddress = emailAddress;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toAddress, userEmail, "", "", body, $"Action at: {clientName.ToUpper()} => expected funding", true);
                toAddress = null;
                userEmail = null;
                body = null;
            }


            if (smsAddress != "")
            {
                await MyCode.Utils.SendSMS(smsAddress, $"Action at: {clientName} => Expected funding ", "", "", "", "");
            }
        }

        /// <summary>
        /// Sends the subscription payment notice, which has the shortest field list of the four
        /// parsers.
        /// </summary>
        public async static Task SubscriptionPaymentParser(SubscriptionPayment q, MyCode.Utils.CrudAction a, string note = "", bool silent = false)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(q._TableName, q.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string body = "This subscriptionPayment was changed:<br>";
                body += $"EntryID:{q.EntryID}<br>";
                body += a == MyCode.Utils.CrudAction.Create ? $"Created by user: {System.Web.HttpUtility.HtmlEncode(q.CreatedBy)}<br>" :
                        a == MyCode.Utils.CrudAction.Edit ? $"Updated by user: {System.Web.HttpUtility.HtmlEncode(q.UpdatedBy)}<br>" :
                        a == MyCode.Utils.CrudAction.Delete ? $"Deleted by user: {System.Web.HttpUtility.HtmlEncode(q.UpdatedBy)}<br>" : "";

                // ExpectedFundingFK is padded to four digits and MemberFK to three, so 42 prints
                // as 0042 and 042 respectively.
                body += $"ExpectedFundingFK:{q.ExpectedFundingFK.ToString("0000")}<br>";
                body += $"MemberFK:{q.MemberFK.ToString("000")}<br>";

                // SubscriptionDate uses default string formatting rather than the yyyy-MM-dd
                // pattern used in the other parsers, so its text follows the running culture and
                // may include a time.
                body += $"SubscriptionDate:{q.SubscriptionDate}<br>";

                string toAddress = emailAddress;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toAddress, userEmail, "", "", body, $"Action at: {clientName.ToUpper()} => subscription payment", true);
                toAddress = null;
                userEmail = null;
                body = null;
            }


            // The SMS is sent independently of the email, so a record with only an SMS recipient
            // still triggers a text.
            if (smsAddress != "")
            {
                await MyCode.Utils.SendSMS(smsAddress, $"Action at: {clientName} => Subscription payment ", "", "", "", "");
            }
        }


    }
}
