/*
 * These handlers notify people after a compliance-visit or chat bot record changes. Each one with
 * a body asks GetEmailSmsAddress for the email and SMS destinations of the record's table and
 * entry id, then checks those two results separately. The attachment handler hands email-side work
 * to NotifyAfterPost. The other handlers build an HTML body of bold label/value pairs, send it
 * with SendMail from the current user's address, and send a fixed SMS text that names the client.
 */
using System;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Net.Mail;
using System.Data.SqlClient;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.CommonBusinessLogic;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {       
        private static async Task SendMessageNotificationAfterChangeIn_ComplianceVisitAttachment(ComplianceVisitAttachment complianceVisitAttachment, CrudAction action, string sysRef, bool closeWriteLock)
        {
            // The client name is read once and reused in the email subject and in the SMS text.
            string clientName = GetClientName();
            // Both destinations start as empty strings because an empty string means "no
            // destination" in the checks below. They are passed into GetEmailSmsAddress, and tuple
            // deconstruction replaces them with the values it returns.
            string emailTo = "";
            string smsNo = "";
            (emailTo, smsNo) = await GetEmailSmsAddress(complianceVisitAttachment._TableName, complianceVisitAttachment.EntryID, emailTo, smsNo);

            // The email and SMS checks are independent, so a change can produce an email only, an
            // SMS only, both, or neither.
            if (emailTo != "")
            {
                // Only a positive ComplianceVisitFK leads to NotifyAfterPost, so a zero or
                // negative key skips it. The call passes ComplianceVisitComplianceVisitFK together
                // with the action, sysRef and closeWriteLock.
                if (complianceVisitAttachment.ComplianceVisitFK > 0)
                {
                    var test = NotifyAfterPost(complianceVisitAttachment.ComplianceVisitComplianceVisitFK, action, sysRef, closeWriteLock);
                }
            }

            if (smsNo != "")
            {
                // The SMS wording stays the same whatever the CrudAction is. The trailing literal
                // arguments are passed to SendSMS unchanged.
                await SendSMS(smsNo, "Compliance: A new Compliance Visit Attachment has been created - " + clientName + "\n" + "From mireTro", "", "9421", "", "");
            }
        }

        private static async Task SendMessageNotificationAfterChangeIn_ComplianceVisitAttachmentType(ComplianceVisitAttachmentType complianceVisitAttachmentType, CrudAction action, string sysRef, bool closeWriteLock)
        {
        }

        private static async Task SendMessageNotificationAfterChangeIn_ComplianceVisitCommentaryAttachment(ComplianceVisitAttachmentType complianceVisitAttachmentType, CrudAction action, string sysRef, bool closeWriteLock)
        {
            string clientName = GetClientName();
            string emailTo = "";
            string smsNo = "";
            (emailTo, smsNo) = await GetEmailSmsAddress(complianceVisitAttachmentType._TableName, complianceVisitAttachmentType.EntryID, emailTo, smsNo);

            if (emailTo != "")
            {
                // The body is built by string concatenation, one label/value pair at a time.
                string message = "";

                {
                    // The body opens with "<b>", and each line appends "Label:</b> value<br><b>",
                    // which closes the current bold label and opens the next one. For EntryID 7
                    // the first line gives "<b>EntryID:</b> 7<br><b>", and the finished body ends
                    // with an unclosed "<b>".
                    message += "<b>";
                    message += "EntryID" + ":</b> " + complianceVisitAttachmentType.EntryID.ToString() + "<br><b>";
                    // At most one audit line is added: Create shows CreatedBy, while Edit and
                    // Delete both show UpdatedBy. Any other action adds neither line.
                    if (action == CrudAction.Create) message += "CreatedBy" + ":</b> " + complianceVisitAttachmentType.CreatedBy.ToString() + "<br><b>";
                    if (action == CrudAction.Edit) message += "UpdatedBy" + ":</b> " + complianceVisitAttachmentType.UpdatedBy.ToString() + "<br><b>";
                    if (action == CrudAction.Delete) message += "UpdatedBy" + ":</b> " + complianceVisitAttachmentType.UpdatedBy.ToString() + "<br><b>";
                    // The type name is appended as it is, so a null name leaves an empty value
                    // after the label.
                    message += "ComplianceVisitAttachmentTypeName" + ":</b> " + complianceVisitAttachmentType.ComplianceVisitAttachmentTypeName + "<br><b>";
                    message += "IsRequired" + ":</b> " + complianceVisitAttachmentType.IsRequired.ToString() + "<br><b>";
                }

                // The current user's email address is passed to SendMail with the recipient list
                // and the HTML body.
                string UserEmail = await GetUserEmail();
                // The subject upper-cases the client name, so a client named "north" gives "From
                // NORTH - Compliance Visit Attachment Type Has Been Updated".
                await SendMail(emailTo, UserEmail, "", "", message, "From " + clientName.ToUpper() + " - Compliance Visit Attachment Type Has Been Updated", true, "");

                emailTo = null;
                UserEmail = null;
                message = null;
            }

            // The SMS is sent whether or not an email went out, as long as a number was returned.
            if (smsNo != "")
            {
                // The SMS text names only the client, not the record, so the recipient needs the
                // email or the application for details.
                await SendSMS(smsNo, "Compliance: A compliance visit attachment type has been updated - " + clientName + "\n" + "From mireTro", "", "9421", "", "");
            }
        }

        private static async Task SendMessageNotificationAfterChangeIn_ComplianceVisitingTeam(ComplianceVisitingTeam complianceTeam, CrudAction action, string sysRef, bool closeWriteLock)
        {
        }

        private static async Task SendMessageNotificationAfterChangeIn_Compliance_CommentaryUpdate(ComplianceVisitingTeam complianceTeam, CrudAction action, string sysRef, bool closeWriteLock)
        {
            string clientName = GetClientName();
            string emailTo = "";
            string smsNo = "";
            (emailTo, smsNo) = await GetEmailSmsAddress(complianceTeam._TableName, complianceTeam.EntryID, emailTo, smsNo);

            if (emailTo != "")
            {
                string message = "";

                {
                    message += "<b>";
                    // The team body follows the same open-bold, close-bold pattern, starting with
                    // the entry id.
                    message += "EntryID" + ":</b> " + complianceTeam.EntryID.ToString() + "<br><b>";
                    if (action == CrudAction.Create) message += "CreatedBy" + ":</b> " + complianceTeam.CreatedBy.ToString() + "<br><b>";
                    if (action == CrudAction.Edit) message += "UpdatedBy" + ":</b> " + complianceTeam.UpdatedBy.ToString() + "<br><b>";
                    if (action == CrudAction.Delete) message += "UpdatedBy" + ":</b> " + complianceTeam.UpdatedBy.ToString() + "<br><b>";
                    // ComplianceVisitFK and NoncorporateFK are always included, even when their
                    // value is zero.
                    message += "ComplianceVisitFK" + ":</b> " + complianceTeam.ComplianceVisitFK.ToString() + "<br><b>";
                    message += "NoncorporateFK" + ":</b> " + complianceTeam.NoncorporateFK.ToString() + "<br><b>";
                    message += "EmailAddress" + ":</b> " + complianceTeam.EmailAddress + "<br><b>";
                    // The phone country code and phone number are nullable, and each line appears
                    // only when it has a value.
                    if (complianceTeam.PhoneCountryCodeFK.HasValue) message += "PhoneCountryCodeFK" + ":</b> " + complianceTeam.PhoneCountryCodeFK.ToString() + "<br><b>";
                    if (complianceTeam.PhoneNumber.HasValue) message += "PhoneNumber" + ":</b> " + complianceTeam.PhoneNumber.ToString() + "<br><b>";
                    message += "IsTeamLead" + ":</b> " + complianceTeam.IsTeamLead.ToString() + "<br><b>";
                    // This line shows the record's own SysRef property, not the sysRef parameter,
                    // and it is left out when that property is null.
                    if (complianceTeam.SysRef != null) message += "SysRef" + ":</b> " + complianceTeam.SysRef + "<br><b>";
                }

                string UserEmail = await GetUserEmail();
                // The subject and body describe the visiting team, and the sender is again the
                // current user.
                await SendMail(emailTo, UserEmail, "", "", message, "From " + clientName.ToUpper() + " - Compliance Visiting Team Has Been Updated", true, "");

                emailTo = null;
                UserEmail = null;
                message = null;
            }

            if (smsNo != "")
            {
                // The SMS for team changes uses the same fixed format, with only the description
                // and client name varying.
                await SendSMS(smsNo, "Compliance: A compliance visiting team has been updated - " + clientName + "\n" + "From mireTro", "", "9421", "", "");
            }
        }

        private static async Task SendMessageNotificationAfterChangeIn_ComplianceVisitingTeam_CommentaryUpdate(ChatBotIntro chatBotIntro, CrudAction action, string sysRef, bool closeWriteLock)
        {
        }

        private static async Task SendMessageNotificationAfterChangeIn_ComplianceVisitingTeam_Name_Commentary(ChatBotIntro chatBotIntro, CrudAction action, string sysRef, bool closeWriteLock)
        {
            string clientName = GetClientName();
            string emailTo = "";
            string smsNo = "";
            (emailTo, smsNo) = await GetEmailSmsAddress(chatBotIntro._TableName, chatBotIntro.EntryID, emailTo, smsNo);

            if (emailTo != "")
            {
                string message = "";

                {
                    message += "<b>";
                    message += "EntryID" + ":</b> " + chatBotIntro.EntryID.ToString() + "<br><b>";
                    if (action == CrudAction.Create) message += "CreatedBy" + ":</b> " + chatBotIntro.CreatedBy.ToString() + "<br><b>";
                    if (action == CrudAction.Edit) message += "UpdatedBy" + ":</b> " + chatBotIntro.UpdatedBy.ToString() + "<br><b>";
                    if (action == CrudAction.Delete) message += "UpdatedBy" + ":</b> " + chatBotIntro.UpdatedBy.ToString() + "<br><b>";
                    // ChatBotClientFK is written as the raw key value, not as a resolved client
                    // name.
                    message += "ChatBotClientFK" + ":</b> " + chatBotIntro.ChatBotClientFK.ToString() + "<br><b>";
                    // MessageText goes into the HTML body without escaping, so any markup it
                    // contains becomes part of the email.
                    message += "MessageText" + ":</b> " + chatBotIntro.MessageText + "<br><b>";
                    if (chatBotIntro.SysRef != null) message += "SysRef" + ":</b> " + chatBotIntro.SysRef + "<br><b>";
                }

                string UserEmail = await GetUserEmail();
                await SendMail(emailTo, UserEmail, "", "", message, "From " + clientName.ToUpper() + " - Chat Bot Intro Has Been Updated", true, "");

                emailTo = null;
                UserEmail = null;
                message = null;
            }

            if (smsNo != "")
            {
                await SendSMS(smsNo, "Compliance: A chat bot intro has been updated - " + clientName + "\n" + "From mireTro", "", "9421", "", "");
            }
        }

        private static async Task SendMessageNotificationAfterChangeIn_ChatBotClient(ErpWeb.Services.Models.ChatBotClient chatBotClient, CrudAction action, string sysRef, bool closeWriteLock)
        {
        }

        private static async Task SendMessageNotificationAfterChangeInChatBotClient(ErpWeb.Services.Models.ChatBotClient chatBotClient, CrudAction action, string sysRef, bool closeWriteLock)
        {
            string clientName = GetClientName();
            string emailTo = "";
            string smsNo = "";
            (emailTo, smsNo) = await GetEmailSmsAddress("ChatBotClient", chatBotClient.EntryID, emailTo, smsNo);

            if (emailTo != "")
            {
                string message = "";

                {
                    message += "<b>";
                    message += "EntryID" + ":</b> " + chatBotClient.EntryID.ToString() + "<br><b>";
                    if (action == CrudAction.Create) message += "CreatedBy" + ":</b> " + chatBotClient.CreatedBy.ToString() + "<br><b>";
                    if (action == CrudAction.Edit) message += "UpdatedBy" + ":</b> " + chatBotClient.UpdatedBy.ToString() + "<br><b>";
                    if (action == CrudAction.Delete) message += "UpdatedBy" + ":</b> " + chatBotClient.UpdatedBy.ToString() + "<br><b>";
                    message += "ChatBotClientNumber" + ":</b> " + chatBotClient.ChatBotClientNumber + "<br><b>";
                    message += "ChatBotClientFK" + ":</b> " + chatBotClient.ChatBotClientFK.ToString() + "<br><b>";

                    // The parent's number and name are added only when the ChatBotClientParent
                    // navigation property is non-null. Without this check, reading the parent
                    // would throw when no parent is attached.
                    if (chatBotClient.ChatBotClientParent != null)
                    {
                        message += "Chat Bot Client Number" + ":</b> " + chatBotClient.ChatBotClientParent.ChatBotClientNumber + "<br><b>";
                        message += "Chat Bot Client Name" + ":</b> " + chatBotClient.ChatBotClientParent.ClientName + "<br><b>";
                    }
                    // The record's SysRef is included only when present, as in the other handlers.
                    if (chatBotClient.SysRef != null) message += "SysRef" + ":</b> " + chatBotClient.SysRef + "<br><b>";
                }

                string UserEmail = await GetUserEmail();
                // The subject reports an update for every CrudAction, including Create and Delete.
                await SendMail(emailTo, UserEmail, "", "", message, "From " + clientName.ToUpper() + " - Chat Bot Client Has Been Updated", true, "");

                emailTo = null;
                UserEmail = null;
                message = null;
            }

            if (smsNo != "")
            {
                // The chat bot client SMS uses the same fixed sender arguments as every other
                // handler.
                await SendSMS(smsNo, "Compliance: A chat bot client has been updated - " + clientName + "\n" + "From mireTro", "", "9421", "", "");
            }
        }
    }
}
