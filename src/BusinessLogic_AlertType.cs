/*
 * Builds and sends change notifications for an AlertType record. BeforePost does nothing.
 * NotifyAfterPost looks up the email and SMS recipients for the record's table and ID, emails them
 * an HTML summary, and sends an SMS telling mobile recipients to check their inbox. Labels,
 * subject words and the SMS text come from the R resource strings.
 */
using System;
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
        public static async Task BeforePost(AlertType AlertType, CrudAction crudAction)
        {
        }

        public static async Task NotifyAfterPost(AlertType AlertType, CrudAction crudAction, string LocationServiceProviders = "", bool EmailMetaData = false)
        {
            string sClientName = GetClientName();
            string sEmails = "";
            string sMobile = "";
            (sEmails, sMobile) = await GetEmailSmsAddress(AlertType._TableName, AlertType.EntryID, sEmails, sMobile);

            // send email and sms
            if (sEmails != "")
            {
                string sBody = "<br>";
                sBody += "<B>ID : </B>" + AlertType.EntryID.ToString() + "<br>";
                // At most one actor line is added, matching crudAction, and any other action
                // leaves the body without one. A delete reports UpdatedBy under the Deleted By
                // label.
                if (crudAction == CrudAction.Create) sBody += "<B> " + R.Created_By + " : </B>" + AlertType.CreatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Edit) sBody += "<B> " + R.Updated_By + " : </B>" + AlertType.UpdatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Delete) sBody += "<B> " + R.Deleted_By + " : </B>" + AlertType.UpdatedBy.ToString() + "<br>";
                sBody += "<B> Alert Type : </B>" + AlertType.AlertTypeName.ToString() + "<br>";
                try
                {
                    // Any exception while reading SysRef is swallowed, so the mail still goes out
                    // without that line.
                    if (AlertType.SysRef != null) sBody += "<B>Sys Ref : </B>" + AlertType.SysRef.ToString() + "<br>";
                }
                catch { }

                var sSubject = "";
                sSubject = R.Alert_Type+" (" + R.New_Record.ToUpper() + ")";

                var CurrentUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The signed-in user's email from GetUserEmail is passed beside the recipient
                // list.
                await SendMail(sEmails, CurrentUserEmail, "", "", sBody, sSubject, true, "");
            }
            if (sMobile != "")
            {
                await SendSMS(sMobile, R.You_have_received_an_email_from + " " + sClientName + ". " + R.Please_check_your_inbox_and_reply_ASAP, "", Constants.AlertTypeApp, "", "");
            }
        }
    }
}
