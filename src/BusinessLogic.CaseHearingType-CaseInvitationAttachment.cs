/*
 * Sends email and SMS notices after a case hearing type, an investigating officer record, a case
 * invitation or an invitation attachment is created, updated or deleted, and runs validation hooks
 * for some of these entities. Each notice method first asks GetEmailSmsAddress for recipients,
 * using the entity's table name and entry ID. When an address comes back, it builds an HTML body
 * in a StringBuilder and sends it with SendMail. When a phone number comes back, it sends a short
 * SMS through SendSMS, and the two channels do not depend on each other. CrudActionVerb supplies
 * the past-tense wording used in both channels, and the case invitation email also links to
 * attachment files found on disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Turns a CRUD action into the past-tense word used in message text, so Create gives
        /// "Created", Edit gives "Updated" and Delete gives "Deleted". Any other enum value falls
        /// back to its own name through ToString.
        /// </summary>
        private static string CrudActionVerb(CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) return "Created";
            if (crudAction == CrudAction.Edit) return "Updated";
            if (crudAction == CrudAction.Delete) return "Deleted";
            return crudAction.ToString();
        }

        /// <summary>
        /// UNIT CompanyGetHearingTypes CRUD NOTIFICATION
        /// </summary>
        /// <param name="c"></param>
        /// <param name="crudAction"></param>
        /// <returns></returns>
        public async Task CompanyGetHearingTypesCrudNotification(CaseHearingType c, CrudAction crudAction)
        {
            // The client name from GetClientName is shown as-is in the SMS and upper-cased in the
            // email title.
            string UserId = GetClientName();
            string stUserMailInform = string.Empty;
            string stUserPhoneInform = string.Empty;

            #region emailandSms
            (stUserMailInform, stUserPhoneInform) = await GetEmailSmsAddress(c._TableName, c.EntryID, stUserMailInform, stUserPhoneInform);
            #endregion

            #region Email
            // The email is built only when the lookup returned a non-empty address string; the SMS
            // step below runs either way.
            if (!string.IsNullOrEmpty(stUserMailInform))
            {
                // The numeric prefix is part of the message text, and each entity uses its own:
                // 001 here, 017, 007 and 008 in the methods below.
                StringBuilder inforHolder = new StringBuilder("001. Case Hearing Type has been " + CrudActionVerb(crudAction) + ". Details of the Case Hearing Type:<br>");
                inforHolder.Append("Entry ID: " + c.EntryID.ToString() + "<br>");

                // Create reports CreatedBy, while both Edit and Delete report UpdatedBy, so a
                // delete names whoever is in the record's updater field.
                if (crudAction == CrudAction.Create)
                    inforHolder.Append("Created by: " + c.CreatedBy.ToString() + "<br>");
                if (crudAction == CrudAction.Edit)
                    inforHolder.Append("Updated by: " + c.UpdatedBy.ToString() + "<br>");
                if (crudAction == CrudAction.Delete)
                    inforHolder.Append("Deleted by: " + c.UpdatedBy.ToString() + "<br>");

                inforHolder.Append("Hearing Type Name: " + c.HearingTypeName + "<br>");
                //Send an email...
                string st_Subject = stUserMailInform;
                // The sender is the address returned by CommonBusinessLogic.GetUserEmail for the
                // current user.
                string st_SenderAddress = await CommonBusinessLogic.GetUserEmail();
                // The attachment flag is true, but the path is empty and the file array has no
                // entries, so no file name is handed to SendMail.
                bool bool_isAttachment = true; string st_PHysiclaFilePath = "";
                string[] files = new string[] { };
                // The looked-up recipient string is passed as the first argument, and the title
                // embeds the upper-cased client name; for example, client "clerk" gives "LIMSKE -
                // CLERK - Notification - ...".
                await SendMail(st_Subject, st_SenderAddress, "", "", inforHolder.ToString(), "LIMSKE - " + UserId.ToUpper() + " - Notification - please click on the link below for more information", bool_isAttachment, st_PHysiclaFilePath, files);
            }
            #endregion

            #region SMS
            // The SMS is sent whenever a phone number was found, even when no email address was
            // found.
            if (!string.IsNullOrEmpty(stUserPhoneInform))
            {
                // Send an SMS
                string st_MobileNos = stUserPhoneInform;
                string st_Message = "001. Case Hearing Type has been " + CrudActionVerb(crudAction) + ". Please refer to your email for more information - " + UserId + ". Thank you.";
                // The same empty strings and "0" are passed to SendSMS in every SMS call in this
                // class.
                await SendSMS(st_MobileNos, st_Message, "", "0", "", "");
            }
            #endregion
        }

        /// <summary>
        /// UNIT CaseInvestigatingPoliceOfficer CRUD VALIDATION
        /// </summary>
        /// <param name="c"></param>
        /// <param name="crudAction"></param>
        /// <returns></returns>
        public async Task CaseInvestigatingPoliceOfficerCrudValidation(CaseInvestigatingPoliceOfficer c, CrudAction crudAction)
        {
        }

        /// <summary>
        /// UNIT CaseInvestigatingPoliceOfficer CRUD NOTIFICATION
        /// </summary>
        /// <param name="c"></param>
        /// <param name="crudAction"></param>
        /// <param name="emailSubject"></param>
        /// <param name="IsCustomEmail"></param>
        /// <returns></returns>
        public async Task CaseInvestigatingPoliceOfficerCrudNotification(CaseInvestigatingPoliceOfficer c, CrudAction crudAction, string emailSubject, bool IsCustomEmail)
        {
            // Same flow as the hearing-type notice, but the header and SMS also name the acting
            // client.
            string UserId = GetClientName();
            string stUserMailInform = string.Empty;
            string stUserPhoneInform = string.Empty;

            #region emailandSms
            (stUserMailInform, stUserPhoneInform) = await GetEmailSmsAddress(c._TableName, c.EntryID, stUserMailInform, stUserPhoneInform);
            #endregion

            #region Email
            if (!string.IsNullOrEmpty(stUserMailInform))
            {
                // The acting client is named after the fixed "Mr. / Mrs. / Ms." wording in both
                // the email header and the SMS.
                StringBuilder inforHolder = new StringBuilder("017. Case Investigating Police Officer has been " + CrudActionVerb(crudAction) + " by Mr. / Mrs. / Ms. " + UserId + ". Details of the Case Investigating Police Officer:<br>");
                inforHolder.Append("Entry ID: " + c.EntryID.ToString() + "<br>");

                if (crudAction == CrudAction.Create)
                    inforHolder.Append("Created by: " + c.CreatedBy.ToString() + "<br>");
                if (crudAction == CrudAction.Edit)
                    inforHolder.Append("Updated by: " + c.UpdatedBy.ToString() + "<br>");
                if (crudAction == CrudAction.Delete)
                    inforHolder.Append("Deleted by: " + c.UpdatedBy.ToString() + "<br>");

                // Foreign keys are printed as raw values with ToString, not resolved to names.
                inforHolder.Append("Judicial caseFK: " + c.JudicialCaseFK.ToString() + "<br>");
                inforHolder.Append("Ipofk: " + c.IpoFK.ToString() + "<br>");
                // The start date is written day first with a four-digit year, in the fixed pattern
                // dd/MM/yyyy.
                inforHolder.Append("Date Started: " + c.DateStarted.ToString("dd/MM/yyyy") + "<br>");

                // Optional fields are appended only when set, so a missing stop date or reference
                // leaves no empty line in the body.
                if (c.DateStopped != null)
                    inforHolder.Append("Date Stopped: " + c.DateStopped.Value.ToString("dd/MM/yyyy") + "<br>");
                if (c.SysRef != null)
                    inforHolder.Append("System-generated Ref: " + c.SysRef + "<br>");
                //Send an email...
                string st_Subject = stUserMailInform;
                string st_SenderAddress = await CommonBusinessLogic.GetUserEmail();
                bool bool_isAttachment = true; string st_PHysiclaFilePath = "";
                string[] files = new string[] { };
                await SendMail(st_Subject, st_SenderAddress, "", "", inforHolder.ToString(), "LIMSKE - " + UserId.ToUpper() + " - Notification - please click on the link below for more information", bool_isAttachment, st_PHysiclaFilePath, files);
            }
            #endregion

            #region SMS
            if (!string.IsNullOrEmpty(stUserPhoneInform))
            {
                // Send an SMS
                string st_MobileNos = stUserPhoneInform;
                string st_Message = "017. Case Investigating Police Officer has been " + CrudActionVerb(crudAction) + " by Mr. / Mrs. / Ms. " + UserId + ". Please refer to your email for more information. Thank you.";
                await SendSMS(st_MobileNos, st_Message, "", "0", "", "");
            }
            #endregion
        }

        /// <summary>
        /// CaseInvitationCrudValidation
        /// </summary>
        /// <param name="c"></param>
        /// <param name="crudAction"></param>
        /// <returns></returns>
        public async Task CaseInvitationCrudValidation(CaseInvitation c, CrudAction crudAction)
        {
            // Validation checks only the invited customer key through ValidateCustomer. Any
            // exception it raises leaves this method unchanged, because nothing here catches it.
            await CommonBusinessLogic.ValidateCustomer(c.CustomerInvitedFK);
        }

        /// <summary>
        /// CaseInvitationCrudNotification
        /// </summary>
        /// <param name="c"></param>
        /// <param name="crudAction"></param>
        /// <param name="emailSubject"></param>
        /// <param name="IsCustomEmail"></param>
        /// <returns></returns>
        public async Task CaseInvitationCrudNotification(CaseInvitation c, CrudAction crudAction, string emailSubject, bool IsCustomEmail)
        {
            string UserId = GetClientName();
            string stUserMailInform = string.Empty;
            string stUserPhoneInform = string.Empty;

            #region emailandSms
            (stUserMailInform, stUserPhoneInform) = await GetEmailSmsAddress(c._TableName, c.EntryID, stUserMailInform, stUserPhoneInform);
            #endregion

            #region Email
            if (!string.IsNullOrEmpty(stUserMailInform))
            {
                // Header for case invitations; unlike the other headers, it has no "has been"
                // before the verb.
                StringBuilder inforHolder = new StringBuilder("007. Case Invitation " + CrudActionVerb(crudAction) + " by Mr. / Mrs. / Ms. " + UserId + ". Details of the Case Invitation:<br>");
                inforHolder.Append("Entry ID: " + c.EntryID.ToString() + "<br>");

                if (crudAction == CrudAction.Create)
                    inforHolder.Append("Created by: " + c.CreatedBy.ToString() + "<br>");
                if (crudAction == CrudAction.Edit)
                    inforHolder.Append("Updated by: " + c.UpdatedBy.ToString() + "<br>");
                if (crudAction == CrudAction.Delete)
                    inforHolder.Append("Deleted by: " + c.UpdatedBy.ToString() + "<br>");

                inforHolder.Append("Judicial caseFK: " + c.JudicialCaseFK.ToString() + "<br>");
                inforHolder.Append("Invited FK: " + c.InvitedFK.ToString() + "<br>");
                // The expected date uses the fixed dd/MM/yyyy pattern, while InvitedTo and
                // InvitedAs below use the ResourceCS.FD_DATE format string.
                inforHolder.Append("Expected Appearance Date: " + c.ExpectedAppearanceDate.ToString("dd/MM/yyyy") + "<br>");
                if (c.InvitedTo != null)
                    inforHolder.Append("Invited To: " + c.InvitedTo.Value.ToString(ResourceCS.FD_DATE) + "<br>");
                if (c.InvitedAs != null)
                    inforHolder.Append("Invited As: " + c.InvitedAs.Value.ToString(ResourceCS.FD_DATE) + "<br>");
                if (c.ActualAppearnceDate != null)
                    inforHolder.Append("Actual Appearnce Date: " + c.ActualAppearnceDate.Value.ToString("dd/MM/yyyy") + "<br>");
                inforHolder.Append("Invited by: " + c.InvitedBy.ToString() + "<br>");
                if (c.SysRef != null)
                    inforHolder.Append("System-generated Ref: " + c.SysRef + "<br>");

                // Attachments
                ICollection<CaseInvitationAttachment> valueCaseInvitationAttachmentCaseInvitationFKList = await c.CaseInvitationAttachmentCaseInvitationFKs(ResourceCS.passedPropertyName);
                if (valueCaseInvitationAttachmentCaseInvitationFKList.Any())
                {
                    // The list is dropped after the check; it is fetched again inside the folder
                    // check below before the loop.
                    valueCaseInvitationAttachmentCaseInvitationFKList = default;
                    // The physical folder is built from the app-relative "~/Frontend", the
                    // invitation landing folder constant, the client name, "/" and the entry ID,
                    // then mapped with Server.MapPath. This depends on HttpContext.Current being
                    // set for the current request.
                    string valueUPLOAD_PHYSICAL_LANDING_FOLDER_PATH_CASEINVITATION = HttpContext.Current.Server.MapPath(@"~/Frontend" + CommonBusinessLogic.UPLOAD_VIRTUAL_LANDING_FOLDER_CASEINVITATION + UserId + httpForwardSlashString + c.EntryID);
                    // If that folder does not exist, no "Attached Files" heading is written, even
                    // though attachment records exist.
                    if (System.IO.Directory.Exists(valueUPLOAD_PHYSICAL_LANDING_FOLDER_PATH_CASEINVITATION))
                    {

                        inforHolder.Append("Attached Files:" + CommonBusinessLogic.HTML_LINE_BREAK);
                        var valueUploadPhysicalLandingFolderPath = HttpContext.Current.Server.MapPath(CommonBusinessLogic.UPLOAD_PHYSICAL_FOLDER_PATH);
                        // The public root is the request's scheme, then
                        // CommonBusinessLogic.symmbolsFragmentIdentifier, then the host authority
                        // and a trailing slash.
                        var valueRootUrl = HttpContext.Current.Request.Url.Scheme + CommonBusinessLogic.symmbolsFragmentIdentifier + HttpContext.Current.Request.Url.Authority
                            + httpForwardSlashString;
                        // The physical path becomes a URL in two steps. First, the mapped upload
                        // root prefix is replaced by the public root. Then the backslash format
                        // constant is replaced by forward slashes. If the folder does not start
                        // with the mapped root, the first replace has no effect.
                        var valueUPLOAD_VIRTUAL_LANDING_FOLDER_SUBJECTS = valueUPLOAD_PHYSICAL_LANDING_FOLDER_PATH_CASEINVITATION
                            .Replace(valueUploadPhysicalLandingFolderPath, valueRootUrl)
                            .Replace(CommonBusinessLogic.UPLOAD_PHYSICAL_LANDING_FOLDER_BACKLASH_PATH_FORMAT, httpForwardSlashString);
                        ICollection<CaseInvitationAttachment> valueCaseInvitationAttachmentCaseInvitationFKList1 = await c.CaseInvitationAttachmentCaseInvitationFKs(ResourceCS.passedPropertyName);
                        foreach (CaseInvitationAttachment value in valueCaseInvitationAttachmentCaseInvitationFKList1)
                        {
                            // Null entries in the collection are skipped rather than failing the
                            // loop.
                            if (value != null)
                            {
                                // A record gets a link only when a file with its Filename exists
                                // in the folder, so records whose files are absent are silently
                                // left out.
                                if (System.IO.File.Exists(System.IO.Path.Combine(valueUPLOAD_PHYSICAL_LANDING_FOLDER_PATH_CASEINVITATION, value.Filename)))
                                {
                                    // The file name is URL-encoded, then occurrences of
                                    // ResourceCS.symbolsAndChars are replaced with
                                    // ResourceCS.spacestr before it is appended to the folder URL.
                                    var EncodedFileName = valueUPLOAD_VIRTUAL_LANDING_FOLDER_SUBJECTS
                                        + httpForwardSlashString + System.Web.HttpUtility.UrlEncode(value.Filename)
                                    .Replace(ResourceCS.symbolsAndChars, ResourceCS.spacestr);
                                    inforHolder.Append("<a href=");
                                    // The same URL serves as both the href and the visible link
                                    // text, and target _blank opens it in a new window or tab.
                                    inforHolder.Append(@"""" + EncodedFileName + @""" target=""_blank"">");
                                    inforHolder.Append(EncodedFileName);
                                    inforHolder.Append("</a>" + CommonBusinessLogic.HTML_LINE_BREAK);
                                }
                            }
                        }
                    }
                    // The folder path is cleared whether or not the folder existed.
                    valueUPLOAD_PHYSICAL_LANDING_FOLDER_PATH_CASEINVITATION = default;
                }
                //Send an email...
                string st_Subject = stUserMailInform;
                string st_SenderAddress = await CommonBusinessLogic.GetUserEmail();
                bool bool_isAttachment = true; string st_PHysiclaFilePath = "";
                string[] files = new string[] { };
                await SendMail(st_Subject, st_SenderAddress, "", "", inforHolder.ToString(), "LIMSKE - " + UserId.ToUpper() + " - Notification - please click on the link below for more information", bool_isAttachment, st_PHysiclaFilePath, files);
            }
            #endregion

            #region SMS
            if (!string.IsNullOrEmpty(stUserPhoneInform))
            {
                // Send an SMS
                string st_MobileNos = stUserPhoneInform;
                string st_Message = "007. Case Invitation " + CrudActionVerb(crudAction) + " by Mr. / Mrs. / Ms. " + UserId + ". Please refer to your email for more information. Thank you.";
                await SendSMS(st_MobileNos, st_Message, "", "0", "", "");
            }
            #endregion
        }

        /// <summary>
        /// UNIT CaseInvitationAttachmentCrudValidation
        /// </summary>
        /// <param name="c"></param>
        /// <param name="crudAction"></param>
        /// <returns></returns>
        public async Task CaseInvitationAttachmentCrudValidation(CaseInvitationAttachment c, CrudAction crudAction)
        {
        }

        /// <summary>
        /// UNIT CaseInvitationAttachmentCRUDNotification
        /// </summary>
        /// <param name="c"></param>
        /// <param name="crudAction"></param>
        /// <param name="emailSubject"></param>
        /// <param name="IsCustomEmail"></param>
        /// <returns></returns>
        public async Task CaseInvitationAttachmentCRUDNotification(CaseInvitationAttachment c, CrudAction crudAction, string emailSubject, bool IsCustomEmail)
        {
            // Unlike the other notice methods, all of this method's work is wrapped in a try
            // block.
            try
            {
                string UserId = GetClientName();
                string stUserMailInform = string.Empty;
                string stUserPhoneInform = string.Empty;

                #region emailandSms
                (stUserMailInform, stUserPhoneInform) = await GetEmailSmsAddress(c._TableName, c.EntryID, stUserMailInform, stUserPhoneInform);
                #endregion

                #region Email
                if (!string.IsNullOrEmpty(stUserMailInform))
                {
                    // Header for attachment notices, prefix 008; the body lists only the parent
                    // invitation key, not the file name.
                    StringBuilder inforHolder = new StringBuilder("008. Case Invitation Attachment " + CrudActionVerb(crudAction) + " by Mr. / Mrs. / Ms. " + UserId + ". Details of the Case Invitation Attachment:<br>");
                    inforHolder.Append("Entry ID: " + c.EntryID.ToString() + "<br>");

                    if (crudAction == CrudAction.Create)
                        inforHolder.Append("Created by: " + c.CreatedBy.ToString() + "<br>");
                    if (crudAction == CrudAction.Edit)
                        inforHolder.Append("Updated by: " + c.UpdatedBy.ToString() + "<br>");
                    if (crudAction == CrudAction.Delete)
                        inforHolder.Append("Deleted by: " + c.UpdatedBy.ToString() + "<br>");

                    inforHolder.Append("Case Invitation FK: " + c.CaseInvitationFK.ToString() + "<br>");
                    //Send an email...
                    string st_Subject = stUserMailInform;
                    // A null sender from GetUserEmail is turned into an empty string here, which
                    // the other methods do not do.
                    string st_SenderAddress = await CommonBusinessLogic.GetUserEmail() ?? "";
                    // The attachment flag is false here, while the other notice methods pass true.
                    bool bool_isAttachment = false; string st_PHysiclaFilePath = "";
                    string[] files = new string[] { };
                    // Task.Run runs the lambda on a thread-pool thread and unwraps the task
                    // SendMail returns, so the await finishes only when the send does.
                    await Task.Run(() => SendMail(st_Subject, st_SenderAddress, "", "", inforHolder.ToString(), "LIMSKE - " + UserId.ToUpper() + " - Notification - please click on the link below for more information", bool_isAttachment, st_PHysiclaFilePath, files));
                }
                #endregion

                #region SMS
                if (!string.IsNullOrEmpty(stUserPhoneInform))
                {
                    // Send an SMS
                    string st_MobileNos = stUserPhoneInform;
                    string st_Message = "008. Case Invitation Attachment " + CrudActionVerb(crudAction) + " by Mr. / Mrs. / Ms. " + UserId + ". Please refer to your email for more information. Thank you.";
                    // The SMS send is also run through Task.Run, so it follows the same unwrapped
                    // await as the email.
                    await Task.Run(() => SendSMS(st_MobileNos, st_Message, "", "0", "", ""));
                }
                #endregion
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
