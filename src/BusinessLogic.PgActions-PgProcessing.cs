/*
 * For the PgActions, PgLinks and PgPayment entities, BeforeWriteAsync looks up the email address
 * and SMS number tied to the item's table and EntryID, and sends a notification to each one found.
 * The email body is built by appending one line per field, and it is sent from the current user's
 * email address. The email and the SMS are checked separately, so one write can send an email, an
 * SMS, both or neither. Each overload works only from its argument and the lookups it awaits, and
 * keeps no shared state.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task EditAfterAsync(PgActions item, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create) ;
            if (action == Utils.CrudAction.Edit) ;
            if (action == Utils.CrudAction.Delete) ;
        }

        /// <summary>
        /// The email body depends on the action: Create reports CreatedBy, while Edit and Delete
        /// report UpdatedBy. The SMS does not depend on the action.
        /// </summary>
        public async Task BeforeWriteAsync(PgActions item, Utils.CrudAction action)
        {
            // The client name appears twice: in upper case in the email subject, and unchanged in
            // the SMS text.
            string clientName = Utils.GetClientName();
            // Both values start as empty strings and go to GetEmailSmsAddress with the table name
            // and EntryID. The tuple it returns replaces them, and the checks below treat an empty
            // string as meaning there is no recipient.
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsNumber);
            // The body is built only when the lookup gave an address, so no string work is done
            // for items that have no email contact.
            if (emailAddress != "")
            {
                if (action == Utils.CrudAction.Create) ;
                if (action == Utils.CrudAction.Create) ;
                if (action == Utils.CrudAction.Create) ;
                string body = B(3012552);
                // Every field follows the same pattern: an opening piece, the value, then the same
                // closing call with 1490130. New fields should follow this pattern so the body
                // stays uniform.
                body = body + B(2951020) + item.EntryID.ToString() + B(1490130);
                // At most one of these three lines is added. For example, an Edit adds only the
                // UpdatedBy line.
                if (action == Utils.CrudAction.Create) body = body + B(2951041) + item.CreatedBy.ToString() + B(1490130);
                if (action == Utils.CrudAction.Edit) body = body + B(2951066) + item.UpdatedBy.ToString() + B(1490130);
                if (action == Utils.CrudAction.Delete) body = body + B(2951089) + item.UpdatedBy.ToString() + B(1490130);
                body = body + B(3012686) + item.Href + B(1490130);
                // Title is optional. A null Title leaves its whole line out instead of adding an
                // empty field.
                if (item.Title != null) body = body + B(3012699) + item.Title + B(1490130);
                string toAddress = emailAddress;
                // The recipient is the looked-up address, and the sender is the current user's
                // address from CommonBusinessLogic.GetUserEmail.
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, B(1490557) + clientName.ToUpper() + B(3012714), true, "");
                (toAddress, fromAddress, body) = (null, null, null);
            }

            // This check does not depend on the email branch. The SMS carries only the client
            // name, not any of the item's fields.
            if (smsNumber != "")
                await Utils.SendSMS(smsNumber, B(3012735) + clientName + B(2951288), "", B(9421), "", "");
        }

        public async Task EditAfterAsync(PgLinks item, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create) ;
            if (action == Utils.CrudAction.Edit) ;
            if (action == Utils.CrudAction.Delete) ;
        }

        /// <summary>
        /// This follows the same flow as the PgActions overload. The body always lists PgSelfFK and
        /// PgActionsFK, and adds SysRef only when it is not null.
        /// </summary>
        public async Task BeforeWriteAsync(PgLinks item, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                if (action == Utils.CrudAction.Create) ;
                if (action == Utils.CrudAction.Create) ;
                if (action == Utils.CrudAction.Create) ;
                string body = B(3012808);
                body = body + B(2951020) + item.EntryID.ToString() + B(1490130);
                if (action == Utils.CrudAction.Create) body = body + B(2951041) + item.CreatedBy.ToString() + B(1490130);
                if (action == Utils.CrudAction.Edit) body = body + B(2951066) + item.UpdatedBy.ToString() + B(1490130);
                if (action == Utils.CrudAction.Delete) body = body + B(2951089) + item.UpdatedBy.ToString() + B(1490130);
                body = body + B(3012938) + item.PgSelfFK.ToString() + B(1490130);
                body = body + B(3012957) + item.PgActionsFK.ToString() + B(1490130);
                if (item.SysRef != null) body = body + B(2951187) + item.SysRef + B(1490130);
                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, B(1490557) + clientName.ToUpper() + B(3012982), true, "");
                (toAddress, fromAddress, body) = (null, null, null);
            }

            if (smsNumber != "")
                await Utils.SendSMS(smsNumber, B(3012999) + clientName + B(2951288), "", B(9421), "", "");
        }

        public async Task EditAfterAsync(PgPayment item, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create) ;
            if (action == Utils.CrudAction.Edit) ;
            if (action == Utils.CrudAction.Delete) ;
        }

        /// <summary>
        /// This follows the same flow as the other overloads but builds the longest body. Required
        /// fields are always listed, and each nullable field is listed only when it has a value.
        /// </summary>
        public async Task BeforeWriteAsync(PgPayment item, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                if (action == Utils.CrudAction.Create) ;
                if (action == Utils.CrudAction.Create) ;
                if (action == Utils.CrudAction.Create) ;
                string body = B(3013068);
                body = body + B(2951020) + item.EntryID.ToString() + B(1490130);
                if (action == Utils.CrudAction.Create) body = body + B(2951041) + item.CreatedBy.ToString() + B(1490130);
                if (action == Utils.CrudAction.Edit) body = body + B(2951066) + item.UpdatedBy.ToString() + B(1490130);
                if (action == Utils.CrudAction.Delete) body = body + B(2951089) + item.UpdatedBy.ToString() + B(1490130);
                body = body + B(3013202) + item.Id + B(1490130);
                body = body + B(3013211) + item.ActionId + B(1490130);
                // Amount uses the same format argument as the nullable numeric fields below, so
                // all numbers in the message are formatted alike.
                body = body + B(2953101) + item.Amount.ToString(B(1485974)) + B(1490130);
                // The CurrencyCurrencyFK navigation is read with no null check, so the related
                // currency must be loaded on the item before this call.
                body = body + B(2961605) + item.CurrencyFK + B(9524) + item.CurrencyCurrencyFK.CurrencyName + B(1490130);
                // IsApproved and IsFlagged are always appended through their default string
                // conversion, even when false.
                body = body + B(3013234) + item.IsApproved + B(1490130);
                if (item.Status != null) body = body + B(3013257) + item.Status + B(1490130);
                // Each nullable value is tested for null before its .Value is formatted, so a
                // missing AuthCode, ResponseCode, PgSourceFK, PgProcessingFK, Eci or PgLinksFK
                // simply leaves its line out.
                if (item.AuthCode != null) body = body + B(3013274) + item.AuthCode.Value.ToString(B(1485974)) + B(1490130);
                if (item.ResponseCode != null) body = body + B(3013297) + item.ResponseCode.Value.ToString(B(1485974)) + B(1490130);
                if (item.ResponseSummary != null) body = body + B(3013328) + item.ResponseSummary + B(1490130);
                if (item.ThreeDS != null) body = body + B(3013365) + item.ThreeDS + B(1490130);
                body = body + B(3013386) + item.IsFlagged + B(1490130);
                if (item.PgSourceFK != null) body = body + B(3013407) + item.PgSourceFK.Value.ToString(B(1485974)) + B(1490130);
                // ProcessedOn takes a different format argument from the numeric fields because it
                // is formatted as a date-time value.
                if (item.ProcessedOn != null) body = body + B(3013430) + item.ProcessedOn.Value.ToString(B(2954571)) + B(1490130);
                if (item.Reference != null) body = body + B(3000373) + item.Reference + B(1490130);
                if (item.PgProcessingFK != null) body = body + B(3013459) + item.PgProcessingFK.Value.ToString(B(1485974)) + B(1490130);
                if (item.Eci != null) body = body + B(3013490) + item.Eci.Value.ToString(B(1485974)) + B(1490130);
                if (item.SchemeId != null) body = body + B(3013501) + item.SchemeId + B(1490130);
                if (item.PgLinksFK != null) body = body + B(3013524) + item.PgLinksFK.Value.ToString(B(1485974)) + B(1490130);
                if (item.SysRef != null) body = body + B(2951187) + item.SysRef + B(1490130);
                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, B(1490557) + clientName.ToUpper() + B(3013545), true, "");
                (toAddress, fromAddress, body) = (null, null, null);
            }

            if (smsNumber != "")
                await Utils.SendSMS(smsNumber, B(3013566) + clientName + B(2951288), "", B(9421), "", "");
        }

        public async Task EditAfterAsync(PgProcessing item, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create) ;
            if (action == Utils.CrudAction.Edit) ;
            if (action == Utils.CrudAction.Delete) ;
        }

        public async Task BeforeWriteAsync(PgProcessing item, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsNumber);
        }
    }
}
