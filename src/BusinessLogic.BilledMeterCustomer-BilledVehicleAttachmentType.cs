/*
 * Sends notifications after billed meter customers, billed vehicles and billed vehicle attachments
 * are saved. Each public handler gets the client name and asks Utils.GetEmailSmsAddress for an
 * email address and an SMS number, keyed by the record's table name and EntryID. The attachment
 * handler builds no mail of its own: it passes the parent vehicle to the vehicle overload, which
 * looks up its own recipients and sends the full vehicle mail. The private EmailSMS methods accept
 * an action but send nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds an HTML-encoded summary of a billed meter customer and mails it when recipients
        /// are configured for that record.
        /// </summary>
        public static async Task NotifyAfterPost(BilledMeterCustomer _BilledMeterCustomer, MyCode.Utils.CrudAction _Action, string _Base64StringData, bool UpdateAttachmentFile)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string to_email = "";
            string to_sms = "";


            (to_email, to_sms) = await MyCode.Utils.GetEmailSmsAddress(_BilledMeterCustomer._TableName, _BilledMeterCustomer.EntryID, to_email, to_sms);

            // Email and SMS are independent: an empty string skips that channel, so a record can
            // get mail only, SMS only, both or neither.
            if (to_email != "")
            {
                string body = "Debiterad mätarkund : ";
                body += "EntryID : " + _BilledMeterCustomer.EntryID.ToString() + "";
                // At most one action line is added: Create reports CreatedBy, Edit and Delete
                // report UpdatedBy, and any other action value adds none.
                if (_Action == MyCode.Utils.CrudAction.Create) body += "Created by : " + HttpUtility.HtmlEncode(_BilledMeterCustomer.CreatedBy.ToString()) + "";
                if (_Action == MyCode.Utils.CrudAction.Edit) body += "Uppdaterad : Updated by : " + HttpUtility.HtmlEncode(_BilledMeterCustomer.UpdatedBy.ToString()) + "";
                if (_Action == MyCode.Utils.CrudAction.Delete) body += "Borttagen : Updated by : " + HttpUtility.HtmlEncode(_BilledMeterCustomer.UpdatedBy.ToString()) + "";

                body += "BilledMeter : " + _BilledMeterCustomer.BilledMeterFK.ToString() + "";
                // CustomerCustomerFK is read without a null check, so it must be loaded. The
                // corporate and noncorporate checks are separate, so if both keys have values,
                // both names are added.
                if (_BilledMeterCustomer.CustomerCustomerFK.CorporateFK.HasValue) body += "Kund : " + HttpUtility.HtmlEncode(_BilledMeterCustomer.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "";
                if (_BilledMeterCustomer.CustomerCustomerFK.NoncorporateFK.HasValue) body += "Kund : " + HttpUtility.HtmlEncode(_BilledMeterCustomer.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "";
                // Meter customer dates are date-only (yyyy-MM-dd), while the vehicle mail below
                // also includes hours and minutes.
                body += "Startdatum : " + _BilledMeterCustomer.DateStarted.ToString("yyyy-MM-dd") + "";
                if (_BilledMeterCustomer.DateStopped.HasValue) body += "Slutdatum : " + _BilledMeterCustomer.DateStopped.Value.ToString("yyyy-MM-dd") + "";
                if (_BilledMeterCustomer.SysRef != null) body += "SysRef : " + HttpUtility.HtmlEncode(_BilledMeterCustomer.SysRef) + "";

                // The sender is the current user's email from CommonBusinessLogic.GetUserEmail,
                // and the subject shows the client name in upper case.
                await MyCode.Utils.SendMail(to_email, await CommonBusinessLogic.GetUserEmail(), "", "", body, "Fordonsregistret - " + ClientName.ToUpper() + " - Mätarkund", true, "");
            }

            //SMS
            if (to_sms != "")
            {
                // The SMS carries only the client name and a fixed text, never record details.
                await MyCode.Utils.SendSMS(to_sms, "Fordonsregistret " + ClientName + ": Aktuell information finns i Er sida.", "", "9421", "", "");
            }
        }

        /// <summary>
        /// All three action branches are empty, so awaiting this method sends nothing for any
        /// action.
        /// </summary>
        private static async Task VehicleEmailSMS(BilledVehicle _BilledVehicle, MyCode.Utils.CrudAction _Action)
        {
            if (_Action == MyCode.Utils.CrudAction.Create)
            {
                //NO
            }

            if (_Action == MyCode.Utils.CrudAction.Edit)
            {
                //NO
            }

            if (_Action == MyCode.Utils.CrudAction.Delete)
            {
                //NO
            }
        }

        /// <summary>
        /// Billed-vehicle mail, also reached from BilledVehicle_AttachmentAfterPost for an
        /// attachment's parent vehicle. It adds links to attachment files that exist on disk.
        /// </summary>
        public static async Task NotifyAfterPost(BilledVehicle _BilledVehicle, MyCode.Utils.CrudAction _Action, string _Base64StringData, bool UpdateAttachmentFile)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string to_email = "";
            string to_sms = "";


            (to_email, to_sms) = await MyCode.Utils.GetEmailSmsAddress(_BilledVehicle._TableName, _BilledVehicle.EntryID, to_email, to_sms);

            if (to_email != "")
            {
                string body = "Debiterat fordon : ";
                body += "EntryID : " + _BilledVehicle.EntryID.ToString() + "";
                if (_Action == MyCode.Utils.CrudAction.Create) body += "Created by : " + HttpUtility.HtmlEncode(_BilledVehicle.CreatedBy.ToString()) + "";
                if (_Action == MyCode.Utils.CrudAction.Edit) body += "Uppdaterad : Updated by : " + HttpUtility.HtmlEncode(_BilledVehicle.UpdatedBy.ToString()) + "";
                if (_Action == MyCode.Utils.CrudAction.Delete) body += "Borttagen : Updated by : " + HttpUtility.HtmlEncode(_BilledVehicle.UpdatedBy.ToString()) + "";

                body += "Fordon : " + _BilledVehicle.VehicleFK.ToString() + "";
                // The class key is nullable, so the line is left out when it is null; format "D"
                // prints the value as plain decimal digits.
                if (_BilledVehicle.BilledVehicleClassFK.HasValue) body += "Fordonsklass : " + _BilledVehicle.BilledVehicleClassFK.Value.ToString("D") + "";
                body += "Debiteringsgrupp : " + _BilledVehicle.BillGroupFK.ToString() + "";
                body += "Startdatum : " + _BilledVehicle.DateStarted.ToString("yyyy-MM-dd HH:mm") + "";
                if (_BilledVehicle.DateStopped.HasValue) body += "Slutdatum : " + _BilledVehicle.DateStopped.Value.ToString("yyyy-MM-dd HH:mm") + "";
                if (_BilledVehicle.Notes != null) body += "Anteckningar : " + HttpUtility.HtmlEncode(_BilledVehicle.Notes) + "";
                if (_BilledVehicle.SysRef != null) body += "SysRef : " + HttpUtility.HtmlEncode(_BilledVehicle.SysRef) + "";

                // This first fetch only decides whether to look for a folder; the loop below
                // fetches the attachment rows again.
                var Attachments = await _BilledVehicle.BilledVehicleAttachmentBilledVehicleFKs("EntryID");
                if (Attachments.Any())
                {
                    // The folder is ~/Uploads/BilledVehicle/{ClientName}/{EntryID}. If it is
                    // missing, no "Bilagor" section is written, even when attachment rows exist.
                    string ServerFolder = HttpContext.Current.Server.MapPath("~/Uploads/BilledVehicle/" + ClientName + "/" + _BilledVehicle.EntryID.ToString());
                    if (Directory.Exists(ServerFolder))
                    {
                        body += "Bilagor : ";
                        string WebRoot = HttpContext.Current.Server.MapPath("~/");
                        string SiteUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // Replaces the physical web-root prefix with scheme and authority, then
                        // turns backslashes into slashes. For example,
                        // "<root>Uploads\BilledVehicle\X\7" becomes
                        // "<scheme>://<authority>/Uploads/BilledVehicle/X/7".
                        string FolderUrl = ServerFolder.Replace(WebRoot, SiteUrl).Replace("\\", "/");

                        foreach (BilledVehicleAttachment _BilledVehicleAttachment in await _BilledVehicle.BilledVehicleAttachmentBilledVehicleFKs("EntryID"))
                        {
                            // Null rows and rows whose file is not present in the folder are
                            // skipped silently, so the link list can be shorter than the
                            // attachment list.
                            if (_BilledVehicleAttachment != null && File.Exists(Path.Combine(ServerFolder, _BilledVehicleAttachment.Filename)))
                            {
                                // UrlEncode writes spaces as "+" and a literal plus as "%2B", so
                                // this replace only rewrites encoded spaces. For example, "my
                                // file.pdf" becomes "my%20file.pdf".
                                string FileUrl = FolderUrl + "/" + HttpUtility.UrlEncode(_BilledVehicleAttachment.Filename).Replace("+", "%20");
                                // The URL is attribute-encoded for the href and HTML-encoded for
                                // the visible link text.
                                body += "<a href=\"" + HttpUtility.HtmlAttributeEncode(FileUrl) + "\">" + HttpUtility.HtmlEncode(FileUrl) + "</a>";
                            }
                        }
                    }
                }

                // Same sender and subject pattern as the meter customer mail, with the subject
                // ending in "Fordon".
                await MyCode.Utils.SendMail(to_email, await CommonBusinessLogic.GetUserEmail(), "", "", body, "Fordonsregistret - " + ClientName.ToUpper() + " - Fordon", true, "");
            }

            //SMS
            if (to_sms != "")
            {
                await MyCode.Utils.SendSMS(to_sms, "Fordonsregistret " + ClientName + ": Aktuell information finns i Er sida.", "", "9421", "", "");
            }
        }

        private static async Task BilledVehicleAttachmentEmailSMS(BilledVehicleAttachment _BilledVehicleAttachment, MyCode.Utils.CrudAction _Action)
        {
            if (_Action == MyCode.Utils.CrudAction.Create)
            {
                //NO
            }

            if (_Action == MyCode.Utils.CrudAction.Edit)
            {
                //NO
            }

            if (_Action == MyCode.Utils.CrudAction.Delete)
            {
                //NO
            }
        }

        /// <summary>
        /// Recipients found for the attachment decide whether anything is sent, but the mail itself
        /// is built by the vehicle overload.
        /// </summary>
        public static async Task BilledVehicleAttachment_AfterPost(BilledVehicleAttachment _BilledVehicleAttachment, MyCode.Utils.CrudAction _Action, string _Base64StringData, bool UpdateAttachmentFile)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string to_email = "";
            string to_sms = "";


            (to_email, to_sms) = await MyCode.Utils.GetEmailSmsAddress(_BilledVehicleAttachment._TableName, _BilledVehicleAttachment.EntryID, to_email, to_sms);

            if (to_email != "")
            {
                // Only a positive parent key triggers the vehicle mail. The vehicle overload
                // resolves recipients from the vehicle's own table and EntryID, and it can also
                // send the vehicle's SMS in addition to the one below.
                if (_BilledVehicleAttachment.BilledVehicleFK > 0)
                {
                    await NotifyAfterPost(_BilledVehicleAttachment.BilledVehicleBilledVehicleFK, _Action, _Base64StringData, UpdateAttachmentFile);
                }
            }

            //SMS
            if (to_sms != "")
            {
                // This SMS goes to the number found for the attachment record, separately from any
                // SMS sent by the delegated vehicle call.
                await MyCode.Utils.SendSMS(to_sms, "Fordonsregistret " + ClientName + ": Aktuell information finns i Er sida.", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Every branch is empty, so no notification is sent for attachment types whatever the
        /// action.
        /// </summary>
        private static async Task BilledVehicleAttachmentTypeEmailSMS(BilledVehicleAttachmentType _BilledVehicleAttachmentType, MyCode.Utils.CrudAction _Action)
        {
            if (_Action == MyCode.Utils.CrudAction.Create)
            {
            }

            if (_Action == MyCode.Utils.CrudAction.Edit)
            {
            }

            if (_Action == MyCode.Utils.CrudAction.Delete)
            {
            }
        }
    }



}
