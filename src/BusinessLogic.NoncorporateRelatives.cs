/*
 * Sends email and SMS notices after a change to a NoncorporateRelatives record.
 * SendNoncorporateRelativesMail looks up an email address and an SMS target for the record's table
 * and EntryID. It builds a field listing for the email and a short SMS naming the client, and each
 * channel runs only when its looked-up value is non-empty.
 */
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The action only decides whether CreatedBy or UpdatedBy appears in the email; the email
        /// and the SMS are independent, so either, both or neither may go out.
        /// </summary>
        public async Task SendNoncorporateRelativesMail(NoncorporateRelatives item, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();

            // get email and send email
            var noncorporateRelativesEmailSmsAddress = "";
            // Both values start empty and are replaced by the pair GetEmailSmsAddress returns for
            // this table name and EntryID; the first drives the email, the second the SMS.
            var noncorporateRelativesEmailSmsStatusInfo = "";
            (noncorporateRelativesEmailSmsAddress, noncorporateRelativesEmailSmsStatusInfo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, noncorporateRelativesEmailSmsAddress, noncorporateRelativesEmailSmsStatusInfo);

            if (noncorporateRelativesEmailSmsAddress != "")
            {
                // The action branches below leave the body empty, so the heading built next shows
                // its label with nothing after it.
                var noncorporateRelativesEmailSmsBody = "";
                if (action == MyCode.Utils.CrudAction.Create)
                { }
                else if (action == MyCode.Utils.CrudAction.Edit)
                { }
                else if (action == MyCode.Utils.CrudAction.Delete)
                { }

                noncorporateRelativesEmailSmsBody =
                    "NonCorporate Relatives: " + noncorporateRelativesEmailSmsBody + "\r\n" +
                    "<br/>EntryID: " + item.EntryID + "\r\n";
                // Create adds CreatedBy, Edit and Delete both add UpdatedBy, and any other action
                // adds neither.
                if (action == MyCode.Utils.CrudAction.Create) noncorporateRelativesEmailSmsBody = noncorporateRelativesEmailSmsBody + "<br/>CreatedBy: " + item.CreatedBy + "\r\n";
                if (action == MyCode.Utils.CrudAction.Edit) noncorporateRelativesEmailSmsBody = noncorporateRelativesEmailSmsBody + "<br/>UpdatedBy: " + item.UpdatedBy + "\r\n";
                if (action == MyCode.Utils.CrudAction.Delete) noncorporateRelativesEmailSmsBody = noncorporateRelativesEmailSmsBody + "<br/>UpdatedBy: " + item.UpdatedBy + "\r\n";

                noncorporateRelativesEmailSmsBody = noncorporateRelativesEmailSmsBody +
                    "<br/>NoncorporateFK: " + item.NoncorporateFK + "\r\n" +
                    "<br/>Relative: " + item.Relative + "\r\n" +
                    "<br/>RelationTypeFK: " + item.RelationTypeFK + "\r\n" +
                    "<br/>IsDependentRelative: " + item.IsDependentRelative + "\r\n" +                    
                    "<br/>IsNextOfKin: " + item.IsNextOfKin + "\r\n";
                if (item.SysRef != null) noncorporateRelativesEmailSmsBody = noncorporateRelativesEmailSmsBody + "<br/>SysRef: " + item.SysRef + "\r\n";

                var noncorporateRelativesEmail = noncorporateRelativesEmailSmsAddress;
                // The looked-up address is passed first and the current user's email second; for
                // client name "demo" the subject reads "WEB APP FOR DEMO: NONCORPORATE RELATIVES
                // NOTIFICATION".
                var toEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(noncorporateRelativesEmail, toEmail, "", "", noncorporateRelativesEmailSmsBody, "WEB APP FOR " + clientName.ToUpper() + ": NONCORPORATE RELATIVES NOTIFICATION", true);
            }

            // get sms and send sms
            if (noncorporateRelativesEmailSmsStatusInfo != "")
            {
                // The SMS carries no record fields and keeps the client name's case, e.g. "SMS:
                // NONCORPORATE RELATIVES: demo.".
                var noncorporateRelativesEmailSmsStatus =
                        "SMS: NONCORPORATE RELATIVES: " + clientName +
                        ".";

                await Utils.SendSMS(noncorporateRelativesEmailSmsStatusInfo, noncorporateRelativesEmailSmsStatus, "", WebConfig.SmsSenderId, "", "");
            }
        }
    }
}
