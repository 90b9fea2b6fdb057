/*
 * Handles notifications after a NoncorporateLocationAttachment is posted. BeforePost does nothing.
 * NotifyAfterPost builds no email of its own. When recipients exist and the attachment has a
 * parent location, it hands off to the parent location's create/update/delete notification, then
 * sends the SMS notice.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Hosting;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Net.Http.Formatting;
using System.Security.Cryptography;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task BeforePost(NoncorporateLocationAttachment sysTable, CrudAction crudAction)
        {
        }

        public static async Task NotifyAfterPost(NoncorporateLocationAttachment sysTable, CrudAction crudAction, string LocationServiceProviders = "", bool EmailMetaData = false)
        {
            string sClientName = GetClientName();
            string sEmails = "";
            string sMobile = "";
            (sEmails, sMobile) = await GetEmailSmsAddress(sysTable._TableName, sysTable.EntryID, sEmails, sMobile);

            // send email and sms
            if (sEmails != "")
            {
                // The recipient list only gates this call and is not passed on. A key of zero or
                // less means no parent location, so no email notice is sent.
                if (sysTable.NoncorporateLocationFK > 0)
                {
                    await new BusinessLogic().SendNotificationForCreateUpdateDeleteNoncorporateLocation(sysTable.NoncorporateLocationNoncorporateLocationFK, crudAction, LocationServiceProviders, EmailMetaData);
                }
            }
            if (sMobile != "")
            {
                await SendSMS(sMobile, "You have received an email from " + sClientName + ". Please check your inbox and reply ASAP", "", "ERP", "", "");
            }
        }
    }
}
