/*
 * Emails an HTML table describing a licensed activity attachment type after it is created, edited
 * or deleted, and also sends an SMS. Each channel is used only when Utils.GetEmailSmsAddress
 * returns a non-empty address for it. The table rows follow the same label-value pattern as the
 * other table notifiers. The name is HTML-encoded and IsRequired is written via ToString.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(LicensedActivityAttachmentType obj, ErpWeb.Services.MyCode.Utils.CrudAction action, string QueryStr, bool IsNextLevel)
        {
            string _UrlParams = "";
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            // Get Email & SMS

            (EmailAddress, SMSAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, EmailAddress, SMSAddress);

            if (EmailAddress != "")
            {
                // The table is built only when there is an email address to send it to.
                string Query = "<table border=0>";

                Query += "<tr><td>" + cnt.Entry_ID + "</td><td>" + obj.EntryID + "</td></tr>";

                // Only the row for the performed action is added; an action other than Create,
                // Edit or Delete adds no user row.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    Query += "<tr><td>" + cnt.Created_By + "</td><td>" + obj.CreatedBy.ToString() + "</td></tr>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    Query += "<tr><td>" + cnt.Updated_By + "</td><td>" + obj.UpdatedBy.ToString() + "</td></tr>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    Query += "<tr><td>" + cnt.Deleted_By + "</td><td>" + obj.UpdatedBy.ToString() + "</td></tr>";

                Query += "<tr><td>" + cnt.Licensed_Activity_Attachment_Type_Name + "</td><td>" + HttpUtility.HtmlEncode(obj.LicensedActivityAttachmentTypeName) + "</td></tr>";
                Query += "<tr><td>" + cnt.Is_Required + "</td><td>" + obj.IsRequired.ToString() + "</td></tr>";

                string _Sender = await CommonBusinessLogic.GetUserEmail();

                // Send Email

                await ErpWeb.Services.MyCode.Utils.SendMail(EmailAddress, _Sender, "", "", Query, cs.LDB._114 + ClientName.ToUpper() + cs.LDB._193, true, _UrlParams);
            }

            if (SMSAddress != "")
            {
                // The SMS text is the same for every action and ignores the record's fields.
                string _Message = cs.LDB._190 + ClientName + cs.LDB._042;

                // Send SMS

                await ErpWeb.Services.MyCode.Utils.SendSMS(SMSAddress, _Message, "", cDefaults.Value_From_AppConfig("SMSUserName"), "", "");
            }
        }
    }
}
