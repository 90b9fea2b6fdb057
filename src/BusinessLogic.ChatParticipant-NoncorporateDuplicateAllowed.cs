/*
 * Sends notifications when chat-participant and noncorporate-duplicate records change, and
 * validates the customer references on a duplicate-allowed record. Each Notify method follows the
 * same path: it reads the client name, gets an e-mail address and a mobile number for the record's
 * table and entry ID, then sends each message whose address is non-empty. The e-mail body is built
 * field by field from the record, with the acting user chosen by the CRUD action. The SMS sends
 * the same text for each action, varying only by method and platform. These private members belong
 * to the partial BusinessLogic class, and they share no state except what Utils and
 * CommonBusinessLogic provide.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Builds and sends the notification for a ChatParticipant change. The e-mail is sent first
        /// and is awaited in full, so an exception from SendMail stops the SMS from being sent.
        /// </summary>
        private async Task NotifyChatParticipant(ChatParticipant p, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {

            // The client name appears in upper case in the e-mail subject and unchanged in the SMS
            // text.
            string platform = ErpWeb.Services.MyCode.Utils.GetClientName();
            string NotificationEmailAddress = "";
            // Both addresses start empty and are replaced by the pair that GetEmailSmsAddress
            // returns for this table and entry. An empty string means that channel is skipped.
            string NotificationMobileNumber = "";

            (NotificationEmailAddress, NotificationMobileNumber) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, NotificationEmailAddress, NotificationMobileNumber);

            // E-mail and SMS are checked separately, so a record can send both, either one, or
            // neither.
            if (NotificationEmailAddress != "")

            {
                string strBody = "";
                string Email = NotificationEmailAddress;

                // The body begins with a participant-specific opening piece, then appends each
                // field between a label piece and the same closing piece (1490130).
                strBody = global::A.OTWB.B(3334514);
                strBody = strBody + global::A.OTWB.B(2951020) + p.EntryID.ToString() + global::A.OTWB.B(1490130);
                // Create shows CreatedBy, while Edit and Delete both show UpdatedBy. Any other
                // CrudAction value adds no actor line at all.
                if (crudAction == Utils.CrudAction.Create) strBody = strBody + global::A.OTWB.B(2951041) + p.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) strBody = strBody + global::A.OTWB.B(2951066) + p.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) strBody = strBody + global::A.OTWB.B(2951089) + p.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                strBody = strBody + global::A.OTWB.B(3333644) + p.ChatGroupFK.ToString() + global::A.OTWB.B(1490130);
                // DateJoined is always written, using the same format code that DateLeft uses
                // below.
                strBody = strBody + global::A.OTWB.B(3334660) + p.DateJoined.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                // Optional fields are added only when present, so a participant who has not left
                // has no DateLeft line.
                if (p.DateLeft.HasValue)
                {
                    strBody = strBody + global::A.OTWB.B(3276580) + p.DateLeft.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                }
                // SysRef and Alias are left out when null. An empty string is still written as a
                // labelled line.
                if (p.SysRef != null) strBody = strBody + global::A.OTWB.B(2951187) + p.SysRef + global::A.OTWB.B(1490130);
                if (p.Alias != null) strBody = strBody + global::A.OTWB.B(3334687) + p.Alias + global::A.OTWB.B(1490130);
                if (p.ParticipantGroupFK.HasValue)
                {
                    // ParticipantGroupFK and ChatUserFK are formatted with the same format
                    // argument (1485974).
                    strBody = strBody + global::A.OTWB.B(3334702) + p.ParticipantGroupFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                }

                // IsAdmin is always written, as the bool's ToString text.
                strBody = strBody + global::A.OTWB.B(2962500) + p.IsAdmin.ToString() + global::A.OTWB.B(1490130);
                if (p.ChatUserFK.HasValue)
                {
                    strBody = strBody + global::A.OTWB.B(2954215) + p.ChatUserFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                }
				// FromAddress is set to the address that GetEmailSmsAddress looked up for this
				// record.
				var FromAddress = Email;
				var FromPassword = await CommonBusinessLogic.GetUserEmail();
				// The subject is made of a common leading piece, the upper-cased platform name and
				// a participant-specific trailing piece. The body is passed with the flag set to
				// true, and the attachment array is empty.
				await Utils.SendMail(FromAddress, FromPassword, "", "", strBody, global::A.OTWB.B(1490557) + platform.ToUpper() + global::A.OTWB.B(3334741), true, "", new string[] {
                    
   });
}

            if (NotificationMobileNumber != "")
            {
                string TextMessage = "";
                // The SMS carries no record fields. For a given platform, its text is the same for
                // create, edit and delete.
                TextMessage = global::A.OTWB.B(3334774) + platform + global::A.OTWB.B(2951288);
                await Utils.SendSMS(NotificationMobileNumber, TextMessage, "", global::A.OTWB.B(9421), "", "");
            }

        }

        private async Task ValidateNoncorporateDuplicateFirstLastName(NoncorporateDuplicateFirstLastName n, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Works like NotifyChatParticipant but reports a duplicate first/last-name entry. Its body
        /// lists only the entry ID, the acting user, FirstName and SurName.
        /// </summary>
        private async Task NotifyNoncorporateDuplicateFirstLastName(NoncorporateDuplicateFirstLastName n, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {

            string platform = ErpWeb.Services.MyCode.Utils.GetClientName();
            string NotificationEmailAddress = "";
            string NotificationMobileNumber = "";

            (NotificationEmailAddress, NotificationMobileNumber) = await Utils.GetEmailSmsAddress(n._TableName, n.EntryID, NotificationEmailAddress, NotificationMobileNumber);

            if (NotificationEmailAddress != "")

            {
                string strBody = "";
                string Email = NotificationEmailAddress;

                strBody = global::A.OTWB.B(3334859);
                strBody = strBody + global::A.OTWB.B(2951020) + n.EntryID.ToString() + global::A.OTWB.B(1490130);
                // The actor lines use the same rule as the other Notify methods: CreatedBy on
                // Create, and UpdatedBy on Edit or Delete.
                if (crudAction == Utils.CrudAction.Create) strBody = strBody + global::A.OTWB.B(2951041) + n.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) strBody = strBody + global::A.OTWB.B(2951066) + n.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) strBody = strBody + global::A.OTWB.B(2951089) + n.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // FirstName and SurName are added without a null check. A null value concatenates
                // as empty text, so the labelled line is still written.
                strBody = strBody + global::A.OTWB.B(3034094) + n.FirstName + global::A.OTWB.B(1490130);
                strBody = strBody + global::A.OTWB.B(3335049) + n.SurName + global::A.OTWB.B(1490130);

				var FromAddress = Email;
				var FromPassword = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(FromAddress, FromPassword, "", "", strBody, global::A.OTWB.B(1490557) + platform.ToUpper() + global::A.OTWB.B(3335070), true, "", new string[] {
   });
}

            if (NotificationMobileNumber != "")
            {
                string TextMessage = "";
                TextMessage = global::A.OTWB.B(3335141) + platform + global::A.OTWB.B(2951288);
                await Utils.SendSMS(NotificationMobileNumber, TextMessage, "", global::A.OTWB.B(9421), "", "");
            }
        }

        private async Task ValidateNoncorporateDuplicateFullName(NoncorporateDuplicateFullName n, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Sends the notification for a full-name duplicate entry. Its body carries the entry ID,
        /// the acting user and the single NoncorporateFullName field.
        /// </summary>
        private async Task NotifyNoncorporateDuplicateFullName(NoncorporateDuplicateFullName n, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {

            string platform = ErpWeb.Services.MyCode.Utils.GetClientName();
            string NotificationEmailAddress = "";
            string NotificationMobileNumber = "";

            (NotificationEmailAddress, NotificationMobileNumber) = await Utils.GetEmailSmsAddress(n._TableName, n.EntryID, NotificationEmailAddress, NotificationMobileNumber);

            if (NotificationEmailAddress != "")

            {
                string strBody = "";
                string Email = NotificationEmailAddress;

                strBody = global::A.OTWB.B(3335271);
                strBody = strBody + global::A.OTWB.B(2951020) + n.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create) strBody = strBody + global::A.OTWB.B(2951041) + n.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) strBody = strBody + global::A.OTWB.B(2951066) + n.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) strBody = strBody + global::A.OTWB.B(2951089) + n.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // NoncorporateFullName is added without a null check, so its labelled line always
                // appears.
                strBody = strBody + global::A.OTWB.B(3335449) + n.NoncorporateFullName + global::A.OTWB.B(1490130);

				var FromAddress = Email;
				var FromPassword = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(FromAddress, FromPassword, "", "", strBody, global::A.OTWB.B(1490557) + platform.ToUpper() + global::A.OTWB.B(3335498), true, "", new string[] {
   });
}

            if (NotificationMobileNumber != "")
            {
                string TextMessage = "";
                TextMessage = global::A.OTWB.B(3335559) + platform + global::A.OTWB.B(2951288);
                await Utils.SendSMS(NotificationMobileNumber, TextMessage, "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Checks both customer references on a duplicate-allowed record by passing each to
        /// CommonBusinessLogic.ValidateCustomer with both flags set to false.
        /// </summary>
        private async Task ValidateNoncorporateDuplicateAllowed(NoncorporateDuplicateAllowed n, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {

            // The two checks are awaited in turn, so the check on NoncorporateNoncorporateFK
            // begins only after the requester check has completed.
            await CommonBusinessLogic.ValidateCustomer(n.NoncorporateRequestedBy, false, false);
            await CommonBusinessLogic.ValidateCustomer(n.NoncorporateNoncorporateFK, false, false);

        }

        /// <summary>
        /// Sends the notification for a duplicate-allowed record. Its body lists the requester and
        /// the two primary-contact flags, plus the entry ID and the acting user.
        /// </summary>
        private async Task NotifyNoncorporateDuplicateAllowed(NoncorporateDuplicateAllowed n, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {

            string platform = ErpWeb.Services.MyCode.Utils.GetClientName();
            string NotificationEmailAddress = "";
            string NotificationMobileNumber = "";

            (NotificationEmailAddress, NotificationMobileNumber) = await Utils.GetEmailSmsAddress(n._TableName, n.EntryID, NotificationEmailAddress, NotificationMobileNumber);

            if (NotificationEmailAddress != "")

            {
                string strBody = "";
                string Email = NotificationEmailAddress;

                strBody = global::A.OTWB.B(3335590);
                strBody = strBody + global::A.OTWB.B(2951020) + n.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create) strBody = strBody + global::A.OTWB.B(2951041) + n.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) strBody = strBody + global::A.OTWB.B(2951066) + n.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) strBody = strBody + global::A.OTWB.B(2951089) + n.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // The test is on NoncorporateRequestedBy, but the value written is RequestedBy,
                // formatted with the same format argument used for the foreign keys above.
                if (n.NoncorporateRequestedBy != null)
                {
                    strBody = strBody + global::A.OTWB.B(3335683) + n.RequestedBy.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                }

                // IsPrimaryEmail and IsPrimaryMobile are always written, one line each.
                strBody = strBody + global::A.OTWB.B(3172728) + n.IsPrimaryEmail.ToString() + global::A.OTWB.B(1490130);
                strBody = strBody + global::A.OTWB.B(3335719) + n.IsPrimaryMobile.ToString() + global::A.OTWB.B(1490130);
				var FromAddress = Email;
				var FromPassword = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(FromAddress, FromPassword, "", "", strBody, global::A.OTWB.B(1490557) + platform.ToUpper() + global::A.OTWB.B(3335758), true, "", new string[] {
  });
}

            if (NotificationMobileNumber != "")
            {
                string TextMessage = "";
                // As in the other Notify methods, the SMS is sent with the same fixed argument
                // (9421) and empty strings for its other options.
                TextMessage = global::A.OTWB.B(3335779) + platform + global::A.OTWB.B(2951288);
                await Utils.SendSMS(NotificationMobileNumber, TextMessage, "", global::A.OTWB.B(9421), "", "");
            }
        }
    }
}
