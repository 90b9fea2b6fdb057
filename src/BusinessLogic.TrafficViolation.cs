/*
 * Builds and sends change notifications for traffic violation records and their attachments,
 * attachment types and payments after a create, edit or delete. Each full overload looks up the
 * email and SMS recipients registered for the record's table and entry ID, builds an HTML body
 * listing its fields with text values HTML-encoded, and sends it through Utils.SendMail. SMS goes
 * out separately with only a fixed heading, so one channel can fire without the other. Attachment
 * notifications reuse the parent violation's overload instead of building their own body, while
 * payment notifications skip the address lookup and go to one fixed mailbox.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Security.Permissions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the violation's notification, and when attachment rows exist and their upload
        /// folder is on disk, appends a link for each file that is still present.
        /// </summary>
        static async Task NotifyAfterPost(TrafficViolation entity, Utils.CrudAction actionType)
        {
            string CompanyName = Utils.GetClientName();

            // The empty strings are only starting values; the lookup's returned tuple replaces
            // both, and an empty result means no recipients for that channel.
            string Emails = "", MobileNos = "";
            (Emails, MobileNos) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, Emails, MobileNos);

            // With no email recipients the whole body, including the attachment scan, is skipped,
            // but the SMS step below still runs on its own check.
            if (Emails != "")
            {
                string BodyHtml = "";
                // The nested conditional labels every action other than Create or Edit as a
                // deletion.
                BodyHtml = string.Format("<h2>{0}</h2>", actionType == Utils.CrudAction.Create ? "Record: Added" : actionType == Utils.CrudAction.Edit ? "Record: Edited" : "Record: Deleted");

                BodyHtml += "EntryID: " + entity.EntryID + "<br>";

                // Only one of these audit lines is added per action; Edit and Delete both report
                // UpdatedBy.
                if (actionType == Utils.CrudAction.Create)
                    BodyHtml += "CreatedBy: " + HttpUtility.HtmlEncode(entity.CreatedBy) + "<br>";

                if (actionType == Utils.CrudAction.Edit)
                    BodyHtml += "UpdatedBy: " + HttpUtility.HtmlEncode(entity.UpdatedBy) + "<br>";

                if (actionType == Utils.CrudAction.Delete)
                    BodyHtml += "UpdatedBy: " + HttpUtility.HtmlEncode(entity.UpdatedBy) + "<br>";

                BodyHtml += "VehicleFK: " + entity.VehicleFK + "<br>";

                if (entity.DriverFK != null)
                    BodyHtml += "DriverFK: " + entity.DriverFK.Value.ToString("d") + "<br>";

                BodyHtml += "VehicleOwnerFK: " + entity.VehicleOwnerFK + "<br>";
                BodyHtml += "ViolationTypeFK: " + entity.ViolationTypeFK + "<br>";
                // The format gives the day without a leading zero, the abbreviated month name and
                // a four-digit year.
                BodyHtml += "ViolationDate: " + entity.ViolationDate.ToString("d-MMM-yyyy") + "<br>";

                if (entity.BookedBy != null)
                    BodyHtml += "BookedBy: " + entity.BookedBy.Value.ToString("d") + "<br>";

                if (entity.ReportedBy != null)
                    BodyHtml += "ReportedBy: " + entity.ReportedBy.Value.ToString("d") + "<br>";

                if (entity.BillDetailsFK != null)
                    BodyHtml += "BillDetailsFK: " + entity.BillDetailsFK.Value.ToString("d") + "<br>";

                if (entity.SysRef != null)
                    BodyHtml += "SysRef: " + HttpUtility.HtmlEncode(entity.SysRef) + "<br>";

                if (entity.VehicleImageFK != null)
                    BodyHtml += "VehicleImageFK: " + entity.VehicleImageFK.Value.ToString("d") + "<br>";
                                // This first query only decides whether the attachment section is
                                // attempted; the loop below awaits the list again.
                                var traffviolatchmode = await entity.TrafficViolationAttachmentTrafficViolationFKs("N");
                if (traffviolatchmode.Any())
                {
                    traffviolatchmode = null;

                    // Files are expected under a folder named by company and entry ID, so records
                    // with no such folder get no attachment links at all.
                    string folPath = HttpContext.Current.Server.MapPath($"~/wwwroot/Uploads/{CompanyName}/{entity.EntryID}");

                    if (Directory.Exists(folPath))
                    {
                        BodyHtml += "<br><b>Attachment(s):</b><br>";

                        string basePath = HttpContext.Current.Server.MapPath("~/wwwroot");

                        string imgUrlBase = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/wwwroot";

                        // Maps the physical upload folder to a link by replacing the wwwroot path
                        // with the current request's scheme, host and /wwwroot, then turning backslashes
                        // into forward slashes.
                        string attUrlBase = folPath.Replace(basePath, imgUrlBase).Replace(@"\", "/");

                        // Null items and rows whose file is missing from the folder are skipped,
                        // so the section can end up with a heading and no links.
                        foreach (var traffviolatchmodenew in await entity.TrafficViolationAttachmentTrafficViolationFKs("N"))
                        {
                            if (traffviolatchmodenew != null)
                            {
                                if (!System.IO.File.Exists(Path.Combine(folPath, traffviolatchmodenew.Filename)))
                                    continue;

                                // UrlEncode turns spaces into "+", which the Replace turns into
                                // %20, while a literal "+" in a name is already encoded as %2b and
                                // is left alone: "fine 01.pdf" becomes "fine%2001.pdf" appended to
                                // the folder link.
                                string fileUrl = attUrlBase + "/" + HttpUtility.UrlEncode(traffviolatchmodenew.Filename).Replace("+", "%20");

                                BodyHtml += $"<a href=\"{fileUrl}\" target=\"_blank\">{fileUrl}</a><br>";

                                fileUrl = null;
                            }
                        }

                        basePath = null;
                        imgUrlBase = null;
                        attUrlBase = null;
                    }

                    folPath = null;
                }

                // The client name is upper-cased only in the email subject; the SMS text below
                // uses it as returned.
                string EmailSubject = $"Notification: From {CompanyName.ToUpper()} ERP Project";

                // The current user's email goes as the second argument of SendMail alongside the
                // looked-up recipient list.
                string userEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(Emails, userEmail, "", "", BodyHtml, EmailSubject);

                EmailSubject = null;

                BodyHtml = null;
            }

            if (MobileNos != "")
            {
                await Utils.SendSMS(MobileNos, "$Notification: From " + CompanyName + " ERP Project");
            }
        }

        static async Task NotifyAfterPost(TrafficViolationAttachment entity, Utils.CrudAction actionType)
        {
        }

        /// <summary>
        /// Uses the attachment's own recipient list only as a gate, then hands the notification to
        /// the parent violation's four-argument overload with the same action, company name and
        /// flag.
        /// </summary>
        static async Task NotifyAfterPost(TrafficViolationAttachment entity, Utils.CrudAction actionType, string CompanyName, bool isML)
        {
            string clientName = Utils.GetClientName();

            string Emails = "", MobileNos = "";
            (Emails, MobileNos) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, Emails, MobileNos);

            if (Emails != "")
            {
                // A foreign key of zero or less means no parent violation is loaded, so no email
                // is sent for the attachment.
                if (entity.TrafficViolationFK > 0)
                {
                    await NotifyAfterPost(entity.TrafficViolationTrafficViolationFK, actionType, CompanyName, isML);
                }
            }

            if (MobileNos != "")
            {
                // The SMS uses clientName from Utils, not the CompanyName parameter passed in.
                await Utils.SendSMS(MobileNos, "$Notification: From " + clientName + " ERP Project");
            }
        }

        static async Task NotifyAfterPost(TrafficViolationAttachmentType entity, Utils.CrudAction actionType)
        {
        }

        /// <summary>
        /// Same flow as the violation overload without attachments: the body lists the type name
        /// and its required flag.
        /// </summary>
        static async Task NotifyAfterPost(TrafficViolationAttachmentType entity, Utils.CrudAction actionType, string CompanyName, bool isML)
        {
            string clientName = Utils.GetClientName();

            string Emails = "", MobileNos = "";
            (Emails, MobileNos) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, Emails, MobileNos);

            if (Emails != "")
            {
                string BodyHtml = "";
                BodyHtml = string.Format("<h2>{0}</h2>", actionType == Utils.CrudAction.Create ? "Record: Added" : actionType == Utils.CrudAction.Edit ? "Record: Edited" : "Record: Deleted");

                BodyHtml += "EntryID: " + entity.EntryID + "<br>";

                if (actionType == Utils.CrudAction.Create)
                    BodyHtml += "CreatedBy: " + HttpUtility.HtmlEncode(entity.CreatedBy) + "<br>";

                if (actionType == Utils.CrudAction.Edit)
                    BodyHtml += "UpdatedBy: " + HttpUtility.HtmlEncode(entity.UpdatedBy) + "<br>";

                if (actionType == Utils.CrudAction.Delete)
                    BodyHtml += "UpdatedBy: " + HttpUtility.HtmlEncode(entity.UpdatedBy) + "<br>";

                BodyHtml += "TrafficViolationAttachmentTypeName: " + HttpUtility.HtmlEncode(entity.TrafficViolationAttachmentTypeName) + "<br>";
                // IsRequired is written with its default string form, not encoded, since it is not
                // free text.
                BodyHtml += "IsRequired: " + entity.IsRequired + "<br>";

                string userEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(Emails, userEmail, "", "", BodyHtml, $"Notification: From {clientName.ToUpper()} ERP Project");
            }

            if (MobileNos != "")
            {
                await Utils.SendSMS(MobileNos, "$Notification: From " + clientName + " ERP Project");
            }
        }

        static async Task NotifyAfterPost(TrafficViolationPayments entity, Utils.CrudAction actionType)
        {
        }

        /// <summary>
        /// Unlike the other overloads, no recipient lookup or SMS happens here, so every call
        /// builds the body and sends an email.
        /// </summary>
        static async Task NotifyAfterPost(TrafficViolationPayments entity, Utils.CrudAction actionType, string CompanyName, bool isML)
        {
            string BodyHtml = "";
            BodyHtml = string.Format("<h2>{0}</h2>", actionType == Utils.CrudAction.Create ? "Record: Added" : actionType == Utils.CrudAction.Edit ? "Record: Edited" : "Record: Deleted");

            BodyHtml += "EntryID: " + entity.EntryID + "<br>";

            if (actionType == Utils.CrudAction.Create)
                BodyHtml += "CreatedBy: " + HttpUtility.HtmlEncode(entity.CreatedBy) + "<br>";

            if (actionType == Utils.CrudAction.Edit)
                BodyHtml += "UpdatedBy: " + HttpUtility.HtmlEncode(entity.UpdatedBy) + "<br>";

            if (actionType == Utils.CrudAction.Delete)
                BodyHtml += "UpdatedBy: " + HttpUtility.HtmlEncode(entity.UpdatedBy) + "<br>";

            BodyHtml += "TrafficViolationFK: " + entity.TrafficViolationFK + "<br>";
            BodyHtml += "TransDate: " + entity.TransDate.ToString("d-MMM-yyyy") + "<br>";

            // ValueDate is optional and only shown when set, while TransDate is always written.
            if (entity.ValueDate != null)
                BodyHtml += "ValueDate: " + entity.ValueDate.Value.ToString("d-MMM-yyyy") + "<br>";

            BodyHtml += "BankAccountFK: " + entity.BankAccountFK + "<br>";
            BodyHtml += "Amount: " + entity.Amount + "<br>";
            // PaymentRef is always written; ReceiptRef, CurrencyFK, PaidBy and SysRef appear only
            // when not null.
            BodyHtml += "PaymentRef: " + HttpUtility.HtmlEncode(entity.PaymentRef) + "<br>";

            if (entity.ReceiptRef != null)
                BodyHtml += "ReceiptRef: " + HttpUtility.HtmlEncode(entity.ReceiptRef) + "<br>";

            if (entity.CurrencyFK != null)
                BodyHtml += "CurrencyFK: " + HttpUtility.HtmlEncode(entity.CurrencyFK) + "<br>";

            if (entity.PaidBy != null)
                BodyHtml += "PaidBy: " + HttpUtility.HtmlEncode(entity.PaidBy) + "<br>";

            if (entity.SysRef != null)
                BodyHtml += "SysRef: " + HttpUtility.HtmlEncode(entity.SysRef) + "<br>";

            string clientName = Utils.GetClientName();

            string userEmail = await CommonBusinessLogic.GetUserEmail();

            // The recipient is a fixed mailbox rather than a looked-up list, and this call passes
            // an extra true argument that the other SendMail calls omit.
            await Utils.SendMail(@"erp.notifications@example.com", userEmail, "", "", BodyHtml, $"Notification: From {clientName.ToUpper()} ERP Project", true);
        }
    }
}
