/*
 * Sends the change notification for a content type record. The recipient lookup by table name and
 * EntryID decides whether an HTML email with the reference number, actor and content type name is
 * sent. It separately decides whether a short SMS is sent.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(ContentType ContentType, Utils.CrudAction CrudAction, string PartyName, bool IsForwardMode)
        {
            var ClientName = Utils.GetClientName();
            var EmailAddress = "";
            var MobileNumber = "";
            (EmailAddress, MobileNumber) = await Utils.GetEmailSmsAddress(ContentType._TableName, ContentType.EntryID, EmailAddress, MobileNumber);
            if (EmailAddress != "")
            {
                //Email Details
                var Details = "TRACKABLE REFERENCE (TR) NUMBER  : " + ContentType.EntryID + "<br/>";
                // Free-text values are HTML-encoded before being placed between <br/> tags, and
                // only the matching CrudAction adds its actor line.
                if (CrudAction == Utils.CrudAction.Create) Details += "CREATED BY : " + HttpUtility.HtmlEncode(ContentType.CreatedBy) + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) Details += "EDITED BY : " + HttpUtility.HtmlEncode(ContentType.UpdatedBy) + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) Details += "DELETED BY : " + HttpUtility.HtmlEncode(ContentType.UpdatedBy) + "<br/>";
                Details += "CONTENT TYPE NAME : " + HttpUtility.HtmlEncode(ContentType.ContentTypeName) + "<br/>";

                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailAddress, UserEmail, "", "", Details, "ERP NOTIFICATION FROM " + ClientName.ToUpper() + " (CONTENT TYPE CHANGE)", true);
            }

            // This check does not depend on the email branch, so a record that returns only a
            // mobile number still gets a text.
            if (MobileNumber != "")
            {
                await Utils.SendSMS(MobileNumber, "New update from " + ClientName + " (CONTENT TYPE CHANGE)");
            }
        }
    }
}
