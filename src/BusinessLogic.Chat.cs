/*
 * Sends notification e-mails and SMS messages after a create, edit or delete on chat-related
 * records. Most overloads first pass the record's table name and EntryID to
 * Utils.GetEmailSmsAddress, which returns two contact values. A non-empty first value leads to an
 * HTML-style e-mail that lists the record's fields and goes to the current user's address. A
 * non-empty second value leads to a fixed SMS text. The two channels are checked separately, so
 * either, both or neither may run; the ChatAttachment variant hands its e-mail step to the parent
 * chat's notification, and the two-argument ChatGroup overload validates a customer instead of
 * sending anything.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(Chat item, Utils.CrudAction caseSwitch)
        {
            // The client name goes into both the e-mail subject and the SMS text, so it is fetched
            // once up front.
            var clientName = Utils.GetClientName();
            // Both values start empty and are passed into GetEmailSmsAddress; the tuple it returns
            // replaces them, and an empty result turns off the matching channel below.
            string clientPassword = "";
            string clientMobile = "";

            (clientPassword, clientMobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, clientPassword, clientMobile);

            // The test compares only with the empty string, so a null value returned by the lookup
            // would also enter this branch.
            if (clientPassword != "")
            {
                switch (caseSwitch)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }

                // The body joins lines with <br /> tags; for a Create with EntryID 5 and CreatedBy
                // u1 it starts "Hi,<br /><br /> A <b> Chat</b>:<br /><br />EntryID=5<br
                // />CreatedBy=u1<br />".
                string sendMailClientContent = "Hi,<br /><br /> A <b> Chat</b>";
                sendMailClientContent += ":<br /><br />EntryID=" + item.EntryID + "<br />";
                // Exactly one audit line is added: CreatedBy for Create, and UpdatedBy for both
                // Edit and Delete.
                if (caseSwitch == Utils.CrudAction.Create)
                    sendMailClientContent += "CreatedBy=" + item.CreatedBy + "<br />";
                if (caseSwitch == Utils.CrudAction.Edit)
                    sendMailClientContent += "UpdatedBy=" + item.UpdatedBy + "<br />";
                if (caseSwitch == Utils.CrudAction.Delete)
                    sendMailClientContent += "UpdatedBy=" + item.UpdatedBy + "<br />";
                sendMailClientContent += "SentChatFK=" + item.SentChatFK + "<br />";
                sendMailClientContent += "RecipientFK=" + item.RecipientFK + "<br />";
                // Nullable keys are listed only when they have a value. N0 formats them with group
                // separators and no decimals under the current culture, so 12345 reads "12,345"
                // under en-US.
                if (item.ChatGroupFK != null)
                    sendMailClientContent += "ChatGroupFK=" + item.ChatGroupFK?.ToString("N0") + "<br />";
                if (item.StaffReportIssuesFK != null)
                    sendMailClientContent += "StaffIssuesFK=" + item.StaffReportIssuesFK?.ToString("N0") + "<br />";
                // The boolean flags are always listed and appear as "True" or "False".
                sendMailClientContent += "IsRead=" + item.IsRead + "<br />";
                if (item.SysRef != null)
                    sendMailClientContent += "SysRef=" + item.SysRef + "<br />";
                sendMailClientContent += "IsPinned=" + item.IsPinned + "<br />";
                sendMailClientContent += "IsHidden=" + item.IsHidden + "<br />";

                string sendMailClientPassword = clientPassword;
                // The recipient is the signed-in user's address from GetUserEmail, not a value
                // from the lookup; the looked-up value is passed as SendMail's first argument.
                string clientEmail = await CommonBusinessLogic.GetUserEmail();
                // clientName must not be null because ToUpper is called on it. For a client name
                // of "north", the subject reads "DorneVex NORTH Dynamic Notification System: Chat".
                // The e-mail goes to the current user's address from GetUserEmail.
                await Utils.SendMail(sendMailClientPassword, clientEmail, "", "", sendMailClientContent, "DorneVex " + clientName.ToUpper() + " Dynamic Notification System: Chat", true, "", System.Array.Empty<string>());
                sendMailClientPassword = null;
                clientEmail = null;
                sendMailClientContent = null;
            }



            // The SMS branch does not depend on the e-mail branch. Its text says "added" for every
            // action, so for client name north it reads "New Chat has been north added."
            if (clientMobile != "")
            {
                await Utils.SendSMS(clientMobile, "New Chat has been " + clientName + " added.", "", "+17249091", "", "");
            }
        }

        public static async Task NotifyAfterPost(ChatAttachment item, Utils.CrudAction caseSwitch)
        {
            if (caseSwitch == Utils.CrudAction.Create)
            {
            }
            if (caseSwitch == Utils.CrudAction.Edit)
            {
            }
            if (caseSwitch == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Attachments get no e-mail of their own. When the lookup's first value is non-empty and
        /// the attachment points at a chat, the parent chat's notification runs with the same
        /// action, package name and e-mail flag.
        /// </summary>
        public static async Task NotifyAfterPost(ChatAttachment item, Utils.CrudAction caseSwitch, string packageName, bool sendEmail)
        {
            var clientName = Utils.GetClientName();
            string clientPassword = "";
            string clientMobile = "";

            (clientPassword, clientMobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, clientPassword, clientMobile);

            if (clientPassword != "")
            {
                if (caseSwitch == Utils.CrudAction.Create)
                {
                }
                if (caseSwitch == Utils.CrudAction.Edit)
                {
                }
                if (caseSwitch == Utils.CrudAction.Delete)
                {
                }


                // A ChatFK of zero or less is taken to mean there is no parent chat, so the
                // forwarding step is skipped.
                if (item.ChatFK > 0)
                    await NotifyAfterPost(item.ChatChatFK, caseSwitch, packageName, sendEmail);
            }


            if (clientMobile != "")
            {
                // The two string parts are joined directly, giving "New ChatAttachment new
                // ChatAttachment has been " followed by the client name and " added."
                await Utils.SendSMS(clientMobile, "New ChatAttachment " + "new ChatAttachment has been " + clientName + " added.", "", "+17249091", "", "");
            }
        }

        public static async Task NotifyAfterPost(ChatAttachmentType item, Utils.CrudAction caseSwitch)
        {
            if (caseSwitch == Utils.CrudAction.Create)
            {
            }
            if (caseSwitch == Utils.CrudAction.Edit)
            {
            }
            if (caseSwitch == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Follows the same lookup, e-mail and SMS sequence as the Chat overload, but the body
        /// lists only the type's name and its IsRequired flag.
        /// </summary>
        public static async Task NotifyAfterPost(ChatAttachmentType item, Utils.CrudAction caseSwitch, string packageName, bool sendEmail)
        {
            var clientName = Utils.GetClientName();
            string clientPassword = "";
            string clientMobile = "";

            (clientPassword, clientMobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, clientPassword, clientMobile);

            if (clientPassword != "")
            {
                if (caseSwitch == Utils.CrudAction.Create)
                {
                }
                if (caseSwitch == Utils.CrudAction.Edit)
                {
                }
                if (caseSwitch == Utils.CrudAction.Delete)
                {
                }


                string sendMailClientContent = "Hi,<br /><br /> A <b> ChatAttachmentType</b>";
                sendMailClientContent += ":<br /><br />EntryID=" + item.EntryID + "<br />";
                if (caseSwitch == Utils.CrudAction.Create)
                    sendMailClientContent += "CreatedBy=" + item.CreatedBy + "<br />";
                if (caseSwitch == Utils.CrudAction.Edit)
                    sendMailClientContent += "UpdatedBy=" + item.UpdatedBy + "<br />";
                if (caseSwitch == Utils.CrudAction.Delete)
                    sendMailClientContent += "UpdatedBy=" + item.UpdatedBy + "<br />";
                // The name is appended even when it is null or empty, which leaves just
                // "ChatAttachmentTypeName=<br />".
                sendMailClientContent += "ChatAttachmentTypeName=" + item.ChatAttachmentTypeName + "<br />";
                sendMailClientContent += "IsRequired=" + item.IsRequired + "<br />";

                string sendMailClientPassword = clientPassword;
                string clientEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject ends with ChatAttachmentType, so mail from this overload can be told
                // apart from the Chat and ChatGroup notifications.
                await Utils.SendMail(sendMailClientPassword, clientEmail, "", "", sendMailClientContent, "DorneVex " + clientName.ToUpper() + " Dynamic Notification System: ChatAttachmentType", true, "", System.Array.Empty<string>());
                sendMailClientPassword = null;
                clientEmail = null;
                sendMailClientContent = null;
            }



            if (clientMobile != "")
            {
                await Utils.SendSMS(clientMobile, "New ChatAttachmentType has been " + clientName + " added.", "", "+17249091", "", "");
            }
        }

        /// <summary>
        /// Sends nothing itself. It only runs a customer check when the group has an owner.
        /// </summary>
        public static async Task NotifyAfterPost(ChatGroup item, Utils.CrudAction caseSwitch)
        {
            if (caseSwitch == Utils.CrudAction.Create)
            {
            }
            if (caseSwitch == Utils.CrudAction.Edit)
            {
            }
            if (caseSwitch == Utils.CrudAction.Delete)
            {
            }


            // The null test is on BelongsTo, but the value handed to ValidateCustomer is
            // NoncorporateBelongsTo, along with two false flags.
            if (item.BelongsTo != null)
                await CommonBusinessLogic.ValidateCustomer(item.NoncorporateBelongsTo, false, false);
        }

        /// <summary>
        /// Builds the ChatGroup e-mail in the same order as the Chat overload; the four nullable
        /// keys are each written only when set.
        /// </summary>
        public static async Task NotifyAfterPost(ChatGroup item, Utils.CrudAction caseSwitch, string packageName, bool sendEmail)
        {
            var clientName = Utils.GetClientName();
            string clientPassword = "";
            string clientMobile = "";

            (clientPassword, clientMobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, clientPassword, clientMobile);

            if (clientPassword != "")
            {
                if (caseSwitch == Utils.CrudAction.Create)
                {
                }
                if (caseSwitch == Utils.CrudAction.Edit)
                {
                }
                if (caseSwitch == Utils.CrudAction.Delete)
                {
                }


                string sendMailClientContent = "Hi,<br /><br /> A <b> ChatGroup</b>";
                sendMailClientContent += ":<br /><br />EntryID=" + item.EntryID + "<br />";
                if (caseSwitch == Utils.CrudAction.Create)
                    sendMailClientContent += "CreatedBy=" + item.CreatedBy + "<br />";
                if (caseSwitch == Utils.CrudAction.Edit)
                    sendMailClientContent += "UpdatedBy=" + item.UpdatedBy + "<br />";
                if (caseSwitch == Utils.CrudAction.Delete)
                    sendMailClientContent += "UpdatedBy=" + item.UpdatedBy + "<br />";
                sendMailClientContent += "ChatGroupName=" + item.ChatGroupName + "<br />";
                if (item.DepartmentFK != null)
                    sendMailClientContent += "DepartmentFK=" + item.DepartmentFK?.ToString("N0") + "<br />";
                if (item.SysRef != null)
                    sendMailClientContent += "SysRef=" + item.SysRef + "<br />";
                // BelongsTo is printed with N0 formatting, like the other nullable keys, so a
                // large owner key shows group separators.
                if (item.BelongsTo != null)
                    sendMailClientContent += "BelongsTo=" + item.BelongsTo?.ToString("N0") + "<br />";
                if (item.ParentFK != null)
                    sendMailClientContent += "ParentFK=" + item.ParentFK?.ToString("N0") + "<br />";
                sendMailClientContent += "IsEmployeeOnly=" + item.IsEmployeeOnly + "<br />";

                string sendMailClientPassword = clientPassword;
                string clientEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is built the same way as in the other overloads, so clientName must
                // be non-null here as well.
                await Utils.SendMail(sendMailClientPassword, clientEmail, "", "", sendMailClientContent, "DorneVex " + clientName.ToUpper() + " Dynamic Notification System: ChatGroup", true, "", System.Array.Empty<string>());
                sendMailClientPassword = null;
                clientEmail = null;
                sendMailClientContent = null;
            }



            if (clientMobile != "")
            {
                // The SMS text is the same for create, edit and delete, with the client name
                // placed before "added."
                await Utils.SendSMS(clientMobile, "New ChatGroup has been " + clientName + " added.", "", "+17249091", "", "");
            }
        }

        public static async Task NotifyAfterPost(ChatParticipant item, Utils.CrudAction caseSwitch)
        {
            if (caseSwitch == Utils.CrudAction.Create)
            {
            }
            if (caseSwitch == Utils.CrudAction.Edit)
            {
            }
            if (caseSwitch == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// A participant change can lead only to an SMS. The e-mail branch builds no message, so a
        /// non-empty first lookup value has no effect.
        /// </summary>
        public static async Task NotifyAfterPost(ChatParticipant item, Utils.CrudAction caseSwitch, string packageName, bool sendEmail)
        {
            var clientName = Utils.GetClientName();
            string clientPassword = "";
            string clientMobile = "";

            (clientPassword, clientMobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, clientPassword, clientMobile);

            if (clientPassword != "")
            {
                if (caseSwitch == Utils.CrudAction.Create)
                {
                }
                if (caseSwitch == Utils.CrudAction.Edit)
                {
                }
                if (caseSwitch == Utils.CrudAction.Delete)
                {
                }
            }


            if (clientMobile != "")
            {
                // The joined text repeats the entity name, as "New ChatParticipant new
                // ChatParticipant has been " followed by the client name and " added."
                await Utils.SendSMS(clientMobile, "New ChatParticipant " + "new ChatParticipant has been " + clientName + " added.", "", "+17249091", "", "");
            }
        }
    }
}
