/*
 * Handles notifications for an attachment on a licensed activity. Its email is delegated to the
 * related activity's notifier, while its SMS is a fixed message with the client name.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(LicensedActivityAttachment obj, ErpWeb.Services.MyCode.Utils.CrudAction action, string QueryStr, bool IsNextLevel)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            // Get Email & SMS

            (EmailAddress, SMSAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, EmailAddress, SMSAddress);

            if (EmailAddress != "")
            {
                // No email goes out when LicensedActivityFK is zero or less; otherwise the related
                // record in LicensedActivityLicensedActivityFK is notified with the same action,
                // QueryStr and IsNextLevel.
                if (obj.LicensedActivityFK > 0)
                    await NotifyAfterPost(obj.LicensedActivityLicensedActivityFK, action, QueryStr, IsNextLevel);
            }

            if (SMSAddress != "")
            {
                string _Message = cs.LDB._158 + ClientName + cs.LDB._042;

                // Send SMS

                await ErpWeb.Services.MyCode.Utils.SendSMS(SMSAddress, _Message, "", cDefaults.Value_From_AppConfig("SMSUserName"), "", "");
            }
        }
    }
}
