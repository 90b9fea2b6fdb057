/*
 * Sends change notifications for a NoncorporateLocationAttachmentType record. BeforePost does
 * nothing. NotifyAfterPost looks up the recipients for the record's table and ID and emails an
 * HTML summary of the type name and its required flag. The subject carries the upper-cased client
 * name, and any mobile numbers get a fixed SMS.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Hosting;
using System.IO;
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
        public static async Task BeforePost(NoncorporateLocationAttachmentType sysTable, CrudAction crudAction)
        {
        }

        public static async Task NotifyAfterPost(NoncorporateLocationAttachmentType sysTable, CrudAction crudAction, string LocationServiceProviders = "", bool EmailMetaData = false)
        {
            string sClientName = GetClientName();
            string sEmails = "";
            string sMobile = "";
            (sEmails, sMobile) = await GetEmailSmsAddress(sysTable._TableName, sysTable.EntryID, sEmails, sMobile);

            // send email and sms
            if (sEmails != "")
            {
                string sBody = "<br>";
                sBody += "<B>ID : </B>" + sysTable.EntryID.ToString() + "<br>";
                // At most one actor line is written, and a delete shows UpdatedBy under the
                // Deleted By label.
                if (crudAction == CrudAction.Create) sBody += "<B> Created By : </B>" + sysTable.CreatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Edit) sBody += "<B> Updated By : </B>" + sysTable.UpdatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Delete) sBody += "<B> Deleted By : </B>" + sysTable.UpdatedBy.ToString() + "<br>";
                sBody += "<B> Noncorporate Location Attachment Type : </B>" + sysTable.NoncorporateLocationAttachmentTypeName + "<br>";
                // IsRequired prints as True or False through bool.ToString.
                sBody += "<B> Is Required : </B>" + sysTable.IsRequired.ToString() + "<br>";

                var sSubject = "";
                sSubject = "(" + sClientName.ToUpper() + ") Noncorporate Location Attachment Type";

                var CurrentUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The current user's email from GetUserEmail goes in the second argument, beside
                // the recipient list.
                await SendMail(sEmails, CurrentUserEmail, "", "", sBody, sSubject, true, "");
            }
            if (sMobile != "")
            {
                await SendSMS(sMobile, "You have received an email from " + sClientName + ". Please check your inbox and reply ASAP", "", "ERP", "", "");
            }
        }
    }
}
