/*
 * Handles a container type attachment change by reusing the parent container type's notification
 * for email. Recipients therefore get the parent's full message with its attachment links, while
 * the SMS names the attachment change itself.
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
        public static async Task NotifyAfterPost(ContainerTypeAttachment ContainerTypeAttachment, Utils.CrudAction CrudAction, string PartyName, bool IsForwardMode)
        {
            var ClientName = Utils.GetClientName();
            var EmailAddress = "";
            var MobileNumber = "";
            (EmailAddress, MobileNumber) = await Utils.GetEmailSmsAddress(ContainerTypeAttachment._TableName, ContainerTypeAttachment.EntryID, EmailAddress, MobileNumber);
            if (EmailAddress != "")
            {
                // A zero or negative FK means there is no parent, so no email is sent for this
                // record at all.
                if (ContainerTypeAttachment.ContainerTypeFK > 0)
                {
                    await BusinessLogic.NotifyAfterPost(ContainerTypeAttachment.ContainerTypeContainerTypeFK, CrudAction, PartyName, IsForwardMode);
                }
            }

            if (MobileNumber != "")
            {
                await Utils.SendSMS(MobileNumber, "New update from " + ClientName + " (CONTAINER TYPE ATTACHMENT CHANGE)");
            }
        }
    }
}
