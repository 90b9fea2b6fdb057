/*
 * Builds and sends change notifications for health profile items and their ranges after a create,
 * edit or delete. Both methods take the same path. First they look up the email and SMS addresses
 * for the entity's table and EntryID. If an email address came back, they compose a body with one
 * line per field and mail it, passing the current user's email as well. If an SMS address came
 * back, they send a short text that carries only the client name. The two channels are checked
 * independently, so either, both or neither may fire.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;



using Newtonsoft.Json.Converters;


using ErpWeb.Services.Controllers;
using System.IO;

using static ErpWeb.Services.Models.Constants;

using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Email & SMS Notification
        public async Task SendHealthProfileItemNotification(HealthProfileItem Entity, Utils.CrudAction Action)
        {
            var ClientName = Utils.GetClientName();

            // Both start as empty strings and are replaced by the tuple the lookup returns; each
            // send below runs only when its address is not equal to the empty string.
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddress, SMSAddress);

            if (EmailAddress != "")
            {
                string SMS = "";
                string Email = "";
                string SMSAddedMessage = global::A.OTWB.B(3434429);
                // Every body line has one shape: a leading piece, the value, then the same
                // trailing piece (1490130). For an edit of entry 42, the body gains the EntryID
                // line holding 42, then the UpdatedBy line.
                SMSAddedMessage += A.OTWB.B(2951020) + Entity.EntryID.ToString() + A.OTWB.B(1490130);
                // Action chooses the audit line: Create adds CreatedBy, Edit and Delete add
                // UpdatedBy, and any other value adds neither.
                if (Action == Utils.CrudAction.Create)
                    SMSAddedMessage += A.OTWB.B(2951041) + Entity.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (Action == Utils.CrudAction.Edit)
                    SMSAddedMessage += A.OTWB.B(2951066) + Entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (Action == Utils.CrudAction.Delete)
                    SMSAddedMessage += A.OTWB.B(2951089) + Entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                // ProfileItemName is concatenated as it stands with no null check, so a null name
                // simply leaves nothing between the two pieces.
                SMSAddedMessage += A.OTWB.B(3434581) + Entity.ProfileItemName + A.OTWB.B(1490130);
                Email = EmailAddress;
                // The current user's email is fetched only when a mail is sent, and goes to
                // SendMail as the second argument after the recipient.
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is a piece, the upper-cased client name and a closing piece.
                // SendMail is awaited before the SMS branch, so an exception thrown here means the
                // SMS is never sent.
                await Utils.SendMail(Email, UserEmail, "", "", SMSAddedMessage,
                   A.OTWB.B(1490557) + ClientName.ToUpper() + A.OTWB.B(3434620), true);
            }
            if (SMSAddress != "")
            {
                // The text holds only the client name between two pieces and none of the entity's
                // fields, so it reads the same for every action.
                await Utils.SendSMS(SMSAddress, A.OTWB.B(3434657) + ClientName + A.OTWB.B(2951288), "",
                    A.OTWB.B(9421), "", "");
            }



        }


        /// <summary>
        /// Follows the item notifier step for step, with a longer body that covers the range's
        /// limits and statistics.
        /// </summary>
        public async Task SendHealthProfileItemRangeNotification(HealthProfileItemRange Entity, Utils.CrudAction Action)
        {
            var ClientName = Utils.GetClientName();

            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddress, SMSAddress);

            if (EmailAddress != "")
            {
                string SMS = "";
                string Email = "";
                string SMSAddedMessage = global::A.OTWB.B(3434748);
                SMSAddedMessage += A.OTWB.B(2951020) + Entity.EntryID.ToString() + A.OTWB.B(1490130);
                if (Action == Utils.CrudAction.Create)
                    SMSAddedMessage += A.OTWB.B(2951041) + Entity.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (Action == Utils.CrudAction.Edit)
                    SMSAddedMessage += A.OTWB.B(2951066) + Entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (Action == Utils.CrudAction.Delete)
                    SMSAddedMessage += A.OTWB.B(2951089) + Entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                SMSAddedMessage += A.OTWB.B(3434912) + Entity.HealthProfileItemFK.ToString() + A.OTWB.B(1490130);
                // Nullable fields add a line only when they hold a value; an absent limit is left
                // out rather than printed blank.
                if (Entity.LowAgeMonths != null)
                    SMSAddedMessage += A.OTWB.B(3434955) + Entity.LowAgeMonths.ToString() + A.OTWB.B(1490130);
                if (Entity.HighAgeMonths != null)
                    SMSAddedMessage += A.OTWB.B(3434988) + Entity.HighAgeMonths.ToString() + A.OTWB.B(1490130);
                // IsFemale, like HealthProfileItemFK above and IsLowerBetter below, is written
                // into every body whatever its value.
                SMSAddedMessage += A.OTWB.B(3435023) + Entity.IsFemale.ToString() + A.OTWB.B(1490130);
                if (Entity.LowWeightKg != null)
                SMSAddedMessage += A.OTWB.B(3435042) + Entity.LowWeightKg.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (Entity.HighWeightKg != null)
                    SMSAddedMessage += A.OTWB.B(3435073) + Entity.HighWeightKg.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (Entity.RacialGroupFK != null)
                    SMSAddedMessage += A.OTWB.B(3435106) + Entity.RacialGroupFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (Entity.MinValue != null)
                    SMSAddedMessage += A.OTWB.B(3435135) + Entity.MinValue.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (Entity.AverageValue != null)
                    SMSAddedMessage += A.OTWB.B(3435158) + Entity.AverageValue.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (Entity.ModalVvalue != null)
                    SMSAddedMessage += A.OTWB.B(3435189) + Entity.ModalVvalue.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (Entity.MaxValue != null)
                    SMSAddedMessage += A.OTWB.B(3435218) + Entity.MaxValue.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (Entity.UnitsOfMeasure != null)
                    SMSAddedMessage += A.OTWB.B(3065312) + Entity.UnitsOfMeasure.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                SMSAddedMessage += A.OTWB.B(3435241) + Entity.IsLowerBetter.ToString() + A.OTWB.B(1490130);
                // Only a null SysRef is skipped; an empty one still adds a line.
                if (Entity.SysRef != null)
                    SMSAddedMessage += A.OTWB.B(2951187) + Entity.SysRef + A.OTWB.B(1490130);
                Email = EmailAddress;
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(Email, UserEmail, "", "", SMSAddedMessage,
                   A.OTWB.B(1490557) + ClientName.ToUpper() + A.OTWB.B(3435272), true);
            }
            if (SMSAddress != "")
            {
                // Same as the item text: the client name between two pieces and no range data.
                await Utils.SendSMS(SMSAddress, A.OTWB.B(3435319) + ClientName + A.OTWB.B(2951288), "",
                    A.OTWB.B(9421), "", "");
            }



        }
        #endregion

    }


}
