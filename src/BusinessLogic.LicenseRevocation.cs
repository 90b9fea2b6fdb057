/*
 * Notifies the contacts tied to a license revocation record after it is created, edited or
 * deleted. Utils.GetEmailSmsAddress looks up an email and an SMS address from the record's table
 * name and EntryID. Each channel is used independently, so a record may trigger an email, an SMS,
 * both or neither. The email carries an HTML table of the revocation's fields, and the SMS carries
 * a fixed message built around the client name.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(LicenseRevocation obj, ErpWeb.Services.MyCode.Utils.CrudAction action, string QueryStr, bool IsNextLevel)
        {
            string _UrlParams = "";
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both addresses start empty and are passed into the lookup, which returns the values
            // that replace them.
            string EmailAddress = "";
            string SMSAddress = "";

            // Get Email & SMS

            (EmailAddress, SMSAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, EmailAddress, SMSAddress);

            // An empty email address skips both the table build and the sender lookup.
            if (EmailAddress != "")
            {
                string Query = "<table border=0>";

                Query += "<tr><td>" + cnt.Entry_ID + "</td><td>" + obj.EntryID + "</td></tr>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    Query += "<tr><td>" + cnt.Created_By + "</td><td>" + obj.CreatedBy.ToString() + "</td></tr>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    Query += "<tr><td>" + cnt.Updated_By + "</td><td>" + obj.UpdatedBy.ToString() + "</td></tr>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    Query += "<tr><td>" + cnt.Deleted_By + "</td><td>" + obj.UpdatedBy.ToString() + "</td></tr>";

                Query += "<tr><td>" + cnt.License_Application + "</td><td>" + obj.LicenseApplicationFK.ToString() + "</td></tr>";
                Query += "<tr><td>" + cnt.Date_Revoked + "</td><td>" + obj.DateRevoked.ToString(cDefaults.DateFormat()) + "</td></tr>";

                // Optional fields add a row only when present: DateReinstated when it has a value,
                // and the text fields when they are not null.
                if (obj.DateReinstated.HasValue)
                    Query += "<tr><td>" + cnt.Date_Reinstated + "</td><td>" + obj.DateReinstated.Value.ToString(cDefaults.DateFormat()) + "</td></tr>";

                if (obj.RevocationReason != null)
                    Query += "<tr><td>" + cnt.Revocation_Reason + "</td><td>" + HttpUtility.HtmlEncode(obj.RevocationReason) + "</td></tr>";

                if (obj.SysRef != null)
                    Query += "<tr><td>" + cnt.Sys_Ref + "</td><td>" + HttpUtility.HtmlEncode(obj.SysRef) + "</td></tr>";

                // The signed-in user's email from CommonBusinessLogic is passed as the second
                // SendMail argument.
                string _Sender = await CommonBusinessLogic.GetUserEmail();

                // Send Email

                await ErpWeb.Services.MyCode.Utils.SendMail(EmailAddress, _Sender, "", "", Query, cs.LDB._114 + ClientName.ToUpper() + cs.LDB._083, true, _UrlParams);
            }

            if (SMSAddress != "")
            {
                // The SMS text does not depend on the action or on the record's fields.
                string _Message = cs.LDB._080 + ClientName + cs.LDB._042;

                // Send SMS

                await ErpWeb.Services.MyCode.Utils.SendSMS(SMSAddress, _Message, "", cDefaults.Value_From_AppConfig("SMSUserName"), "", "");
            }
        }
    }
}
