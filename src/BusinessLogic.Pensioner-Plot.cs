/*
 * Builds and sends change notifications for three record types: pensioners, pensioner
 * verifications and plots. Each method joins labelled field values from the record into one
 * message body. It then adds links to attachment files found on disk under a per-client, per-entry
 * folder, turning their physical paths into URLs taken from the current request. The first two
 * methods look up email and SMS recipients for the record and use each channel only when its list
 * is non-empty. The plot method emails the record's primary address, gated by
 * Utils.ExternalLogAppInUse, and all three read HttpContext.Current, so they must run inside a web
 * request.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Internal;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using static ErpWeb.Services.MyCode.Utils;
using File = System.IO.File;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {   
        /// <summary>
        /// Notifies recipients of a pensioner record change. Action picks the actor line: Create
        /// adds CreatedBy, Edit adds UpdatedBy, and Delete adds UpdatedBy under the deleted-by
        /// label. Any other action adds no actor line. Email and SMS are handled independently, so
        /// a record with only SMS recipients still gets the text.
        /// </summary>
        public async Task MyUpdateRecord(Pensioner P, CrudAction Action)
        {
            // The client name scopes the attachment folder and also appears in the mail subject
            // and SMS text, so it is read once up front.
            string ClientName = GetClientName();
            // Both lists start empty and are replaced by the tuple from GetEmailSmsAddress; an
            // empty string afterwards means that channel is skipped.
            string EmailRecipients = "";
            string SmsRecipients = "";

            (EmailRecipients, SmsRecipients) = await Utils.GetEmailSmsAddress(P._TableName, P.EntryID, EmailRecipients, SmsRecipients);

            if (EmailRecipients != "")
            {
               // The body starts with the table label, and each field is appended as label, value
               // and _PV_SYS_Break, so the order of the statements below is the order the lines
               // appear in the message.
               string EmailBody = _PV_TABLE_NAME;

                EmailBody = EmailBody + _PV_SYS_EntryID + Convert.ToString(P.EntryID) + _PV_SYS_Break;
                if (Action == CrudAction.Create)  EmailBody = EmailBody + _PV_SYS_CreatedBy + Convert.ToString(P.CreatedBy) + _PV_SYS_Break;
                if (Action == CrudAction.Edit)    EmailBody = EmailBody + _PV_SYS_UpdatedBy + Convert.ToString(P.UpdatedBy) + _PV_SYS_Break;
                if (Action == CrudAction.Delete)  EmailBody = EmailBody + _PV_SYS_DeletedBy + Convert.ToString(P.UpdatedBy) + _PV_SYS_Break;

                EmailBody = EmailBody + _PV_PENSIONER_NONCORPORATE_FK + Convert.ToString(P.NoncorporateFK) + _PV_SYS_Break;
                EmailBody = EmailBody + _PV_PENSIONER_AGENCY_FK + Convert.ToString(P.AgencyLastWorkedFK) + _PV_SYS_Break;
                // RetirementDate is always written, but the optional dates and keys below are
                // added only when non-null, so absent values leave no empty label.
                EmailBody = EmailBody + _PV_PENSIONER_RETIRE_DATE + Convert.ToDateTime(P.RetirementDate).ToString(_PV_Y_M_D_FORMAT) + _PV_SYS_Break;
                if (P.DateStopped != null) EmailBody = EmailBody + _PV_PENSIONER_DATE_STOPPED + Convert.ToDateTime(P.DateStopped).ToString(_PV_Y_M_D_FORMAT) + _PV_SYS_Break;
                // The nullable key is unwrapped with Convert.ToInt32 only after the null check,
                // then formatted with _PV_D_FORMAT.
                if (P.PensionGroupFK != null) EmailBody = EmailBody + _PV_PENSIONER_GROUP + Convert.ToInt32(P.PensionGroupFK).ToString(_PV_D_FORMAT) + _PV_SYS_Break;
                if (P.CustomerBankAccountFK != null) EmailBody = EmailBody + _PV_PENSIONER_BANK + Convert.ToInt32(P.CustomerBankAccountFK).ToString(_PV_D_FORMAT) + _PV_SYS_Break;
                if (P.PencomID != null) EmailBody = EmailBody + _PV_PENSIONER_PIN + P.PencomID.ToString() + _PV_SYS_Break;
                if (P.SysRef != null) EmailBody = EmailBody + _PV_SYS_REF + P.SysRef.ToString() + _PV_SYS_Break;

                //Attachments
                ICollection<PensionerAttachment> attachmentList = await P.PensionerAttachmentPensionerFKs("L");
                // This fetch only tests for emptiness; the loop below fetches the list again. A
                // record with no attachment rows gets no links, even if files sit in its folder.
                if (attachmentList.Any())
                {
                    attachmentList = null;
                    // Files live under the attachment folder, then the client name, then the entry
                    // ID, so each record has its own directory. If that directory is missing, no
                    // attachment section is added at all.
                    string FolderPath = HttpContext.Current.Server.MapPath(_PV_FILE_ATTACH_FOLDER + ClientName + _PV_SYS_DIRECTORYBREAK + P.EntryID);
                    if (Directory.Exists(FolderPath))
                    {
                        EmailBody = EmailBody + _PV_FILE_ATTACH_LINEBREAK;

                        string LocalFilePath = HttpContext.Current.Server.MapPath("~");
                        string BaseURL = HttpContext.Current.Request.Url.Scheme + _PV_SYS_URL + HttpContext.Current.Request.Url.Authority + _PV_SYS_DIRECTORYBREAK;

                        // Turns the physical folder into a URL by replacing the site root with the
                        // scheme, _PV_SYS_URL, the host authority and a directory break, then
                        // rewriting _PV_SYS_URL_BACK to the directory break. For example, a folder
                        // made of the site root plus a relative path becomes the base URL plus
                        // that same relative path.
                        string ServerFilePath = FolderPath.Replace(LocalFilePath, BaseURL).Replace(_PV_SYS_URL_BACK, _PV_SYS_DIRECTORYBREAK);
                        var FileAttachments = await P.PensionerAttachmentPensionerFKs("L");

                        foreach (var attachment in FileAttachments)
                        {
                            // Rows whose file is no longer in the folder are skipped, so links
                            // only point at files present on disk.
                            if (attachment != null) if (File.Exists(Path.Combine(FolderPath, attachment.Filename)))
                                {
                                    // HttpUtility.UrlEncode writes spaces as '+'. The Replace then
                                    // swaps _PV_SYS_SPC for _PV_SYS_ESCAPE_SPC in the encoded name
                                    // before it is joined to the folder URL.
                                    string FilePath = ServerFilePath + _PV_SYS_DIRECTORYBREAK + HttpUtility.UrlEncode(attachment.Filename).Replace(_PV_SYS_SPC, _PV_SYS_ESCAPE_SPC);
                                    // The same URL is placed twice, once in each gap between the
                                    // three IMG fragments.
                                    EmailBody = EmailBody + _PV_FILE_ATTACH_IMG1 + FilePath + _PV_FILE_ATTACH_IMG2 + FilePath + _PV_FILE_ATTACH_IMG3;
                                }
                        }

                    }

                }

                //Send Mail 
                string EmailRecipientsCopy = EmailRecipients;
                // CC takes the address returned by GetUserEmail, and the next two arguments are
                // passed empty.
                string CCRecipientCopy = await CommonBusinessLogic.GetUserEmail(); 

                //Send the email asynchrously
                await Utils.SendMail(EmailRecipientsCopy, CCRecipientCopy, "", "", EmailBody, _PV_ADMIN_EMAIL + ClientName.ToUpper() + _PV_WORKFLOW_MATTERS, true);

            } //End SendMail


            // The SMS carries no record details, only a fixed alert naming the client. It is sent
            // whether or not an email went out.
            if (SmsRecipients != "")
            {
               //Send SMS 
                string SmsMessage = _PV_WORKFLOW_MATTERS_SMS + ClientName + _PV_WORKFLOW_ALERT;
               
                await Utils.SendSMS(SmsRecipients, SmsMessage, "", _PV_ADMIN_SMS, "", ""); 

            }
            

        }

        /// <summary>
        /// Follows the same flow as MyUpdateRecord for a verification record, but uses the
        /// verification attachment folder and the document workflow subject and SMS text.
        /// </summary>
        public async Task KeepRecordVerification(PensionerVerification P, CrudAction Action, string EmailSubject, bool SyncEmail)
        {
            string ClientName = GetClientName();
            string EmailRecipients = "";
            string SmsRecipients = "";

            (EmailRecipients, SmsRecipients) = await Utils.GetEmailSmsAddress(P._TableName, P.EntryID, EmailRecipients, SmsRecipients);

            if (EmailRecipients != "")
            {
               string EmailBody = _PV_VERIFICATION_TABLE_NAME;

                EmailBody = EmailBody + _PV_SYS_EntryID + Convert.ToString(P.EntryID) + _PV_SYS_Break;
                if (Action == CrudAction.Create)  EmailBody = EmailBody + _PV_SYS_CreatedBy + Convert.ToString(P.CreatedBy) + _PV_SYS_Break;
                if (Action == CrudAction.Edit)    EmailBody = EmailBody + _PV_SYS_UpdatedBy + Convert.ToString(P.UpdatedBy) + _PV_SYS_Break;
                if (Action == CrudAction.Delete)  EmailBody = EmailBody + _PV_SYS_DeletedBy + Convert.ToString(P.UpdatedBy) + _PV_SYS_Break;

                EmailBody = EmailBody + _PV_PENSIONER_VERIFICATION_PENSIONER_FK + Convert.ToString(P.PensionerFK) + _PV_SYS_Break; 
                EmailBody = EmailBody + _PV_PENSIONER_VERIFICATION_VERIFIED_FK + Convert.ToString(P.VerifiedByFK) + _PV_SYS_Break;
                // VerifiedOn, IsVerifiedOk and VerificationRoleFK are always written; Notes,
                // SysRef, mode and HashKey are written only when non-null.
                EmailBody = EmailBody + _PV_PENSIONER_VERIFICATION_VERIFIED_ON + Convert.ToDateTime(P.VerifiedOn).ToString(_PV_Y_M_D_FORMAT) + _PV_SYS_Break;
                EmailBody = EmailBody + _PV_PENSIONER_VERIFICATION_VERIFIED_OK + Convert.ToString(P.IsVerifiedOk) + _PV_SYS_Break; 
                if (P.Notes != null) EmailBody = EmailBody + _PV_NOTES + P.Notes + _PV_SYS_Break;
                if (P.SysRef != null) EmailBody = EmailBody + _PV_SYS_REF + P.SysRef.ToString() + _PV_SYS_Break;

                if (P.VerificationModeFK != null) EmailBody = EmailBody + _PV_PENSIONER_VERIFICATION_VERIFIED_MODE + Convert.ToInt32(P.VerificationModeFK).ToString(_PV_D_FORMAT) + _PV_SYS_Break;
                if (P.HashKey != null) EmailBody = EmailBody + _PV_PENSIONER_VERIFICATION_VERIFIED_KEY + P.HashKey.ToString() + _PV_SYS_Break;
                // Unlike the other keys, the role is appended as a plain Convert.ToInt32 result
                // without _PV_D_FORMAT.
                EmailBody = EmailBody + _PV_PENSIONER_VERIFICATION_VERIFIED_ROLE + Convert.ToInt32(P.VerificationRoleFK) + _PV_SYS_Break;
                
                //Attachments
                ICollection<PensionerVerificationAttachment> attachmentList = await P.PensionerVerificationAttachmentPensionerVerificationFKs("L");
                if (attachmentList.Any())
                {
                    attachmentList = null;
                    // Verification files use _PV_VERIF_ATTACH_FOLDER but keep the same client and
                    // entry layout as pensioner attachments.
                    string FolderPath = HttpContext.Current.Server.MapPath(_PV_VERIF_ATTACH_FOLDER + ClientName + _PV_SYS_DIRECTORYBREAK + P.EntryID);
                    if (Directory.Exists(FolderPath))
                    {
                        EmailBody = EmailBody + _PV_FILE_ATTACH_LINEBREAK;

                        string LocalFilePath = HttpContext.Current.Server.MapPath("~");
                        string BaseURL = HttpContext.Current.Request.Url.Scheme + _PV_SYS_URL + HttpContext.Current.Request.Url.Authority + _PV_SYS_DIRECTORYBREAK;

                        string ServerFilePath = FolderPath.Replace(LocalFilePath, BaseURL).Replace(_PV_SYS_URL_BACK, _PV_SYS_DIRECTORYBREAK);
                        var FileAttachments = await P.PensionerVerificationAttachmentPensionerVerificationFKs("L");

                        foreach (var attachment in FileAttachments)
                        {
                            if (attachment != null) if (File.Exists(Path.Combine(FolderPath, attachment.Filename)))
                                {
                                    string FilePath = ServerFilePath + _PV_SYS_DIRECTORYBREAK + HttpUtility.UrlEncode(attachment.Filename).Replace(_PV_SYS_SPC, _PV_SYS_ESCAPE_SPC);
                                    EmailBody = EmailBody + _PV_FILE_ATTACH_IMG1 + FilePath + _PV_FILE_ATTACH_IMG2 + FilePath + _PV_FILE_ATTACH_IMG3;
                                }
                        }

                    }

                }

                //Send Mail 
                string EmailRecipientsCopy = EmailRecipients;
                // Unlike the pensioner call, this SendMail call passes an extra empty string and
                // an empty string array after the true flag.
                string CCRecipientCopy = await CommonBusinessLogic.GetUserEmail(); 

                //Send the email asynchrously
                await Utils.SendMail(EmailRecipientsCopy, CCRecipientCopy, "", "", EmailBody, _PV_ADMIN_EMAIL + ClientName.ToUpper() + _PV_WORKFLOW_DOCUMENT, true, "", Array.Empty<string>()); 

            } //End SendMail


            if (SmsRecipients != "")
            {
               //Send SMS 
                string SmsMessage = _PV_WORKFLOW_DOCUMENT_SMS + ClientName + _PV_WORKFLOW_ALERT;
               
                await Utils.SendSMS(SmsRecipients, SmsMessage, "", _PV_ADMIN_SMS, "", "");

            }

            
        }


        /// <summary>
        /// Builds a plot change message and emails it to the record's primary address rather than
        /// to the configured recipient lists, and sends no SMS. Numbers are formatted with
        /// _PV_COUNT_FORMAT throughout.
        /// </summary>
        public async Task PlotLogEvent(Plot P, CrudAction Action, string EmailSubject, bool SyncEmail)
        {
            //Get EmailBody
            string EmailBody = _PV_TABLE_NAME;
            // Unlike the other two methods, this body also names the record's _TableName after the
            // _PV_SYS_Result label.
            EmailBody = EmailBody + _PV_SYS_Result + P._TableName + _PV_SYS_Break;

            EmailBody = EmailBody + _PV_SYS_EntryID + Convert.ToInt32(P.EntryID).ToString(_PV_COUNT_FORMAT) + _PV_SYS_Break;
            if (Action == CrudAction.Create) EmailBody = EmailBody + _PV_SYS_CreatedBy + Convert.ToInt32(P.CreatedBy).ToString(_PV_COUNT_FORMAT) + _PV_SYS_Break;
            if (Action == CrudAction.Edit) EmailBody = EmailBody + _PV_SYS_UpdatedBy + Convert.ToInt32(P.UpdatedBy).ToString(_PV_COUNT_FORMAT) + _PV_SYS_Break;
            // A delete is reported with the updated-by label and the UpdatedBy value, so in the
            // body it reads the same as an edit.
            if (Action == CrudAction.Delete) EmailBody = EmailBody + _PV_SYS_UpdatedBy + Convert.ToInt32(P.UpdatedBy).ToString(_PV_COUNT_FORMAT) + _PV_SYS_Break;

            if (P.CollectedViaFK != null) EmailBody = EmailBody + _PV_PLOT_COLLV_FK + Convert.ToInt32(P.CollectedViaFK).ToString(_PV_COUNT_FORMAT) + _PV_SYS_Break;
            if (P.PlotCategoryFK != null) EmailBody = EmailBody + _PV_PLOT_CATFK + Convert.ToInt32(P.PlotCategoryFK).ToString(_PV_COUNT_FORMAT) + _PV_SYS_Break;
            if (P.OrgMDAFK != null) EmailBody = EmailBody + _PV_PLOT_MDAFK + Convert.ToInt32(P.OrgMDAFK).ToString(_PV_COUNT_FORMAT) + _PV_SYS_Break;
            if (P.NoncorporateFK != null) EmailBody = EmailBody + _PV_PLOT_NCKORP_FK + Convert.ToInt32(P.NoncorporateFK).ToString(_PV_COUNT_FORMAT) + _PV_SYS_Break;
            if (P.PlotStatusFK != null) EmailBody = EmailBody + _PV_PLOT_STATUSFK + Convert.ToInt32(P.PlotStatusFK).ToString(_PV_COUNT_FORMAT) + _PV_SYS_Break;

            // FileNo and Size are always written. Size takes a format string directly, so it is a
            // non-nullable number here.
            EmailBody = EmailBody + _PV_PLOT_FILENO + P.FileNo.ToString() + _PV_SYS_Break;
            EmailBody = EmailBody + _PV_PLOT_SIZE + P.Size.ToString(_PV_COUNT_FORMAT) + _PV_SYS_Break;
            if (P.SysRef != null) EmailBody = EmailBody + _PV_SYS_REF + P.SysRef.ToString() + _PV_SYS_Break;

            //Email Destination
            var AddressToSendEmailTo = await CommonBusinessLogic.GetPrimaryAddress(P._TableName, P.EntryID);
            // Only the Email of the primary address is used as the recipient.
            string EmailRecipients = AddressToSendEmailTo.Email; 

            //Attachments
            ICollection<PlotAttachment> attachmentList = await P.PlotAttachmentPlotFKs("L"); ;
            if (attachmentList.Any())
            {
                attachmentList = null;
                // The client name is read again through GetClientName, since this method does not
                // hold it in a local.
                string FolderPath = HttpContext.Current.Server.MapPath(_PV_PLOT_ATTACH_FOLDER + GetClientName() + _PV_SYS_DIRECTORYBREAK + P.EntryID);
                if (Directory.Exists(FolderPath))
                {
                    EmailBody = EmailBody + _PV_FILE_ATTACH_LINEBREAK;

                    string LocalFilePath = HttpContext.Current.Server.MapPath("~");
                    string BaseURL = HttpContext.Current.Request.Url.Scheme + _PV_SYS_URL + HttpContext.Current.Request.Url.Authority + _PV_SYS_DIRECTORYBREAK;

                    string ServerFilePath = FolderPath.Replace(LocalFilePath, BaseURL).Replace(_PV_SYS_URL_BACK, _PV_SYS_DIRECTORYBREAK);
                    var FileAttachments = await P.PlotAttachmentPlotFKs("L"); ;

                    foreach (var attachment in FileAttachments)
                    {
                        if (attachment != null) if (File.Exists(Path.Combine(FolderPath, attachment.Filename)))
                            {
                                string FilePath = ServerFilePath + _PV_SYS_DIRECTORYBREAK + HttpUtility.UrlEncode(attachment.Filename).Replace(_PV_SYS_SPC, _PV_SYS_ESCAPE_SPC);
                                EmailBody = EmailBody + _PV_FILE_ATTACH_IMG1 + FilePath + _PV_FILE_ATTACH_IMG2 + FilePath + _PV_FILE_ATTACH_IMG3;
                            }
                    }

                }

            }

            //Send Mail 
            string EmailBodyCopy = EmailBody;
            string EmailRecipientsCopy = EmailRecipients;
            string CCRecipientCopy = await CommonBusinessLogic.GetUserEmail(); 
            // The body is always built, but mail goes out only when Utils.ExternalLogAppInUse is
            // true; otherwise the method ends with nothing sent.
            if (Utils.ExternalLogAppInUse)
            {
               //Send the email asynchrously
                await Utils.SendMail(EmailRecipientsCopy, CCRecipientCopy, _PV_SYS_EMPTY, _PV_SYS_EMPTY, EmailBodyCopy, _PV_ADMIN_EMAIL + GetClientName().ToUpper() + _PV_PLOT_MATTERS, true);

            } //End SendMail

        }

    }

}
