/*
 * Builds email and SMS notices after create, edit or delete actions on Login2Fa,
 * ParkingReservation and BillDetailsDiscount records, and holds CRUD hooks for ParkingReservation,
 * BillDetailsDiscount and CustomsDutyRate. Each notification method asks GetEmailSmsAddress for an
 * email address and an SMS address, keyed by the entity's table name and EntryID. It then acts on
 * each address that comes back non-empty. The email body is one concatenated string: the entry ID,
 * the acting user, then the entity's fields, with optional fields added only when set. The SMS
 * carries a short message with the client name and none of the field listing.
 */
using System;
using System.Threading.Tasks;
using System.Transactions;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.Entity;
using static System.Data.Entity.Infrastructure.Design.Executor;
using System.Web;
using System.Net.Mail;
using System.Net.Http;
using Newtonsoft.Json;
using System.Diagnostics.Eventing.Reader;
using System.Web.WebPages;
using Newtonsoft.Json.Linq;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Called with the saved entity and the action taken on it. The email and SMS steps run
        /// independently.
        /// </summary>
        private async Task Login2FaSendNotification(Login2Fa entity, CrudAction action, string remarks, bool flag)
        {
            string clientName = GetClientName();
            string text = "";
            string text2 = "";
            (text, text2) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, text, text2);
            if (text != "")
            {
                if (action == CrudAction.Create)
                {
                }
                if (action == CrudAction.Create)
                {
                }
                if (action == CrudAction.Create)
                {
                }
                // The body starts from an opening piece that differs for each entity type, so each
                // kind of record gets its own heading.
                string text3 = global::A.OTWB.B(3341840);
                // Every field line has the same shape: a label piece, the value, then the same
                // closing piece (argument 1490130) after every field.
                text3 = text3 + global::A.OTWB.B(2951020) + entity.EntryID + global::A.OTWB.B(1490130);
                // At most one user line is added: CreatedBy on Create, UpdatedBy on Edit or
                // Delete. Any other CrudAction value adds no user line.
                if (action == CrudAction.Create) text3 = text3 + global::A.OTWB.B(2951041) + entity.CreatedBy + global::A.OTWB.B(1490130);
                if (action == CrudAction.Edit) text3 = text3 + global::A.OTWB.B(2951066) + entity.UpdatedBy + global::A.OTWB.B(1490130);
                if (action == CrudAction.Delete) text3 = text3 + global::A.OTWB.B(2951089) + entity.UpdatedBy + global::A.OTWB.B(1490130);
                // UserDataFK and EncryptedSharedKey are appended unconditionally. A null string
                // adds nothing in concatenation, so the label still appears with an empty value.
                text3 = text3 + global::A.OTWB.B(2983181) + entity.UserDataFK + global::A.OTWB.B(1490130);
                text3 = text3 + global::A.OTWB.B(3341972) + entity.EncryptedSharedKey + global::A.OTWB.B(1490130);
                // Nullable fields are left out entirely when unset. Example: an Edit with
                // TimeSentBySms set and SmsAttemptCount null yields the opening, EntryID,
                // UpdatedBy, UserDataFK, EncryptedSharedKey and TimeSentBySms lines, and no SMS
                // attempt-count line.
                if (entity.EncryptedSmsCode != null) text3 = text3 + global::A.OTWB.B(3342017) + entity.EncryptedSmsCode + global::A.OTWB.B(1490130);
                // All six timestamps below share one format argument, so they render alike.
                if (entity.TimeSentBySms.HasValue) text3 = text3 + global::A.OTWB.B(2962835) + entity.TimeSentBySms.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (entity.TimeSentByEmail.HasValue) text3 = text3 + global::A.OTWB.B(2962872) + entity.TimeSentByEmail.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (entity.FirstTimeKeyConfirmed.HasValue) text3 = text3 + global::A.OTWB.B(3342058) + entity.FirstTimeKeyConfirmed.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (entity.LastTimeKeyConfirmed.HasValue) text3 = text3 + global::A.OTWB.B(3342111) + entity.LastTimeKeyConfirmed.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (entity.FirstTimeSmsConfirmed.HasValue) text3 = text3 + global::A.OTWB.B(3342162) + entity.FirstTimeSmsConfirmed.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (entity.LastTimeSmsConfirmed.HasValue) text3 = text3 + global::A.OTWB.B(3342215) + entity.LastTimeSmsConfirmed.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                // Both attempt counts use the same numeric format argument that the foreign keys
                // and DiscountAmount use elsewhere in this class.
                if (entity.KeyAttemptCount.HasValue) text3 = text3 + global::A.OTWB.B(3342266) + entity.KeyAttemptCount.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (entity.SmsAttemptCount.HasValue) text3 = text3 + global::A.OTWB.B(3342305) + entity.SmsAttemptCount.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (entity.SysRef != null) text3 = text3 + global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130);
                string addressFrom = text;
                // SendMail receives the looked-up address first and the current user's email,
                // awaited from CommonBusinessLogic, second.
                string value = await CommonBusinessLogic.GetUserEmail();
                string UserName = value;
                // The subject wraps the upper-cased client name. If the awaited mail task faults,
                // the exception propagates and the SMS step below is not reached.
                await SendMail(addressFrom, UserName, "", "", text3, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3342344));
            }
            if (text2 != "")
            {
                // Unlike the subject, the SMS text uses the client name as returned, without
                // upper-casing.
                await SendSMS(text2, global::A.OTWB.B(3342363) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        /// <summary>
        /// Hook for ParkingReservation changes. It checks the action against Create, Edit and
        /// Delete in turn; a CrudAction outside these three matches no branch.
        /// </summary>
        private async Task ParkingReservationOnCrud(ParkingReservation entity, CrudAction action)
        {
            if (action == CrudAction.Create)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
        /// <summary>
        /// Follows the same lookup, body-building and send sequence as the Login2Fa version, with
        /// ParkingReservation fields and its own opening, subject and SMS pieces.
        /// </summary>
        private async Task ParkingReservationSendNotification(ParkingReservation entity, CrudAction action, string remarks, bool flag)
        {
            string clientName = GetClientName();
            string text = "";
            string text2 = "";
            (text, text2) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, text, text2);
            if (text != "")
            {
                if (action == CrudAction.Create)
                {
                }
                if (action == CrudAction.Create)
                {
                }
                if (action == CrudAction.Create)
                {
                }
                string text3 = global::A.OTWB.B(3342434);
                text3 = text3 + global::A.OTWB.B(2951020) + entity.EntryID + global::A.OTWB.B(1490130);
                if (action == CrudAction.Create) text3 = text3 + global::A.OTWB.B(2951041) + entity.CreatedBy + global::A.OTWB.B(1490130);
                if (action == CrudAction.Edit) text3 = text3 + global::A.OTWB.B(2951066) + entity.UpdatedBy + global::A.OTWB.B(1490130);
                if (action == CrudAction.Delete) text3 = text3 + global::A.OTWB.B(2951089) + entity.UpdatedBy + global::A.OTWB.B(1490130);
                // ParkingLocationFK, VehicleFK and DateGranted are always listed. DateRevoked,
                // BillDetailsFK and SysRef appear only when set.
                text3 = text3 + global::A.OTWB.B(3086775) + entity.ParkingLocationFK + global::A.OTWB.B(1490130);
                text3 = text3 + global::A.OTWB.B(2977671) + entity.VehicleFK + global::A.OTWB.B(1490130);
                // Dates here use a different format argument from the Login2Fa timestamps.
                // DateRevoked and DiscountDate share this format.
                text3 = text3 + global::A.OTWB.B(3134814) + entity.DateGranted.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (entity.DateRevoked.HasValue) text3 = text3 + global::A.OTWB.B(3342586) + entity.DateRevoked.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // BillDetailsFK is optional on a reservation and uses the same label piece as the
                // required BillDetailsFK line of a discount.
                if (entity.BillDetailsFK.HasValue) text3 = text3 + global::A.OTWB.B(2969724) + entity.BillDetailsFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (entity.SysRef != null) text3 = text3 + global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130);
                string addressFrom = text;
                string value = await CommonBusinessLogic.GetUserEmail();
                string UserName = value;
                await SendMail(addressFrom, UserName, "", "", text3, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3342615));
            }
            if (text2 != "")
            {
                await SendSMS(text2, global::A.OTWB.B(3342654) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        /// <summary>
        /// Hook for BillDetailsDiscount changes, with the same three action checks as the other
        /// hooks.
        /// </summary>
        private async Task BillDetailsDiscountOnCrud(BillDetailsDiscount entity, CrudAction action)
        {
            if (action == CrudAction.Create)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
        /// <summary>
        /// Same notification sequence as above, applied to a BillDetailsDiscount with its own
        /// opening, subject and SMS pieces.
        /// </summary>
        private async Task BillDetailsDiscountSendNotification(BillDetailsDiscount entity, CrudAction action, string remarks, bool flag)
        {
            string clientName = GetClientName();
            string text = "";
            string text2 = "";
            (text, text2) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, text, text2);
            if (text != "")
            {
                if (action == CrudAction.Create)
                {
                }
                if (action == CrudAction.Create)
                {
                }
                if (action == CrudAction.Create)
                {
                }
                string text3 = global::A.OTWB.B(3342745);
                text3 = text3 + global::A.OTWB.B(2951020) + entity.EntryID + global::A.OTWB.B(1490130);
                if (action == CrudAction.Create) text3 = text3 + global::A.OTWB.B(2951041) + entity.CreatedBy + global::A.OTWB.B(1490130);
                if (action == CrudAction.Edit) text3 = text3 + global::A.OTWB.B(2951066) + entity.UpdatedBy + global::A.OTWB.B(1490130);
                if (action == CrudAction.Delete) text3 = text3 + global::A.OTWB.B(2951089) + entity.UpdatedBy + global::A.OTWB.B(1490130);
                // BillDetailsFK, DiscountDate and DiscountAmount are always listed.
                // PostingChartFK, Notes and SysRef are added only when set.
                text3 = text3 + global::A.OTWB.B(2969724) + entity.BillDetailsFK + global::A.OTWB.B(1490130);
                text3 = text3 + global::A.OTWB.B(3342901) + entity.DiscountDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                text3 = text3 + global::A.OTWB.B(3208042) + entity.DiscountAmount.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (entity.PostingChartFK.HasValue) text3 = text3 + global::A.OTWB.B(2964917) + entity.PostingChartFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (entity.Notes != null) text3 = text3 + global::A.OTWB.B(2953118) + entity.Notes + global::A.OTWB.B(1490130);
                if (entity.SysRef != null) text3 = text3 + global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130);
                string addressFrom = text;
                string value = await CommonBusinessLogic.GetUserEmail();
                string UserName = value;
                await SendMail(addressFrom, UserName, "", "", text3, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3342932));
            }
            if (text2 != "")
            {
                await SendSMS(text2, global::A.OTWB.B(3342973) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        /// <summary>
        /// Hook for CustomsDutyRate changes, with the same Create, Edit and Delete checks as the
        /// other hooks in this class.
        /// </summary>
        private async Task CustomsDutyRateOnCrud(CustomsDutyRate entity, CrudAction action)
        {
            if (action == CrudAction.Create)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
    }
}
