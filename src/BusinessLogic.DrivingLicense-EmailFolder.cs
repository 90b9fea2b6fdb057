/*
 * Post-save notification hooks for driving licenses, their attachments, attachment types and email
 * folders, in the shared BusinessLogic partial class. Each AfterPost or NotifyAfterPost first
 * looks up email and SMS recipients for the row's table and entry id. When email recipients exist,
 * it builds an HTML summary of the row and mails it. Separately, when mobile numbers exist, it
 * sends an SMS. An attachment change does not build its own email: it re-runs the parent license's
 * NotifyAfterPost. Of the BeforePost hooks, only the email-folder one does work, a customer
 * validation.
 */
#pragma warning disable 1591

using System;
using System.Threading.Tasks;
using System.Web;
using System.Linq.Expressions;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //--DrivingLicense --
        public static async Task NotifyAfterPost(DrivingLicense row, ErpWeb.Services.MyCode.Utils.CrudAction action, string holdingFolder = "", bool isUserInRole_Client_Linked = false)
        {
            // The client name is used in three places: the attachment folder path, the mail
            // subject (upper-cased) and the SMS text.
            string client = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both lists start empty and are passed through the lookup, so an empty string after
            // the call means nobody is to be notified by that channel.
            string toEmails = "";
            string toMobiles = "";
            (toEmails, toMobiles) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(row._TableName, row.EntryID, toEmails, toMobiles);

            //----external notify
            if (toEmails != "")
            {
                //ovde definisi šta će se poslati u mailu
                string body = "<em>Dodata/editovana/obrisana vozačka dozvola:</em><br><br>";

                // Each field becomes a "Name: value<br>" line, with the label taken from the
                // property name. Nullable keys are added only when they have a value and are
                // formatted with "#0.##", so 7 prints as "7" and 12.345 as "12.35".
                body += nameof(row.EntryID) + ": " + row.EntryID + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body = body + "CreatedAt: " + row.CreatedBy + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body = body + "UpdatedAt: " + row.UpdatedBy + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body = body + "DeletedAt: " + row.UpdatedBy + "<br>";
                if (row.NoncorporateFK != null) body += nameof(row.NoncorporateFK) + ": " + row.NoncorporateFK.Value.ToString("#0.##") + "<br>";
                // Prints a two-digit day and month, a four-digit year, the abbreviated weekday of
                // the current culture wrapped in literal em tags, then 24-hour time.
                body += nameof(row.IssueDate) + ": " + row.IssueDate.ToString("dd/MM/yyyy '<em>ddd</em>' HH:mm") + "<br>";
                body += nameof(row.ExpiryDate) + ": " + row.ExpiryDate.ToString("dd/MM/yyyy '<em>ddd</em>' HH:mm") + "<br>";
                body += nameof(row.StateOfIssue) + ": " + row.StateOfIssue + "<br>";
                if (row.BillDetailsFK != null) body += nameof(row.BillDetailsFK) + ": " + row.BillDetailsFK.Value.ToString("#0.##") + "<br>";
                if (row.SysRef != null) body += nameof(row.SysRef) + ": " + row.SysRef + "<br>";
                if (row.LicenseId != null) body += nameof(row.LicenseId) + ": " + row.LicenseId + "<br>";
                if (row.DrivingLicenseClassFK != null) body += nameof(row.DrivingLicenseClassFK) + ": " + row.DrivingLicenseClassFK.Value.ToString("#0.##") + "<br>";
                if (row.DrivingSchoolFK != null) body += nameof(row.DrivingSchoolFK) + ": " + row.DrivingSchoolFK.Value.ToString("#0.##") + "<br>";
                if (row.DrivingLicenseAppnFK != null) body += nameof(row.DrivingLicenseAppnFK) + ": " + row.DrivingLicenseAppnFK.Value.ToString("#0.##") + "<br>";
                if (row.ChatUserFK != null) body += nameof(row.ChatUserFK) + ": " + row.ChatUserFK.Value.ToString("#0.##") + "<br>";

                //image list links
                ICollection<DrivingLicenseAttachment> attachments = await row.DrivingLicenseAttachmentDrivingLicenseFKs("1proj");
                // The attachment section is built only when the license has at least one
                // attachment record.
                if (attachments.Any())
                {
                    attachments = null;

                    // Maps ~/Attachments/DrivingLicenseAttachment/{client}/{EntryID} to a physical
                    // path. This needs HttpContext.Current, so it works only while handling a web
                    // request.
                    string folder = HttpContext.Current.Server.MapPath(@"~/Attachments/DrivingLicenseAttachment/" + client + @"/" + row.EntryID);
                    if (System.IO.Directory.Exists(folder))
                    {
                        body += @"<br><strong>Prilog:</strong><br>";

                        string mapPath = HttpContext.Current.Server.MapPath("~");
                        string host = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string virtualFolder = folder.Replace(mapPath, host).Replace(@"\", @"/");
                        // Fetches the attachment records again and lists them.
                        foreach (DrivingLicenseAttachment attachment in await row.DrivingLicenseAttachmentDrivingLicenseFKs("1proj"))
                        {
                            // Records that are null or whose file is not on disk are skipped, so
                            // only links that can resolve are listed.
                            if (attachment == null || !System.IO.File.Exists(System.IO.Path.Combine(folder, attachment.Filename))) continue;

                            // UrlEncode turns spaces into '+', which would stay literal in a path,
                            // so they become %20; "my file.pdf" becomes "my%20file.pdf".
                            string link = virtualFolder + @"/" + HttpUtility.UrlEncode(attachment.Filename).Replace(@"+", @"%20");
                            body += @"<strong>" + "Link:" + "</strong> <a href='" + link + @"'>" + link + "</a><br>";
                        }
                    }
                }
                //-----------------send mail
                string fromEmail = toEmails;
                // The current user's email goes in as the second argument and the looked-up
                // recipient list as the first. The final true argument goes with a body written as
                // HTML.
                string _user = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(fromEmail, _user, "", "", body, @"Promet z. " + client.ToUpper() + " - Evidencija vozačkih dozvola", true);
                fromEmail = null; _user = null; body = null;
            }

            // The SMS step is independent of the email step, so a row can trigger both, either
            // one, or neither.
            if (toMobiles != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(toMobiles, "Prometna podjednica " + client + @": Kreirano je novo obaveštenje za trebovanje dijelova.", "", "", "", "");
            }
        }

        //--DrivingLicenseAttachment --
        public static async Task BeforePost(DrivingLicenseAttachment row, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
            {
            }
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
            {
            }
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Recipients are looked up under the attachment's own table. The email itself, however, is
        /// produced by the parent license's notifier.
        /// </summary>
        public static async Task AfterPost(DrivingLicenseAttachment row, ErpWeb.Services.MyCode.Utils.CrudAction action, string holdingFolder = "", bool isUserInRole_Client_Linked = false)
        {
            string client = ErpWeb.Services.MyCode.Utils.GetClientName();
            string toEmails = "";
            string toMobiles = "";
            (toEmails, toMobiles) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(row._TableName, row.EntryID, toEmails, toMobiles);

            //----external notify
            if (toEmails != "")
            {
                // The email is sent only when the attachment points at a license. The call re-runs
                // the lookup under the license's table, so mail goes out only if both tables have
                // email recipients. The license's mobiles are also texted there, in addition to
                // the attachment's mobiles below.
                if (row.DrivingLicenseFK > 0)
                {
                    // Passes the related license record together with the same action and options,
                    // so the mail describes the whole license, including links to all of its
                    // attachment files.
                    await NotifyAfterPost(row.DrivingLicenseDrivingLicenseFK, action, holdingFolder, isUserInRole_Client_Linked);
                }
            }

            if (toMobiles != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(toMobiles, "Prometna podjednica " + client + @": Kreirano je novo obaveštenje za trebovanje dijelova.", "", "", "", "");
            }
        }

        //--DrivingLicenseAttachmentType --
        public static async Task BeforePost(DrivingLicenseAttachmentType row, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
            {
            }
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
            {
            }
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Same lookup-then-mail-then-SMS pattern as for licenses, but with a fixed set of fields
        /// and no attachment links.
        /// </summary>
        public static async Task AfterPost(DrivingLicenseAttachmentType row, ErpWeb.Services.MyCode.Utils.CrudAction action, string holdingFolder = "", bool isUserInRole_Client_Linked = false)
        {
            string client = ErpWeb.Services.MyCode.Utils.GetClientName();
            string toEmails = "";
            string toMobiles = "";
            (toEmails, toMobiles) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(row._TableName, row.EntryID, toEmails, toMobiles);

            //----external notify
            if (toEmails != "")
            {
                //ovde definisi šta će u mailu da se javi
                string body = "<em>Novi / editovani / obrisani tip priloga vozačkim dozvolama u bazi.</em><br><br>";
                // The body always carries the entry id, the name and the required flag, plus one
                // user line chosen by the action.
                body += nameof(row.EntryID) + ": " + row.EntryID + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body = body + "CreatedAt: " + row.CreatedBy + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body = body + "UpdatedAt: " + row.UpdatedBy + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body = body + "DeletedAt: " + row.UpdatedBy + "<br>";
                body += "DrivingLicenseAttachmentTypeName: " + row.VehicleInspectionAttachmentTypeName + "<br>";
                body += "IsRequired: " + row.IsRequired + "<br>";

                //-----------------send mail
                string fromEmail = toEmails;
                string _user = await CommonBusinessLogic.GetUserEmail();
                // The subject combines the upper-cased client name with a fixed title for
                // attachment types.
                await ErpWeb.Services.MyCode.Utils.SendMail(fromEmail, _user, "", "", body, @"Promet z. " + client.ToUpper() + " - Obavestenje / evidencija tipovi priloga vozačkih dozvola", true);
                fromEmail = null; _user = null; body = null;
            }

            if (toMobiles != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(toMobiles, "Prometna podjednica " + client + @": Kreirano je novo obaveštenje za trebovanje dijelova.", "", "", "", "");
            }
        }

        //--EmailFolder --
        public static async Task BeforePost(EmailFolder row, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
            {
            }
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
            {
            }
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
            {
            }
            // Runs after the action checks, so the linked customer is validated for create, edit
            // and delete alike.
            await CommonBusinessLogic.ValidateCustomer(row.NoncorporateNoncorporateFK, false, false);
        }

        /// <summary>
        /// Mirrors the other AfterPost hooks, but the SMS text here is specific to email folders.
        /// </summary>
        public static async Task AfterPost(EmailFolder row, ErpWeb.Services.MyCode.Utils.CrudAction action, string holdingFolder = "", bool isUserInRole_Client_Linked = false)
        {
            string client = ErpWeb.Services.MyCode.Utils.GetClientName();
            string toEmails = "";
            string toMobiles = "";
            (toEmails, toMobiles) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(row._TableName, row.EntryID, toEmails, toMobiles);

            //----external notify
            if (toEmails != "")
            {
                //ovde definisi šta će u mailu da se javi
                string body = "<em>Novi / editovani / obrisani email folder u bazi.</em><br><br>";
                body += nameof(row.EntryID) + ": " + row.EntryID + "<br>";
                // Unlike the other hooks, this one prints the CreatedAt/UpdatedAt timestamp values
                // rather than user fields.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body = body + "CreatedAt: " + row.CreatedAt + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body = body + "UpdatedAt: " + row.UpdatedAt + "<br>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body = body + "DeletedAt: " + row.UpdatedAt + "<br>";
                // The customer key line is added only when the linked customer record is present.
                if (row.NoncorporateNoncorporateFK != null) body += "NoncorporateNoncorporateFK: " + row.NoncorporateFK.ToString("#0.##") + "<br>";

                //-----------------send mail
                string fromEmail = toEmails;
                string _user = await CommonBusinessLogic.GetUserEmail();
                // The subject combines the upper-cased client name with a fixed title for email
                // folders.
                await ErpWeb.Services.MyCode.Utils.SendMail(fromEmail, _user, "", "", body, @"Promet z. " + client.ToUpper() + " - Obavestenje / evidencija email folderi", true);
                fromEmail = null; _user = null; body = null;
            }

            if (toMobiles != "")
            {
                // Sent to every number returned by the lookup, whatever the action was.
                await ErpWeb.Services.MyCode.Utils.SendSMS(toMobiles, "Prometna podjednica " + client + @": Kreiran je novi email folder.", "", "", "", "");
            }
        }
    }
}
#pragma warning restore 1591
