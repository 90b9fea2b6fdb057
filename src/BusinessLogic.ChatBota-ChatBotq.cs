/*
 * Sends change notifications by email and SMS for four chat bot record types, and holds empty
 * save-processing hooks for three of them. Each notification method passes the record's table name
 * and EntryID to Utils.GetEmailSmsAddress, which returns an email address and a cell number, and
 * an empty value turns that channel off. The email body is an HTML string built field by field.
 * The email is awaited before the SMS is started, so the text message goes out only after the mail
 * task finishes. The methods share no state beyond the static Utils and CommonBusinessLogic calls.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;

using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region JoinedBusinessLogic
    public partial class BusinessLogic
    {
        #region async Save/Process methods


        /// <summary>
        /// The body is empty, so awaiting this task completes at once and leaves the ChatBota
        /// record untouched.
        /// </summary>
        private async Task AsyncStartChatBotaSaveProcessing(ChatBota chatBota, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
        }

        private async Task AsyncStartChatBotaNotification(ChatBota chatBota, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string remark, bool isBackground)
        {
            // Read before the lookup because both the email subject and the SMS text use the
            // client name.
            var clientName = Utils.GetClientName();
            // Both start as empty strings and are passed into the lookup. An empty string after
            // the call means there is no recipient for that channel, which the two checks below
            // rely on.
            string emailAddress = "", cellPhoneNo = "";
            (emailAddress, cellPhoneNo) = await Utils.GetEmailSmsAddress(chatBota._TableName, chatBota.EntryID, emailAddress, cellPhoneNo);
            if (emailAddress != "")
            {
                // Each field goes into its own <br>…</br> fragment, so the body shows one field
                // per line in an HTML mail client.
                string msgbody = "<br>ChatBota was changed from Website/WebApi</br>";

                msgbody += "<br>EntryID: " + chatBota.EntryID.ToString() + "</br>";
                // Create reports CreatedBy, while Edit and Delete both report UpdatedBy. Any other
                // CrudAction value adds no line naming who made the change.
                if (crudAction == Utils.CrudAction.Create) msgbody += "<br>Created By: " + chatBota.CreatedBy.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Edit) msgbody += "<br>Edited By: " + chatBota.UpdatedBy.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Delete) msgbody += "<br>Deleted By: " + chatBota.UpdatedBy.ToString() + "</br>";
                msgbody += "<br>ChatBotSessionFK: " + chatBota.ChatBotSessionFK.ToString() + "</br>";
                // Nullable fields are added only when they hold a value, so .Value is never read
                // on null and absent fields are left out of the mail. ChatBotSessionFK above has
                // no check and is always listed.
                if (chatBota.ChatBotqFK != null) msgbody += "<br>ChatBotqFK: " + chatBota.ChatBotqFK.Value.ToString("C") + "</br>";
                if (chatBota.ChoiceLetter != null) msgbody += "<br>ChoiceLetter: " + chatBota.ChoiceLetter + "</br>";
                if (chatBota.Notes != null) msgbody += "<br>Notes: " + chatBota.Notes + "</br>";
                if (chatBota.Eid != null) msgbody += "<br>Eid: " + chatBota.Eid.Value.ToString("C") + "</br>";
                if (chatBota.SysRef != null) msgbody += "<br>SysRef: " + chatBota.SysRef + "</br>";

                // GetUserEmail is awaited first and its result is passed next to the looked-up
                // address. The subject upper-cases the client name, so a client named "north"
                // gives "Notification: NORTH (ChatBota)".
                var mailerr = Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", msgbody, "Notification: " + clientName.ToUpper() + " (ChatBota)");
                await mailerr;
            }

            // This check is independent of the email branch. A record with only a cell number
            // still gets an SMS, and one with both gets an email followed by an SMS.
            if (cellPhoneNo != "")
            {
                // The text names only the record type and points the reader to the email; no field
                // values are sent by SMS.
                var sms = Utils.SendSMS(cellPhoneNo, "IT clientName! ChatBota Notification: " + clientName + " Another notification was recieved! Please see email for more info.", "");
                await sms;
            }
        }

        /// <summary>
        /// Empty like the other save hooks, so awaiting it completes immediately with no effect.
        /// </summary>
        private async Task AsyncStartChatBotNumbersSaveProcessing(ChatBotNumbers chatBotNumbers, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Uses the same lookup, body layout and send order as the ChatBota method, but with
        /// ChatBotNumbers fields and subject suffix.
        /// </summary>
        private async Task AsyncStartChatBotNumbersNotification(ChatBotNumbers chatBotNumbers, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string remark, bool isBackground)
        {
            var clientName = Utils.GetClientName();
            string emailAddress = "", cellPhoneNo = "";
            (emailAddress, cellPhoneNo) = await Utils.GetEmailSmsAddress(chatBotNumbers._TableName, chatBotNumbers.EntryID, emailAddress, cellPhoneNo);
            if (emailAddress != "")
            {
                string msgbody = "<br>ChatBotNumbers was changed from Website/WebApi</br>";

                msgbody += "<br>EntryID: " + chatBotNumbers.EntryID.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Create) msgbody += "<br>Created By: " + chatBotNumbers.CreatedBy.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Edit) msgbody += "<br>Edited By: " + chatBotNumbers.UpdatedBy.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Delete) msgbody += "<br>Deleted By: " + chatBotNumbers.UpdatedBy.ToString() + "</br>";
                // ChatBotClientFK is always listed. ReceivingNumber, SysRef and DeviceID appear
                // only when they are non-null.
                msgbody += "<br>ChatBotClientFK: " + chatBotNumbers.ChatBotClientFK.ToString() + "</br>";
                if (chatBotNumbers.ReceivingNumber != null) msgbody += "<br>ReceivingNumber: " + chatBotNumbers.ReceivingNumber.Value.ToString("C") + "</br>";
                if (chatBotNumbers.SysRef != null) msgbody += "<br>SysRef: " + chatBotNumbers.SysRef + "</br>";
                if (chatBotNumbers.DeviceID != null) msgbody += "<br>DeviceID: " + chatBotNumbers.DeviceID + "</br>";
                var mailerr = Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", msgbody, "Notification: " + clientName.ToUpper() + " (ChatBotNumbers)");
                await mailerr;
            }

            if (cellPhoneNo != "")
            {
                var sms = Utils.SendSMS(cellPhoneNo, "IT clientName! ChatBotNumbers Notification: " + clientName + " Another notification was recieved! Please see email for more info.", "");
                await sms;
            }
        }

        /// <summary>
        /// Unlike the other three notification methods, this one takes no remark or background
        /// flag. Callers therefore pass only the record and the action.
        /// </summary>
        private async Task AsyncStartChatBotClientNotification(ChatBotClient chatBotClient, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
            var clientName = Utils.GetClientName();
            string emailAddress = "", cellPhoneNo = "";
            (emailAddress, cellPhoneNo) = await Utils.GetEmailSmsAddress(chatBotClient._TableName, chatBotClient.EntryID, emailAddress, cellPhoneNo);
            if (emailAddress != "")
            {
                string msgbody = "<br>ChatBotClient was changed from Website/WebApi</br>";

                msgbody += "<br>EntryID: " + chatBotClient.EntryID.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Create) msgbody += "<br>Created By: " + chatBotClient.CreatedBy.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Edit) msgbody += "<br>Edited By: " + chatBotClient.UpdatedBy.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Delete) msgbody += "<br>Deleted By: " + chatBotClient.UpdatedBy.ToString() + "</br>";
                // ClientName and DbName are appended without a null check. C# string concatenation
                // treats null as empty text, so the label still appears with nothing after it.
                msgbody += "<br>ClientName: " + chatBotClient.ClientName + "</br>";
                msgbody += "<br>DbName: " + chatBotClient.DbName + "</br>";
                // Url is the only optional field for this type, so a client without one produces a
                // body with just the ID, actor, name and database lines.
                if (chatBotClient.Url != null) msgbody += "<br>Url: " + chatBotClient.Url + "</br>";
                var mailerr = Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", msgbody, "Notification: " + clientName.ToUpper() + " (ChatBotClient)");
                await mailerr;
            }

            if (cellPhoneNo != "")
            {
                var sms = Utils.SendSMS(cellPhoneNo, "IT clientName! ChatBotClient Notification: " + clientName + " Another notification was recieved! Please see email for more info.", "");
                await sms;
            }
        }

        /// <summary>
        /// Empty body, so the returned task is already complete when awaited.
        /// </summary>
        private async Task AsyncStartChatBotqSaveProcessing(ChatBotq chatBotq, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Builds the longest body of the four, listing the ChatBotq question's settings and its
        /// links to parent, object, client and intro records.
        /// </summary>
        private async Task AsyncStartChatBotqNotification(ChatBotq chatBotq, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string remark, bool isBackground)
        {
            var clientName = Utils.GetClientName();
            string emailAddress = "", cellPhoneNo = "";
            (emailAddress, cellPhoneNo) = await Utils.GetEmailSmsAddress(chatBotq._TableName, chatBotq.EntryID, emailAddress, cellPhoneNo);
            if (emailAddress != "")
            {
                string msgbody = "<br>ChatBotq was changed from Website/WebApi</br>";

                msgbody += "<br>EntryID: " + chatBotq.EntryID.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Create) msgbody += "<br>Created By: " + chatBotq.CreatedBy.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Edit) msgbody += "<br>Edited By: " + chatBotq.UpdatedBy.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Delete) msgbody += "<br>Deleted By: " + chatBotq.UpdatedBy.ToString() + "</br>";
                // ChatRequest and ChoiceLetter are written unconditionally, even when empty,
                // unlike the optional fields that follow.
                msgbody += "<br>ChatRequest: " + chatBotq.ChatRequest + "</br>";
                msgbody += "<br>ChoiceLetter: " + chatBotq.ChoiceLetter + "</br>";
                if (chatBotq.ParentFK != null) msgbody += "<br>ParentFK: " + chatBotq.ParentFK.Value.ToString("C") + "</br>";
                msgbody += "<br>NotesRequired: " + chatBotq.NotesRequired.ToString() + "</br>";
                msgbody += "<br>DeleteNotesAfterValidation: " + chatBotq.DeleteNotesAfterValidation.ToString() + "</br>";
                if (chatBotq.ObjectsFK != null) msgbody += "<br>ObjectsFK: " + chatBotq.ObjectsFK.Value.ToString("C") + "</br>";
                if (chatBotq.SysRef != null) msgbody += "<br>SysRef: " + chatBotq.SysRef + "</br>";
                if (chatBotq.ColName != null) msgbody += "<br>ColName: " + chatBotq.ColName + "</br>";
                msgbody += "<br>ChatBotClientFK: " + chatBotq.ChatBotClientFK.ToString() + "</br>";
                if (chatBotq.ChatBotIntroFK != null) msgbody += "<br>ChatBotIntroFK: " + chatBotq.ChatBotIntroFK.Value.ToString("C") + "</br>";
                // Appended only when non-null, using the value's default text, so a SortOrder of 3
                // gives "SortOrder: 3".
                if (chatBotq.SortOrder != null) msgbody += "<br>SortOrder: " + chatBotq.SortOrder + "</br>";
                if (chatBotq.FailureMessage != null) msgbody += "<br>FailureMessage: " + chatBotq.FailureMessage + "</br>";
                if (chatBotq.FailureStep != null) msgbody += "<br>FailureStep: " + chatBotq.FailureStep.Value.ToString("C") + "</br>";
                // The subject ends in "(ChatBotq)", which tells the four notification types apart
                // in a shared inbox.
                var mailerr = Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", msgbody, "Notification: " + clientName.ToUpper() + " (ChatBotq)");
                await mailerr;
            }

            if (cellPhoneNo != "")
            {
                var sms = Utils.SendSMS(cellPhoneNo, "IT clientName! ChatBotq Notification: " + clientName + " Another notification was recieved! Please see email for more info.", "");
                // The SMS is awaited last, so the task returned to the caller completes only after
                // every send that was started has finished.
                await sms;
            }
        }

        #endregion
    }
    #endregion
}
