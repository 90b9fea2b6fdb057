/*
 * Validates and announces changes to a NoncorporateTaxClassification record.
 * ValidateNoncorporateTaxClassification runs the shared customer check on the linked noncorporate
 * key, whatever the action. SendNoncorporateTaxClassificationMail fetches an email address and an
 * SMS target keyed by table name and EntryID. It emails a listing of the record's keys and sends a
 * short SMS naming the client, each only when its target is non-empty.
 */
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The Create, Edit and Delete branches do nothing, so the outcome depends only on
        /// ValidateCustomer, called with NoncorporateNoncorporateFK and two false flags.
        /// </summary>
        public async Task ValidateNoncorporateTaxClassification(NoncorporateTaxClassification item, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            if (action == MyCode.Utils.CrudAction.Create)
            { }
            else if (action == MyCode.Utils.CrudAction.Edit)
            { }
            else if (action == MyCode.Utils.CrudAction.Delete)
            { }

            await CommonBusinessLogic.ValidateCustomer(item.NoncorporateNoncorporateFK, false, false);
        }

        public async Task SendNoncorporateTaxClassificationMail(NoncorporateTaxClassification item, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();

            // get email and send email
            var noncorporateTaxClassificationEmailSmsAddress = "";
            // These empty strings are replaced by the pair from GetEmailSmsAddress; the first
            // decides whether the email is sent, the second whether the SMS is.
            var noncorporateTaxClassificationEmailSmsStatusInfo = "";
            (noncorporateTaxClassificationEmailSmsAddress, noncorporateTaxClassificationEmailSmsStatusInfo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, noncorporateTaxClassificationEmailSmsAddress, noncorporateTaxClassificationEmailSmsStatusInfo);

            if (noncorporateTaxClassificationEmailSmsAddress != "")
            {
                var noncorporateTaxClassificationEmailSmsBody = "";
                if (action == MyCode.Utils.CrudAction.Create)
                { }
                else if (action == MyCode.Utils.CrudAction.Edit)
                { }
                else if (action == MyCode.Utils.CrudAction.Delete)
                { }

                // With the body still empty from the action branches, this heading shows only its
                // label. Each field then follows on its own <br/> line ending in \r\n.
                noncorporateTaxClassificationEmailSmsBody =
                    "Noncorporate Tax Classification: " + noncorporateTaxClassificationEmailSmsBody + "\r\n" +
                    "<br/>EntryID: " + item.EntryID + "\r\n";
                // The audit line depends on the action: CreatedBy for Create, UpdatedBy for Edit
                // or Delete, and nothing for any other value.
                if (action == MyCode.Utils.CrudAction.Create) noncorporateTaxClassificationEmailSmsBody = noncorporateTaxClassificationEmailSmsBody + "<br/>CreatedBy: " + item.CreatedBy + "\r\n";
                if (action == MyCode.Utils.CrudAction.Edit) noncorporateTaxClassificationEmailSmsBody = noncorporateTaxClassificationEmailSmsBody + "<br/>UpdatedBy: " + item.UpdatedBy + "\r\n";
                if (action == MyCode.Utils.CrudAction.Delete) noncorporateTaxClassificationEmailSmsBody = noncorporateTaxClassificationEmailSmsBody + "<br/>UpdatedBy: " + item.UpdatedBy + "\r\n";

                // NoncorporateFK, TaxClassificationFK and TaxAuthorityFK are listed on every send,
                // unlike SysRef below, which is added only when it is not null.
                noncorporateTaxClassificationEmailSmsBody = noncorporateTaxClassificationEmailSmsBody +
                    "<br/>NoncorporateFK: " + item.NoncorporateFK + "\r\n" +
                    "<br/>TaxClassificationFK: " + item.TaxClassificationFK + "\r\n" +
                    "<br/>TaxAuthorityFK: " + item.TaxAuthorityFK + "\r\n";
                if (item.SysRef != null) noncorporateTaxClassificationEmailSmsBody = noncorporateTaxClassificationEmailSmsBody + "<br/>SysRef: " + item.SysRef + "\r\n";

                var noncorporateTaxClassificationEmail = noncorporateTaxClassificationEmailSmsAddress;
                var toEmail = await CommonBusinessLogic.GetUserEmail();
                // The first argument is the looked-up address and the second the current user's
                // email; for client "demo" the subject is "WEB APP FOR DEMO: NONCORPORATE TAX
                // CLASSIFICATION NOTIFICATION".
                await Utils.SendMail(noncorporateTaxClassificationEmail, toEmail, "", "", noncorporateTaxClassificationEmailSmsBody, "WEB APP FOR " + clientName.ToUpper() + ": NONCORPORATE TAX CLASSIFICATION NOTIFICATION", true);
            }

            // get sms and send sms
            if (noncorporateTaxClassificationEmailSmsStatusInfo != "")
            {
                // The SMS text carries only the client name in its own case, e.g. "SMS:
                // NONCORPORATE TAX CLASSIFICATION: demo.".
                var noncorporateTaxClassificationEmailSmsStatus =
                        "SMS: NONCORPORATE TAX CLASSIFICATION: " + clientName +
                        ".";

                await Utils.SendSMS(noncorporateTaxClassificationEmailSmsStatusInfo, noncorporateTaxClassificationEmailSmsStatus, "", WebConfig.SmsSenderId, "", "");
            }
        }
    }
}
