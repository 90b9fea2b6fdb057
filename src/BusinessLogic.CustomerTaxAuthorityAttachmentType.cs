/*
 * Handles posts of customer tax authority attachment types. The before-post hook does nothing.
 * NotifyAfterPost looks up an email and a phone for the record's table and EntryID. It emails a
 * summary of the entry ID, the acting user, the type name and the IsRequired flag, with the
 * current user in copy. It also texts a short message naming the client, skipping either channel
 * whose address is empty.
 */
using System;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.IO;
using System.Web.Mvc;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// No validation is done here, so every action is accepted.
        /// </summary>
        public static async Task BeforePostCustomerTaxAuthorityAttachmentType(CustomerTaxAuthorityAttachmentType _CustomerTaxAuthorityAttachmentType
            , Utils.CrudAction crudAction)
        {
        }
        public static async Task NotifyAfterPost(CustomerTaxAuthorityAttachmentType _CustomerTaxAuthorityAttachmentType
            , Utils.CrudAction crudAction, string SmsTemplate = null, bool SendEmail = false)
        {
            string ClientName = Utils.GetClientName();
            string CustomerEmail = "", CustomerPhone = "";
            (CustomerEmail, CustomerPhone) = await Utils.GetEmailSmsAddress(_CustomerTaxAuthorityAttachmentType._TableName, _CustomerTaxAuthorityAttachmentType.EntryID, CustomerEmail, CustomerPhone);
            if (CustomerEmail != "")
            {
                string strMsgBody = B(3471047);
                strMsgBody += B(2951020) + _CustomerTaxAuthorityAttachmentType.EntryID.ToString() + B(1490130);
                // Create shows CreatedBy, while Edit and Delete both show UpdatedBy; other actions
                // add no user line.
                if (crudAction == Utils.CrudAction.Create) strMsgBody += B(2951041) + _CustomerTaxAuthorityAttachmentType.CreatedBy.ToString() + B(1490130);
                if (crudAction == Utils.CrudAction.Edit) strMsgBody += B(2951066) + _CustomerTaxAuthorityAttachmentType.UpdatedBy.ToString() + B(1490130);
                if (crudAction == Utils.CrudAction.Delete) strMsgBody += B(2951089) + _CustomerTaxAuthorityAttachmentType.UpdatedBy.ToString() + B(1490130);
                // The name and the flag are always appended, unlike the optional fields in other
                // notifications; a null name adds only the label and the closing piece.
                strMsgBody += B(3471237) + _CustomerTaxAuthorityAttachmentType.CustomerTaxAuthorityAttachmentTypeName + B(1490130);
                // bool.ToString yields "True" or "False", so the flag appears in that form in the
                // mail.
                strMsgBody += B(2955534) + _CustomerTaxAuthorityAttachmentType.IsRequired.ToString() + B(1490130);
                string EmailTo = CustomerEmail;
                string CCEmail = await CommonBusinessLogic.GetUserEmail();
                string BccEmail = "";

                await Utils.SendMail(EmailTo, CCEmail, BccEmail, "", strMsgBody, B(1490557) + ClientName.ToUpper() + B(3471328), true);
            }
            // The SMS is sent independently of the email branch and carries no record fields.
            if (CustomerPhone != "")
            {
                await Utils.SendSMS(CustomerPhone
                   , B(3471399) + ClientName + B(2951288)
                   , ""
                   , B(9421), "", "");
            }
        }
    }
}
