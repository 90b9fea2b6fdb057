/*
 * Sends email and SMS notices when CorporateTaxClassification, CorporateType and Correspondence
 * records change, and checks Correspondence input. Each notify method gets the email and SMS
 * targets for the record's table and entry from Utils.GetEmailSmsAddress. When the email target is
 * set, it builds an HTML body of "label: value<br/>" lines, with labels from the matching
 * ErpControllerLink class, and sends it from the current user's address. When the SMS target is
 * set, it sends a short text naming the client. For Correspondence, the mail can also list links
 * to attachment files found in a folder on the web server.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the notices for a tax classification record; oCrudAction picks the single audit
        /// line (created, updated or deleted by), and any other action adds none.
        /// </summary>
        public async Task CorporateTaxClassification(CorporateTaxClassification item, Utils.CrudAction oCrudAction)
        {
            // copyTo and sms start as empty strings and are replaced by the pair returned from
            // GetEmailSmsAddress; a channel whose value stays "" is skipped.
            string recipient = Utils.GetClientName(), copyTo = "", sms = "";
            (copyTo, sms) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, copyTo, sms);

            // Send Email notification if 'Notification Email' is NOT empty
            if (copyTo != "")
            {
                string sContent = global::A.OTWB.B(3558329), emailAddress;

                // Append to email mesage for readability
                sContent = sContent + ErpControllerLink.CorporateTaxClassificationO.entry_id + ": " + item.EntryID.ToString() + "<br/>";
                if (oCrudAction == Utils.CrudAction.Create) sContent = sContent + ErpControllerLink.CorporateTaxClassificationO.created_by + ": " + item.CreatedBy.ToString() + "<br/>";
                if (oCrudAction == Utils.CrudAction.Edit) sContent = sContent + ErpControllerLink.CorporateTaxClassificationO.updated_by + ": " + item.UpdatedBy.ToString() + "<br/>";
                if (oCrudAction == Utils.CrudAction.Delete) sContent = sContent + ErpControllerLink.CorporateTaxClassificationO.deleted_by + ": " + item.UpdatedBy.ToString() + "<br/>";
                // The three foreign keys are written as their raw values with no HtmlEncode,
                // unlike the free-text SysRef below.
                sContent = sContent + ErpControllerLink.CorporateTaxClassificationO.corporate_fk + ": " + item.CorporateFK + "<br/>";
                sContent = sContent + ErpControllerLink.CorporateTaxClassificationO.tax_classification_fk + ": " + item.TaxClassificationFK + "<br/>";
                sContent = sContent + ErpControllerLink.CorporateTaxClassificationO.tax_authority_fk + ": " + item.TaxAuthorityFK + "<br/>";
                // SysRef is added only when not null, and it is HTML-encoded so its characters
                // cannot break the markup of the body.
                if (item.SysRef != null) sContent = sContent + ErpControllerLink.CorporateTaxClassificationO.sysref + ": " + HttpUtility.HtmlEncode(item.SysRef) + "<br/>";

                emailAddress = copyTo;
                // The mail goes to copyTo, with the signed-in user's address passed as the second
                // argument; the subject wraps the upper-cased client name.
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailAddress, userEmail, "", "", sContent, (global::A.OTWB.B(1490557) + recipient.ToUpper() + global::A.OTWB.B(3558540)), true);
                sContent = null;
            }
            // End Eamil
            // Start SMS

            // Send SMS notification if 'Notification SMS' is NOT empty
            if (sms != "")
            {
                string SMS_Message;
                // The SMS text uses the client name as returned, without upper-casing it as the
                // mail subject does.
                SMS_Message = global::A.OTWB.B(3558595) + recipient + global::A.OTWB.B(2951288);
                await Utils.SendSMS(sms, SMS_Message, "", global::A.OTWB.B(9421), "", "");
            }
            // End SMS
        }

        public async Task ValidateCorporateType(CorporateType item, Utils.CrudAction oCrudAction)
        {
        }

        /// <summary>
        /// Follows the same email-then-SMS flow as CorporateTaxClassification, with the body fields
        /// of a corporate type.
        /// </summary>
        public async Task CorporateType(CorporateType item, Utils.CrudAction oCrudAction, string sOption = "", bool bOption = false)
        {
            string recipient = Utils.GetClientName(), copyTo = "", sms = "";
            (copyTo, sms) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, copyTo, sms);

            // Send Email notification if 'Notification Email' is NOT empty
            if (copyTo != "")
            {
                string sContent = global::A.OTWB.B(3558704), emailAddress;

                // Append to email mesage for readability
                sContent = sContent + ErpControllerLink.CorporateTypeO.entry_id + ": " + item.EntryID.ToString() + "<br/>";
                if (oCrudAction == Utils.CrudAction.Create) sContent = sContent + ErpControllerLink.CorporateTypeO.created_by + ": " + item.CreatedBy.ToString() + "<br/>";
                if (oCrudAction == Utils.CrudAction.Edit) sContent = sContent + ErpControllerLink.CorporateTypeO.updated_by + ": " + item.UpdatedBy.ToString() + "<br/>";
                if (oCrudAction == Utils.CrudAction.Delete) sContent = sContent + ErpControllerLink.CorporateTypeO.deleted_by + ": " + item.UpdatedBy.ToString() + "<br/>";
                sContent = sContent + ErpControllerLink.CorporateTypeO.corporate_type_name + ": " + HttpUtility.HtmlEncode(item.CorporateTypeName) + "<br/>";
                // ParentFK and AcctOfficer appear only when they have a value, formatted with
                // "#,##0.00"; under a culture with comma grouping and a dot decimal, 1234 prints
                // as "1,234.00".
                if (item.ParentFK != null) sContent = sContent + ErpControllerLink.CorporateTypeO.parent_fk + ": " + item.ParentFK.Value.ToString("#,##0.00") + "<br/>";
                if (item.AcctOfficer != null) sContent = sContent + ErpControllerLink.CorporateTypeO.acct_officer + ": " + item.AcctOfficer.Value.ToString("#,##0.00") + "<br/>";
                if (item.SysRef != null) sContent = sContent + ErpControllerLink.CorporateTypeO.sysref + ": " + HttpUtility.HtmlEncode(item.SysRef) + "<br/>";

                emailAddress = copyTo;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailAddress, userEmail, "", "", sContent, (global::A.OTWB.B(1490557) + recipient.ToUpper() + global::A.OTWB.B(3558889)), true);
                sContent = null;
            }
            // End Eamil
            // Start SMS

            // Send SMS notification if 'Notification SMS' is NOT empty
            if (sms != "")
            {
                string SMS_Message;
                SMS_Message = global::A.OTWB.B(3558918) + recipient + global::A.OTWB.B(2951288);
                await Utils.SendSMS(sms, SMS_Message, "", global::A.OTWB.B(9421), "", "");
            }
            // End SMS
        }

        /// <summary>
        /// Returns at once for Delete. Otherwise it throws on the first broken rule, in this order:
        /// blank Content, missing sender, missing recipient, sender equal to recipient, failed
        /// customer checks, then an existing duplicate.
        /// </summary>
        public async Task ValidateCorrespondence(Correspondence item, Utils.CrudAction oCrudAction)
        {
            if (oCrudAction == Utils.CrudAction.Delete) return;

            if (string.IsNullOrWhiteSpace(item.Content)) throw new Exception(global::A.OTWB.B(3558999));
            if (item.SentBy == null) throw new Exception(global::A.OTWB.B(3559106));
            if (item.SentTo == null) throw new Exception(global::A.OTWB.B(3559159));
            if (item.SentTo == item.SentBy) throw new Exception(global::A.OTWB.B(3559212));

            // Both IDs are non-null at this point, because the checks above would have thrown;
            // each linked customer record is then passed to ValidateCustomer.
            if (item.SentBy != null) await CommonBusinessLogic.ValidateCustomer(item.CustomerSentBy);
            if (item.SentTo != null) await CommonBusinessLogic.ValidateCustomer(item.CustomerSentTo);

            // Check for duplicates
            string sql = global::A.OTWB.B(3559303) + item.EntryID.ToString() + global::A.OTWB.B(3559579);
            // The query text is built around this record's EntryID; any row returned counts as a
            // duplicate, and the message quotes the first one's EntryID and Subject.
            List<Correspondence> duplicates = await DTO.Correspondence(sql);
            if (duplicates.Count() > 0)
                throw new Exception(global::A.OTWB.B(3559725) + duplicates[0].EntryID.ToString() + global::A.OTWB.B(9524) + duplicates[0].Subject);
        }

        /// <summary>
        /// Builds a fuller Correspondence notice. Related names (sender, recipient, mode, project)
        /// are read through navigation properties only when the matching foreign key is set.
        /// </summary>
        public async Task Correspondence(Correspondence item, Utils.CrudAction oCrudAction, string sOption = "", bool bOption = false)
        {
            string recipient = Utils.GetClientName(), copyTo = "", sms = "";
            (copyTo, sms) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, copyTo, sms);

            // Send Email notification if 'Notification Email' is NOT empty
            if (copyTo != "")
            {
                string sContent = global::A.OTWB.B(3559963), attachmentUrls = "", realPath, serverUrl, urlPath, emailAddress;

                sContent = sContent + ErpControllerLink.CorrespondenceO.entry_id + ": " + item.EntryID.ToString() + "<br/>";
                if (oCrudAction == Utils.CrudAction.Create) sContent = sContent + ErpControllerLink.CorrespondenceO.created_by + ": " + item.CreatedBy.ToString() + "<br/>";
                if (oCrudAction == Utils.CrudAction.Edit) sContent = sContent + ErpControllerLink.CorrespondenceO.updated_by + ": " + item.UpdatedBy.ToString() + "<br/>";
                if (oCrudAction == Utils.CrudAction.Delete) sContent = sContent + ErpControllerLink.CorrespondenceO.deleted_by + ": " + item.UpdatedBy.ToString() + "<br/>";
                if (item.SentBy != null) sContent = sContent + ErpControllerLink.CorrespondenceO.sent_by + ": " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(item.CustomerSentBy)) + "<br/>";
                if (item.SentTo != null) sContent = sContent + ErpControllerLink.CorrespondenceO.sent_to + ": " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(item.CustomerSentTo)) + "<br/>";
                if (item.CorrespondenceModeFK != null) sContent = sContent + ErpControllerLink.CorrespondenceO.correspondence_mode_fk + ": " + HttpUtility.HtmlEncode(item.CorrespondenceModeCorrespondenceModeFK.CorrespondenceModeName) + "<br/>";
                // CorrespondenceDate shows day, short month name and hour:minute with no year,
                // while DateReceived on the next line shows day, short month and four-digit year.
                sContent = sContent + ErpControllerLink.CorrespondenceO.correspondence_date + ": " + item.CorrespondenceDate.ToString("dd-MMM HH:mm") + "<br/>";
                if (item.DateReceived != null) sContent = sContent + ErpControllerLink.CorrespondenceO.date_received + ": " + item.DateReceived.Value.ToString("dd-MMM-yyyy") + "<br/>";
                sContent = sContent + ErpControllerLink.CorrespondenceO.subject + ": " + HttpUtility.HtmlEncode(item.Subject) + "<br/>";
                if (item.Content != null) sContent = sContent + ErpControllerLink.CorrespondenceO.content + ": " + HttpUtility.HtmlEncode(item.Content) + "<br/>";
                if (item.Reference != null) sContent = sContent + ErpControllerLink.CorrespondenceO.reference + ": " + HttpUtility.HtmlEncode(item.Reference) + "<br/>";
                if (item.ParentFK != null) sContent = sContent + ErpControllerLink.CorrespondenceO.parent_fk + ": " + item.ParentFK.Value.ToString("#,##0.00") + "<br/>";
                if (item.ProjectFK != null) sContent = sContent + ErpControllerLink.CorrespondenceO.project_fk + ": " + HttpUtility.HtmlEncode(item.ProjectProjectFK.ProjectName) + "<br/>";
                sContent = sContent + ErpControllerLink.CorrespondenceO.is_response_required + ": " + item.IsResponseRequired.ToString() + "<br/>";
                if (item.SysRef != null) sContent = sContent + ErpControllerLink.CorrespondenceO.sysref + ": " + HttpUtility.HtmlEncode(item.SysRef) + "<br/>";

                // The attachment list is loaded first only to decide whether to look for files on
                // disk; when the list is empty, no link section is added.
                ICollection<CorrespondenceAttachment> CorrespondenceAttachmentCorrespondenceFKs = await item.CorrespondenceAttachmentCorrespondenceFKs(global::A.OTWB.B(2954852));
                if (CorrespondenceAttachmentCorrespondenceFKs.Any())
                {
                    // START: <<<<<<<<<<<<<<<<< Attach files using URL <<<<<<<<<<<<<
                    CorrespondenceAttachmentCorrespondenceFKs = null;
                    // The server folder is built from the client name and the entry's EntryID, so
                    // each record's files sit in their own folder.
                    string sPath = HttpContext.Current.Server.MapPath(global::A.OTWB.B(3560270) + recipient + global::A.OTWB.B(9524) + item.EntryID.ToString());
                    // If the folder does not exist, no links are added, but the mail is still sent
                    // below.
                    if (Directory.Exists(sPath))
                    {
                        sContent += global::A.OTWB.B(2954964);
                        // realPath is the physical path of a fixed site location; the next lines
                        // use it to turn sPath into a URL.
                        realPath = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        // Site root URL
                        serverUrl = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);
                        // The physical root in sPath is swapped for the site root URL (scheme plus
                        // authority) before a second Replace; this yields a URL only when sPath
                        // begins with realPath.
                        urlPath = sPath.Replace(realPath, serverUrl).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));

                        // Append attachement URLs
                        CorrespondenceAttachmentCorrespondenceFKs = await item.CorrespondenceAttachmentCorrespondenceFKs(global::A.OTWB.B(2954852));
                        // The attachment list is read again here. Null entries and entries whose
                        // file is not in the folder are skipped, so only files present on disk get
                        // a link.
                        foreach (CorrespondenceAttachment attachment in CorrespondenceAttachmentCorrespondenceFKs)
                        {
                            // Create and validate URL
                            if (attachment == null) continue;
                            if (!File.Exists(Path.Combine(sPath, attachment.Filename))) continue;
                            // The file name is URL-encoded before being joined to the folder URL,
                            // and one more Replace is then applied to the encoded text.
                            attachmentUrls = urlPath + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(attachment.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));

                            // The same attachment URL is placed twice in the appended fragment
                            // around the fixed pieces of markup.
                            sContent += (global::A.OTWB.B(2955077) + attachmentUrls + global::A.OTWB.B(2955096) + attachmentUrls + global::A.OTWB.B(2955101));
                            attachmentUrls = null;
                        }
                    }
                    realPath = null; serverUrl = null;
                    urlPath = null; attachmentUrls = null;
                }
                emailAddress = copyTo;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // The mail is sent whether or not any attachment links were added to the body.
                await Utils.SendMail(emailAddress, userEmail, "", "", sContent, (global::A.OTWB.B(1490557) + recipient.ToUpper() + global::A.OTWB.B(3560367)), true);
                sContent = null;
            }
            // End Eamil

            // Start SMS

            // Send SMS notification if 'Notification SMS' is NOT empty
            if (sms != "")
            {
                string SMS_Message;
                // The text names the client only; no field of the correspondence record is
                // included.
                SMS_Message = global::A.OTWB.B(3560398) + recipient + global::A.OTWB.B(2951288);
                await Utils.SendSMS(sms, SMS_Message, "", global::A.OTWB.B(9421), "", "");
            }
            // End SMS

        }
    }
}
