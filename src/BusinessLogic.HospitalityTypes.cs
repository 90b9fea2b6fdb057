/*
 * Sends the notification for a hospitality type after a create, edit or delete. The email and SMS
 * addresses for the entity's table and EntryID are looked up first. A non-empty email address gets
 * a body made of the EntryID, the acting user for the action and HospitalityTypeName, sent with
 * the current user's email and a subject built around the upper-cased client name. After that, a
 * non-empty SMS address gets a short text that holds only the client name.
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
        public async Task SendHospitalityTypeNotification(HospitalityType Entity, Utils.CrudAction Action)
        {
            var ClientName = Utils.GetClientName();

            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, EmailAddress, SMSAddress);

            if (EmailAddress != "")
            {
                string SMS = "";
                string Email = "";
                string SMSAddedMessage = A.OTWB.B(3435714);
                SMSAddedMessage += A.OTWB.B(2951020) + Entity.EntryID.ToString() + A.OTWB.B(1490130);
                // Only Create, Edit and Delete add an audit line; Create reads CreatedBy and the
                // other two read UpdatedBy.
                if (Action == Utils.CrudAction.Create)
                    SMSAddedMessage += A.OTWB.B(2951041) + Entity.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (Action == Utils.CrudAction.Edit)
                    SMSAddedMessage += A.OTWB.B(2951066) + Entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (Action == Utils.CrudAction.Delete)
                    SMSAddedMessage += A.OTWB.B(2951089) + Entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                SMSAddedMessage += A.OTWB.B(3435860) + Entity.HospitalityTypeName + A.OTWB.B(1490130);
                Email = EmailAddress;
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(Email, UserEmail, "", "", SMSAddedMessage,
                   A.OTWB.B(1490557) + ClientName.ToUpper() + A.OTWB.B(3435907), true);
            }
            if (SMSAddress != "")
            {
                // This runs only after the mail has been awaited, so an exception from SendMail
                // skips the text.
                await Utils.SendSMS(SMSAddress, A.OTWB.B(3435940) + ClientName + A.OTWB.B(2951288), "",
                    A.OTWB.B(9421), "", "");
            }



        }
        #endregion

    }


}
