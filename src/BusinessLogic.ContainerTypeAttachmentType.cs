/*
 * Builds and sends the change notification for a container type attachment type. Recipients come
 * from the record's table and EntryID. An HTML email lists the actor, the type's name and its
 * required flag, and an SMS is sent independently when a mobile number is returned. Unlike the
 * container type notification, no attachment links are added.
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
        public static async Task NotifyAfterPost(ContainerTypeAttachmentType ContainerTypeAttachmentType, Utils.CrudAction CrudAction, string PartyName, bool IsForwardMode)
        {
            var ClientName = Utils.GetClientName();
            var EmailAddress = "";
            var MobileNumber = "";
            (EmailAddress, MobileNumber) = await Utils.GetEmailSmsAddress(ContainerTypeAttachmentType._TableName, ContainerTypeAttachmentType.EntryID, EmailAddress, MobileNumber);
            if (EmailAddress != "")
            {
                //Email Details
                var Details = "TRACKABLE REFERENCE (TR) NUMBER  : " + ContainerTypeAttachmentType.EntryID + "<br/>";
                // Only the branch matching CrudAction adds an actor line: create uses CreatedBy,
                // while edit and delete both use UpdatedBy.
                if (CrudAction == Utils.CrudAction.Create) Details += "CREATED BY : " + HttpUtility.HtmlEncode(ContainerTypeAttachmentType.CreatedBy) + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) Details += "EDITED BY : " + HttpUtility.HtmlEncode(ContainerTypeAttachmentType.UpdatedBy) + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) Details += "DELETED BY : " + HttpUtility.HtmlEncode(ContainerTypeAttachmentType.UpdatedBy) + "<br/>";
                Details += "CONTAINER TYPE ATTACHMENT TYPE NAME : " + HttpUtility.HtmlEncode(ContainerTypeAttachmentType.ContainerTypeAttachmentTypeName) + "<br/>";
                Details += "IS REQUIRED : " + ContainerTypeAttachmentType.IsRequired + "<br/>";

                // The email subject upper-cases the client name, while the SMS text keeps it as
                // returned.
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailAddress, UserEmail, "", "", Details, "ERP NOTIFICATION FROM " + ClientName.ToUpper() + " (CONTAINER TYPE ATTACHMENT TYPE CHANGE)", true);
            }

            if (MobileNumber != "")
            {
                await Utils.SendSMS(MobileNumber, "New update from " + ClientName + " (CONTAINER TYPE ATTACHMENT TYPE CHANGE)");
            }
        }
    }
}
