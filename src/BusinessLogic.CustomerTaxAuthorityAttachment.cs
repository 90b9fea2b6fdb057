/*
 * Handles posts of customer tax authority attachments. The before-post hook accepts every action
 * without checks. After a post, the attachment's email address is used only as a condition for
 * forwarding to the NotifyAfterPost overload of its parent customer tax authority, so no
 * attachment-specific email is built. The phone found for the attachment itself still receives a
 * short SMS naming the client.
 */
using System;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Web.Mvc;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Empty body, so attachments are saved without validation for every action.
        /// </summary>
        public static async Task BeforePostCustomerTaxAuthorityAttachment(CustomerTaxAuthorityAttachment _CustomerTaxAuthorityAttachment
            , Utils.CrudAction crudAction)
        {
        }
        public static async Task NotifyAfterPost(CustomerTaxAuthorityAttachment _CustomerTaxAuthorityAttachment
            , Utils.CrudAction crudAction, string SmsTemplate = null, bool SendEmail = false)
        {
            string ClientName = Utils.GetClientName();
            string CustomerEmail = "", CustomerPhone = "";
            (CustomerEmail, CustomerPhone) = await Utils.GetEmailSmsAddress(_CustomerTaxAuthorityAttachment._TableName, _CustomerTaxAuthorityAttachment.EntryID, CustomerEmail, CustomerPhone);
            if (CustomerEmail != "")
            {
                // Forwarding happens only when an email was found for the attachment and its
                // parent key is positive; a zero key sends no email at all.
                if (_CustomerTaxAuthorityAttachment.CustomerTaxAuthorityFK > 0)
                {
                    await NotifyAfterPost(_CustomerTaxAuthorityAttachment.CustomerTaxAuthorityCustomerTaxAuthorityFK, crudAction, SmsTemplate, SendEmail);
                }
            }
            // The SMS is sent whether or not the parent was notified.
            if (CustomerPhone != "")
            {
                await Utils.SendSMS(CustomerPhone
                   , B(3470928) + ClientName + B(2951288)
                   , ""
                   , B(9421), "", "");
            }
        }
    }
}
