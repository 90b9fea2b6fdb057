/*
 * Sends the notification for a hospital bed after a create, edit or delete, following the same
 * two-channel flow as the other entity notifiers. The addresses for the entity's table and EntryID
 * are looked up first. When an email address is present, the body lists the EntryID, the acting
 * user, the bed's identifier and location, and SysRef when set, and the mail goes out with the
 * current user's email. When an SMS address is present, a text holding only the client name
 * follows.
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
        public async Task SendHospitalBedsNotification(HospitalBeds Entity, Utils.CrudAction Action)
        {
            var ClientName = Utils.GetClientName();

            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddress, SMSAddress);

            if (EmailAddress != "")
            {
                string SMS = "";
                string Email = "";
                string SMSAddedMessage = A.OTWB.B(3435422);
                SMSAddedMessage += A.OTWB.B(2951020) + Entity.EntryID.ToString() + A.OTWB.B(1490130);
                if (Action == Utils.CrudAction.Create)
                    SMSAddedMessage += A.OTWB.B(2951041) + Entity.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (Action == Utils.CrudAction.Edit)
                    SMSAddedMessage += A.OTWB.B(2951066) + Entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (Action == Utils.CrudAction.Delete)
                    SMSAddedMessage += A.OTWB.B(2951089) + Entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                // BedId is concatenated directly and BedLocationFK goes through ToString; both
                // lines appear in every mail, whatever the action.
                SMSAddedMessage += A.OTWB.B(3435562) + Entity.BedId + A.OTWB.B(1490130);
                SMSAddedMessage += A.OTWB.B(3435579) + Entity.BedLocationFK.ToString() + A.OTWB.B(1490130);
                // Only a null SysRef is skipped, so an empty one still adds a line to the body.
                if (Entity.SysRef != null)
                    SMSAddedMessage += A.OTWB.B(2951187) + Entity.SysRef + A.OTWB.B(1490130);
                Email = EmailAddress;
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject wraps the upper-cased client name between two pieces; the mail is
                // awaited before any SMS is attempted.
                await Utils.SendMail(Email, UserEmail, "", "", SMSAddedMessage,
                   A.OTWB.B(1490557) + ClientName.ToUpper() + A.OTWB.B(3435608), true);
            }
            if (SMSAddress != "")
            {
                // The SMS carries no bed details, only the client name, so it reads the same for
                // create, edit and delete.
                await Utils.SendSMS(SMSAddress, A.OTWB.B(3435635) + ClientName + A.OTWB.B(2951288), "",
                    A.OTWB.B(9421), "", "");
            }



        }
        #endregion

    }


}
