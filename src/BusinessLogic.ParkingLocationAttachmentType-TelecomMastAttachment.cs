/*
 * Sends email and SMS notifications after a parking location attachment type, telecom mast
 * attachment type, telecom mast or telecom mast attachment is posted. Each NotifyAfterPost
 * overload gets the client name, asks GetEmailSmsAddress for email and SMS recipients keyed by the
 * record's _TableName and EntryID, builds and mails a message body only when the email list is
 * non-empty, and sends an SMS when the SMS list is non-empty. The telecom mast overload also
 * appends links to that mast's uploaded files that exist on disk. The attachment overload sends no
 * email of its own and hands email off to the mast overload.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Xml.Serialization;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        // PARKING LOCATION ATTACHMENT TYPES
        #region ParkingLocationAttachmentTypes

        public async static Task NotifyAfterPost(ParkingLocationAttachmentType parkinglocationattachmenttype, CrudAction crudAction, string files = "", bool sendSMS = true)
        {
            // The client name is upper-cased in the email subject and appears as-is in the SMS
            // text.
            string client = GetClientName();

            // Both lists start as "", and the checks below compare against "" exactly, so an empty
            // result from GetEmailSmsAddress means that channel is skipped.
            string emailAddress = "";
            string smsAddress = "";

            // SETUP THE DISTRIBUTION LIST
            (emailAddress, smsAddress) = await GetEmailSmsAddress(parkinglocationattachmenttype._TableName, parkinglocationattachmenttype.EntryID, emailAddress, smsAddress);

            // The body is built only here, so no string work happens when there are no email
            // recipients.
            if (emailAddress != "")
            {
                string msgBody = "Notification from ERP. A Parking Location Attachment Type was posted.Details: ";
                msgBody = msgBody + "ID is " + parkinglocationattachmenttype.EntryID + ". ";
                // At most one of these three lines matches; Delete reports UpdatedBy, and any
                // other CrudAction adds no actor at all.
                if (crudAction == CrudAction.Create) msgBody = msgBody + "Created by " + parkinglocationattachmenttype.CreatedBy + ". ";
                if (crudAction == CrudAction.Edit) msgBody = msgBody + "Updated by " + parkinglocationattachmenttype.UpdatedBy + ". ";
                if (crudAction == CrudAction.Delete) msgBody = msgBody + "Deleted by " + parkinglocationattachmenttype.UpdatedBy + ". ";

                msgBody = msgBody + " | Name: " + parkinglocationattachmenttype.ParkingLocationAttachmentTypeName + ". ";

                // A bool concatenates as "True" or "False".
                msgBody = msgBody + " | IsRequired: " + parkinglocationattachmenttype.IsRequired + ". ";

                // EMAIL TO THE USER
                var emailList = emailAddress;
                // The current user's address is fetched only now, after recipients are known to
                // exist, and is passed to SendMail beside the distribution list.
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailList, userEmail, "", "", msgBody, "Notification " + client.ToUpper() + " - ParkingLocationAttachmentType was Posted", true, "");

                emailList = null;
                userEmail = null;
                msgBody = null;
            }

            // SEND SMS
            if (smsAddress != "")
            {
                // The SMS is sent whenever its own list is non-empty, even if the email list was
                // empty and no email went out.
                await SendSMS(smsAddress, "A Parking Location Attachment Type was posted just now by " + client + ". Please check your email.", "", "Est Time of Delivery", "", "");
            };

            client = null;
            smsAddress = null;
            emailAddress = null;
        }

        #endregion ParkingLocationAttachmentTypes

        // TELECOMMAST ATTACHMENT TYPES
        #region TelecomMastAtttachmentTypes

        public async static Task PostTelecomMastAttachmentTypeExecute(TelecomMastAttachmentType telecommastattachmenttype, CrudAction crudAction)
        {
        }

        /// <summary>
        /// Same flow as the parking location overload, with the telecom mast attachment type's name
        /// and IsRequired in the body.
        /// </summary>
        public async static Task NotifyAfterPost(TelecomMastAttachmentType telecommastattachmenttype, CrudAction crudAction, string files = "", bool sendSMS = true)
        {
            string client = GetClientName();

            string emailAddress = "";
            string smsAddress = "";

            // SETUP THE DISTRIBUTION LIST
            (emailAddress, smsAddress) = await GetEmailSmsAddress(telecommastattachmenttype._TableName, telecommastattachmenttype.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string msgBody = "Notification from ERP. A Telecom Mast Attachment Type was posted.Details: ";
                msgBody = msgBody + "ID is " + telecommastattachmenttype.EntryID + ". ";
                if (crudAction == CrudAction.Create) msgBody = msgBody + "Created by " + telecommastattachmenttype.CreatedBy + ". ";
                if (crudAction == CrudAction.Edit) msgBody = msgBody + "Updated by " + telecommastattachmenttype.UpdatedBy + ". ";
                if (crudAction == CrudAction.Delete) msgBody = msgBody + "Deleted by " + telecommastattachmenttype.UpdatedBy + ". ";

                msgBody = msgBody + " | Name: " + telecommastattachmenttype.TelecomMastAttachmentTypeName + ". ";

                msgBody = msgBody + " | IsRequired: " + telecommastattachmenttype.IsRequired + ". ";

                // EMAIL TO THE USER
                var emailList = emailAddress;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailList, userEmail, "", "", msgBody, "Notification " + client.ToUpper() + " - TelecomMastAttachmentType was Posted", true, "");

                emailList = null;
                userEmail = null;
                msgBody = null;
            }

            // SEND SMS
            if (smsAddress != "")
            {
                // Sent independently of the email branch above.
                await SendSMS(smsAddress, "A Telecom Mast Attachment Type was posted just now by " + client + ". Please check your email.", "", "Est Time of Delivery", "", "");
            }

            client = null;
            smsAddress = null;
            emailAddress = null;
        }

        #endregion TelecomMastAtttachmentTypes

        // TELECOMMASTS
        #region TelecomMasts

        public async static Task PostTelecomMastExecute(TelecomMast telecommast, CrudAction crudAction)
        {
        }

        /// <summary>
        /// Builds the richest body of the four overloads. Optional fields are added only when set,
        /// and file links are added only when the mast has attachment records and an upload folder
        /// exists.
        /// </summary>
        public async static Task NotifyAfterPost(TelecomMast telecommast, CrudAction crudAction, string files = "", bool sendSMS = true)
        {
            string client = GetClientName();

            string emailAddress = "";
            string smsAddress = "";

            // SETUP THE DISTRIBUTION LIST
            (emailAddress, smsAddress) = await GetEmailSmsAddress(telecommast._TableName, telecommast.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string msgBody = "Notification from ERP. A Telecom Mast was posted.Details: ";
                msgBody = msgBody + "ID is " + telecommast.EntryID + ". ";
                if (crudAction == CrudAction.Create) msgBody = msgBody + "Created by " + telecommast.CreatedBy + ". ";
                if (crudAction == CrudAction.Edit) msgBody = msgBody + "Updated by " + telecommast.UpdatedBy + ". ";
                if (crudAction == CrudAction.Delete) msgBody = msgBody + "Deleted by " + telecommast.UpdatedBy + ". ";

                msgBody = msgBody + "  | BilledProperty ID: " + telecommast.BilledPropertyFK + ". ";
                // Nullable fields are skipped entirely when null, so the body has no empty labels.
                if (telecommast.MastId != null) msgBody = msgBody + "  | Mast Id: " + telecommast.MastId + ". ";
                // The "dd-MMM-yyyy" format gives a two-digit day, an abbreviated month name and a
                // four-digit year.
                if (telecommast.DateErected != null) msgBody = msgBody + "  | DateErected: " + telecommast.DateErected?.ToString("dd-MMM-yyyy") + ". ";
                // The custom format "#,##0;(#,##0); " writes 12345 as "12,345", -5 as "(5)", and
                // zero as a single space.
                if (telecommast.ErectedByFK != null) msgBody = msgBody + "  | ErectedBy ID: " + telecommast.ErectedByFK?.ToString("#,##0;(#,##0); ") + ". ";
                msgBody = msgBody + "  | HeightInMetres: " + telecommast.HeightInMetres + ". ";
                msgBody = msgBody + "  | IsPotable: " + telecommast.IsPotable + ". ";
                if (telecommast.DateAbandoned != null) msgBody = msgBody + "  | DateAbandoned: " + telecommast.DateAbandoned?.ToString("dd-MMM-yyyy") + ". ";
                if (telecommast.LastInspectionDate != null) msgBody = msgBody + "  | LastInspectionDate: " + telecommast.LastInspectionDate?.ToString("dd-MMM-yyyy") + ". ";
                if (telecommast.SysRef != null) msgBody = msgBody + "  | SysRef: " + telecommast.SysRef + ". ";
                // This first query only tests whether any attachment records exist.
                var attachments = await telecommast.TelecomMastAttachmentTelecomMastFKs("EntryID");
                if (attachments.Any())
                {
                    // PROCESS THE ATTACHMENTS
                    attachments = null;
                    // CHECK IF THERE ARE ANY ATTACHMENTS
                    var entityFolder = HttpContext.Current.Server.MapPath("../Areas/ProfileMaint/Content/Uploads/" + client + "/" + telecommast.EntryID.ToString());
                    // Without this folder the "Attachments:" heading is never added, even when
                    // attachment records exist.
                    if (Directory.Exists(entityFolder))
                    {
                        msgBody = msgBody + "<BR><BR>Attachments:";

                        // fileDir is the physical path one level above the request path; hostRoot
                        // is the request's scheme and authority.
                        var fileDir = HttpContext.Current.Server.MapPath("../");
                        var hostRoot = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var link = entityFolder.Replace(fileDir, hostRoot).Replace(@"\", "/");

                        // The list is fetched again because the first reference was set to null
                        // above.
                        var fileEntries = await telecommast.TelecomMastAttachmentTelecomMastFKs("EntryID");
                        foreach (var fileEntry in fileEntries)
                        {
                            // Null entries are skipped so that fileEntry.Filename below is never
                            // read on null.
                            if (fileEntry == null)
                                continue;
                            // A record whose file is missing from the folder produces no link.
                            if (!File.Exists(Path.Combine(entityFolder, fileEntry.Filename)))
                                continue;

                            // UrlEncode turns spaces into "+", which is then replaced with "%20",
                            // so "site plan.pdf" becomes "site%20plan.pdf".
                            var thislink = link + "/" + HttpUtility.UrlEncode(fileEntry.Filename).Replace("+", "%20");
                            // The URL serves as both the href and the visible link text.
                            msgBody = msgBody + "<br/><a href=\"" + thislink + "\">" + thislink + "</a>";
                            thislink = null;
                        }
                        fileDir = null;
                        hostRoot = null;
                        link = null;
                        fileEntries = null;
                    }
                    entityFolder = null;
                }

                // EMAIL TO THE USER
                var emailList = emailAddress;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The body can now mix plain text with HTML <br/> and <a> tags from the attachment
                // section.
                await SendMail(emailList, userEmail, "", "", msgBody, "Notification " + client.ToUpper() + " - TelecomMast was Posted", true, "");

                emailList = null;
                userEmail = null;
                msgBody = null;
            }

            // SEND SMS
            if (smsAddress != "")
            {
                // Only the client name is included, not the mast details.
                await SendSMS(smsAddress, "A Telecom Mast was posted just now by " + client + ". Please check your email.", "", "Est Time of Delivery", "", "");
            }

            client = null;
            smsAddress = null;
            emailAddress = null;
        }

        #endregion TelecomMasts

        // TELECOMMAST ATTACHMENTS
        #region TelecomMastAttachments

        public async static Task PostTelecomMastAttachmentExecute(TelecomMastAttachment telecommastattachment, CrudAction crudAction)
        {
        }

        /// <summary>
        /// The attachment's own recipient lists decide whether anything is sent, but the email
        /// itself goes out through the mast overload.
        /// </summary>
        public async static Task NotifyAfterPost(TelecomMastAttachment telecommastattachment, CrudAction crudAction, string files = "", bool sendSMS = true)
        {
            string client = GetClientName();

            string emailAddress = "";
            string smsAddress = "";

            // SETUP THE DISTRIBUTION LIST
            (emailAddress, smsAddress) = await GetEmailSmsAddress(telecommastattachment._TableName, telecommastattachment.EntryID, emailAddress, smsAddress);

            // The mast notification runs only when the attachment's email list is non-empty.
            if (emailAddress != "")
            {
                // NOTIFY ABOUT THE OWNING TELECOM MAST
                if (telecommastattachment.TelecomMastFK > 0)
                {
                    // The mast overload looks up its own recipients from the mast's _TableName and
                    // EntryID, so the email goes to the mast's list, not the attachment's. The
                    // mast overload may also send the mast's own SMS, in addition to the one
                    // below.
                    await NotifyAfterPost(telecommastattachment.TelecomMastTelecomMastFK, crudAction, files, sendSMS);
                }
            }

            // SEND SMS
            if (smsAddress != "")
            {
                // This SMS uses the attachment's list and is sent whether or not the mast
                // notification ran.
                await SendSMS(smsAddress, "A Telecom Mast Attachment was posted just now by " + client + ". Please check your email.", "", "Est Time of Delivery", "", "");
            }

            client = null;
            smsAddress = null;
            emailAddress = null;
        }

        #endregion TelecomMastAttachments
    }
}
