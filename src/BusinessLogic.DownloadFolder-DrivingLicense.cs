using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Per-entity hooks. ValidateBeforePost runs before a record is saved. NotifyAfterPost runs
    /// after a create, edit or delete and sends a mail and a text to the addresses found for that
    /// table and entry.
    /// </summary>
    public partial class BusinessLogic
    {
        /// <summary>
        /// Send notification to Admin after post
        /// </summary>
        public async static Task NotifyAfterPost(DownloadFolder DownloadFolder, Utils.CrudAction DownloadFolderAction, string SMSString, bool IsMailAttachment)
        {
            string ClientName = Utils.GetClientName();
            string EmailToString = "";
            string SMSToString = "";

            (EmailToString, SMSToString) = await Utils.GetEmailSmsAddress(DownloadFolder._TableName, DownloadFolder.EntryID, EmailToString, SMSToString);

            if (EmailToString != "")
            {
                string mailBody = global::A.OTWB.B(3582594);
                mailBody += global::A.OTWB.B(2951020) + DownloadFolder.EntryID + global::A.OTWB.B(1490130);
                // Only one of these three lines can match. Create shows CreatedBy, Edit and Delete
                // show UpdatedBy, and any other action adds no user line.
                if (DownloadFolderAction == Utils.CrudAction.Create) mailBody += global::A.OTWB.B(2951041) + DownloadFolder.CreatedBy + global::A.OTWB.B(1490130);
                if (DownloadFolderAction == Utils.CrudAction.Edit) mailBody += global::A.OTWB.B(2951066) + DownloadFolder.UpdatedBy + global::A.OTWB.B(1490130);
                if (DownloadFolderAction == Utils.CrudAction.Delete) mailBody += global::A.OTWB.B(2951089) + DownloadFolder.UpdatedBy + global::A.OTWB.B(1490130);
                mailBody += global::A.OTWB.B(3582738) + DownloadFolder.FolderName + global::A.OTWB.B(1490130);
                // The parent line appears only for folders that have a parent.
                if (DownloadFolder.ParentFK != null) mailBody += global::A.OTWB.B(2959059) + DownloadFolder.ParentFK?.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                mailBody += global::A.OTWB.B(3582765) + DownloadFolder.IsPublic + global::A.OTWB.B(1490130);
                mailBody += global::A.OTWB.B(3582784) + DownloadFolder.IsEmployee + global::A.OTWB.B(1490130);
                mailBody += global::A.OTWB.B(3582807) + DownloadFolder.IsCustomer + global::A.OTWB.B(1490130);
                if (DownloadFolder.SysRef != null) mailBody += global::A.OTWB.B(2951187) + DownloadFolder.SysRef + global::A.OTWB.B(1490130);
                ICollection<DownloadFolderAttachment> childRecords;
                // This fetch only tests whether any attachments exist. The loop below fetches them
                // again.
                childRecords = await DownloadFolder.DownloadFolderAttachmentDownloadFolderFKs(global::A.OTWB.B(2954852));
                if (childRecords.Any())
                {
                    childRecords = null;
                    // Uploads sit in one folder per client and record, keyed by ClientName and
                    // EntryID. The link section is added only when this folder exists on disk.
                    String clientuploadFolder = HttpContext.Current.Server.MapPath(global::A.OTWB.B(3582830) + ClientName + global::A.OTWB.B(9524) + DownloadFolder.EntryID.ToString());
                    if (Directory.Exists(clientuploadFolder))
                    {
                        mailBody += global::A.OTWB.B(2954964);
                        string clientuploadFolderMapped = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        string clientuploadFolderUrl = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);
                        // Turns the physical path of the record's folder into a URL prefix by
                        // swapping the mapped root for the request's scheme and authority. If
                        // clientuploadFolder does not contain that mapped root, the prefix stays a
                        // disk path.
                        String uploadFolderMapped = clientuploadFolder.Replace(clientuploadFolderMapped, clientuploadFolderUrl).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));
                        foreach (DownloadFolderAttachment DownloadFolderAttachment in await DownloadFolder.DownloadFolderAttachmentDownloadFolderFKs(global::A.OTWB.B(2954852)))
                        {
                            if (DownloadFolderAttachment == null) continue;
                            // Attachments whose file is missing from disk are left out of the mail
                            // rather than failing it. Path.Combine throws if Filename is null.
                            if (!File.Exists(Path.Combine(clientuploadFolder, DownloadFolderAttachment.Filename)))
                                continue;
                            // The file name is URL-encoded so its characters cannot break the
                            // link, and one more substitution is applied to the encoded result.
                            String link = uploadFolderMapped + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(DownloadFolderAttachment.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
                            // The same link is used both as the target and as the visible text.
                            mailBody += global::A.OTWB.B(2955077) + link + global::A.OTWB.B(2955096) + link + global::A.OTWB.B(2955101);
                        }
                    }

                }

                // The mail is sent from the current user's address. ToUpper uses the current
                // culture, so the client name in the subject can vary with server locale.
                await Utils.SendMail(EmailToString, await CommonBusinessLogic.GetUserEmail(), "", "", mailBody, global::A.OTWB.B(1490557) + ClientName.ToUpper() + global::A.OTWB.B(3582927));
            }
            if (SMSToString != "")
            {
                // The text carries only the client name between fixed text, never the record's
                // fields.
                await Utils.SendSMS(SMSToString, global::A.OTWB.B(3582958) + ClientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Validate record before post
        /// </summary>
        #if REPEAT // built in BusinessLogic.DeathsAttachment-EmailReceivedAttachment.cs
        public async static Task ValidateBeforePost(DownloadFolderAttachment DownloadFolderAttachment, Utils.CrudAction DownloadFolderAttachmentAction)
        {
        }
        #endif

        /// <summary>
        /// Send notification to Admin after post
        /// </summary>
        public async static Task NotifyAfterPost(DownloadFolderAttachment DownloadFolderAttachment, Utils.CrudAction DownloadFolderAttachmentAction, string SMSString, bool IsMailAttachment)
        {
            string ClientName = Utils.GetClientName();
            string EmailToString = "";
            string SMSToString = "";

            (EmailToString, SMSToString) = await Utils.GetEmailSmsAddress(DownloadFolderAttachment._TableName, DownloadFolderAttachment.EntryID, EmailToString, SMSToString);

            if (EmailToString != "")
            {
                // An attachment gets no mail of its own. It reuses its parent folder's mail with
                // the same action, and only when the folder key is positive. The folder overload
                // runs its own address lookup and may also send its own text.
                if (DownloadFolderAttachment.DownloadFolderFK > 0)
                    await BusinessLogic.NotifyAfterPost(DownloadFolderAttachment.DownloadFolderDownloadFolderFK, DownloadFolderAttachmentAction, SMSString, IsMailAttachment);
            }
            if (SMSToString != "")
            {
                await Utils.SendSMS(SMSToString, global::A.OTWB.B(3583041) + ClientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Validate record before post
        /// </summary>
        #if REPEAT // built in BusinessLogic.DeathsAttachment-EmailReceivedAttachment.cs
        public async static Task ValidateBeforePost(DownloadFolderAttachmentType DownloadFolderAttachmentType, Utils.CrudAction DownloadFolderAttachmentTypeAction)
        {
        }
        #endif

        /// <summary>
        /// Send notification to Admin after post
        /// </summary>
        public async static Task NotifyAfterPost(DownloadFolderAttachmentType DownloadFolderAttachmentType, Utils.CrudAction DownloadFolderAttachmentTypeAction, string SMSString, bool IsMailAttachment)
        {
            string ClientName = Utils.GetClientName();
            string EmailToString = "";
            string SMSToString = "";

            (EmailToString, SMSToString) = await Utils.GetEmailSmsAddress(DownloadFolderAttachmentType._TableName, DownloadFolderAttachmentType.EntryID, EmailToString, SMSToString);

            if (EmailToString != "")
            {
                string mailBody = global::A.OTWB.B(3583146);
                mailBody += global::A.OTWB.B(2951020) + DownloadFolderAttachmentType.EntryID + global::A.OTWB.B(1490130);
                if (DownloadFolderAttachmentTypeAction == Utils.CrudAction.Create) mailBody += global::A.OTWB.B(2951041) + DownloadFolderAttachmentType.CreatedBy + global::A.OTWB.B(1490130);
                if (DownloadFolderAttachmentTypeAction == Utils.CrudAction.Edit) mailBody += global::A.OTWB.B(2951066) + DownloadFolderAttachmentType.UpdatedBy + global::A.OTWB.B(1490130);
                if (DownloadFolderAttachmentTypeAction == Utils.CrudAction.Delete) mailBody += global::A.OTWB.B(2951089) + DownloadFolderAttachmentType.UpdatedBy + global::A.OTWB.B(1490130);
                // The type name and its IsRequired flag are the only type-specific lines. A type
                // has no attachment links.
                mailBody += global::A.OTWB.B(3583322) + DownloadFolderAttachmentType.DocumentDownloadAttachmentTypeName + global::A.OTWB.B(1490130);
                mailBody += global::A.OTWB.B(2955534) + DownloadFolderAttachmentType.IsRequired + global::A.OTWB.B(1490130);

                await Utils.SendMail(EmailToString, await CommonBusinessLogic.GetUserEmail(), "", "", mailBody, global::A.OTWB.B(1490557) + ClientName.ToUpper() + global::A.OTWB.B(3583403));
            }
            if (SMSToString != "")
            {
                await Utils.SendSMS(SMSToString, global::A.OTWB.B(3583462) + ClientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Validate record before post
        /// </summary>
        public async static Task ValidateBeforePost(DrivingLicense DrivingLicense, Utils.CrudAction DrivingLicenseAction)
        {
            // Each linked customer is validated only when its key is set. A record with neither
            // key passes without any check.
            if (DrivingLicense.DrivingSchoolFK != null)
                await CommonBusinessLogic.ValidateCustomer(DrivingLicense.CorporateDrivingSchoolFK);
            
            if (DrivingLicense.NoncorporateFK != null)
                await CommonBusinessLogic.ValidateCustomer(DrivingLicense.NoncorporateNoncorporateFK);
        }

        /// <summary>
        /// Send notification to Admin after post
        /// </summary>
        #if REPEAT // built in BusinessLogic.DrivingLicense-EmailFolder.cs
        public async static Task NotifyAfterPost(DrivingLicense DrivingLicense, Utils.CrudAction DrivingLicenseAction, string SMSString, bool IsMailAttachment)
        {
            string ClientName = Utils.GetClientName();
            string EmailToString = "";
            string SMSToString = "";

            (EmailToString, SMSToString) = await Utils.GetEmailSmsAddress(DrivingLicense._TableName, DrivingLicense.EntryID, EmailToString, SMSToString);

            if (EmailToString != "")
            {
                string mailBody = global::A.OTWB.B(43582634);
                mailBody += global::A.OTWB.B(2951020) + DrivingLicense.EntryID + global::A.OTWB.B(1490130);
                if (DrivingLicenseAction == Utils.CrudAction.Create) mailBody += global::A.OTWB.B(2951041) + DrivingLicense.CreatedBy + global::A.OTWB.B(1490130);
                if (DrivingLicenseAction == Utils.CrudAction.Edit) mailBody += global::A.OTWB.B(2951066) + DrivingLicense.UpdatedBy + global::A.OTWB.B(1490130);
                if (DrivingLicenseAction == Utils.CrudAction.Delete) mailBody += global::A.OTWB.B(2951089) + DrivingLicense.UpdatedBy + global::A.OTWB.B(1490130);
                // F0 prints the key with no decimal places.
                if (DrivingLicense.DrivingSchoolFK != null) mailBody += global::A.OTWB.B(43582653) + DrivingLicense.DrivingSchoolFK?.ToString("F0") + global::A.OTWB.B(1490130);
                if (DrivingLicense.NoncorporateFK != null) mailBody += global::A.OTWB.B(42696423) + DrivingLicense.NoncorporateFK?.ToString("F0") + global::A.OTWB.B(1490130);
                ICollection<DrivingLicenseAttachment> childRecords;
                childRecords = await DrivingLicense.DrivingLicenseAttachmentDrivingLicenseFKs(global::A.OTWB.B(2954852));
                if (childRecords.Any())
                {
                    childRecords = null;
                    // Same per-client, per-record upload folder layout as for download folders,
                    // keyed by this licence's EntryID.
                    String clientuploadFolder = HttpContext.Current.Server.MapPath(global::A.OTWB.B(43582672) + ClientName + global::A.OTWB.B(9524) + DrivingLicense.EntryID.ToString());
                    if (Directory.Exists(clientuploadFolder))
                    {
                        mailBody += global::A.OTWB.B(2954964);
                        string clientuploadFolderMapped = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        // The base URL comes from the current request, so this needs a live
                        // HttpContext. Links point at whichever host served the request.
                        string clientuploadFolderUrl = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);
                        String uploadFolderMapped = clientuploadFolder.Replace(clientuploadFolderMapped, clientuploadFolderUrl).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));
                        foreach (DrivingLicenseAttachment DrivingLicenseAttachment in await DrivingLicense.DrivingLicenseAttachmentDrivingLicenseFKs(global::A.OTWB.B(2954852)))
                        {
                            if (DrivingLicenseAttachment == null) break;
                            if (!File.Exists(Path.Combine(clientuploadFolder, DrivingLicenseAttachment.Filename)))
                                continue;
                            String link = uploadFolderMapped + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(DrivingLicenseAttachment.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
                            mailBody += global::A.OTWB.B(2955077) + link + global::A.OTWB.B(2955096) + link + global::A.OTWB.B(2955101);
                        }
                    }

                }

                await Utils.SendMail(EmailToString, await CommonBusinessLogic.GetUserEmail(), "", "", mailBody, global::A.OTWB.B(1490557) + ClientName.ToUpper() + global::A.OTWB.B(43582693));
            }
            if (SMSToString != "")
            {
                await Utils.SendSMS(SMSToString, global::A.OTWB.B(43582768) + ClientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        #endif
    }
}
