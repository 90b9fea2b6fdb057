/*
 * Handles validation and notices for a NoncorporateType record. ValidateNoncorporateType runs no
 * checks for any action. SendNoncorporateTypeMail looks up an email address and an SMS target for
 * the record's table and EntryID. It emails the type's name along with whichever optional keys are
 * set, and sends a short client-named SMS, each only when its target is non-empty.
 */
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Every branch is empty and nothing is awaited, so the returned task completes at once
        /// without error for any action.
        /// </summary>
        public async Task ValidateNoncorporateType(NoncorporateType item, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            if (action == MyCode.Utils.CrudAction.Create)
            { }
            else if (action == MyCode.Utils.CrudAction.Edit)
            { }
            else if (action == MyCode.Utils.CrudAction.Delete)
            { }
        }

        public async Task SendNoncorporateTypeMail(NoncorporateType item, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();

            // get email and send email
            var noncorporateTypeEmailSmsAddress = "";
            // Both are overwritten by the pair from GetEmailSmsAddress; an empty first value skips
            // the email block and an empty second value skips the SMS block.
            var noncorporateTypeEmailSmsStatusInfo = "";
            (noncorporateTypeEmailSmsAddress, noncorporateTypeEmailSmsStatusInfo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, noncorporateTypeEmailSmsAddress, noncorporateTypeEmailSmsStatusInfo);

            if (noncorporateTypeEmailSmsAddress != "")
            {
                var noncorporateTypeEmailSmsBody = "";
                if (action == MyCode.Utils.CrudAction.Create)
                { }
                else if (action == MyCode.Utils.CrudAction.Edit)
                { }
                else if (action == MyCode.Utils.CrudAction.Delete)
                { }

                // The action branches leave the body empty, so the heading is just the label,
                // followed by the EntryID line.
                noncorporateTypeEmailSmsBody =
                    "Noncorporate Type: " + noncorporateTypeEmailSmsBody + "\r\n" +
                    "<br/>EntryID: " + item.EntryID + "\r\n";
                // Create reports CreatedBy, Edit and Delete report UpdatedBy, and other actions
                // report neither.
                if (action == MyCode.Utils.CrudAction.Create) noncorporateTypeEmailSmsBody = noncorporateTypeEmailSmsBody + "<br/>CreatedBy: " + item.CreatedBy + "\r\n";
                if (action == MyCode.Utils.CrudAction.Edit) noncorporateTypeEmailSmsBody = noncorporateTypeEmailSmsBody + "<br/>UpdatedBy: " + item.UpdatedBy + "\r\n";
                if (action == MyCode.Utils.CrudAction.Delete) noncorporateTypeEmailSmsBody = noncorporateTypeEmailSmsBody + "<br/>UpdatedBy: " + item.UpdatedBy + "\r\n";

                // NoncorporateTypeName is listed on every send. ParentFK and AcctOfficer below
                // appear only when they hold a value, each formatted with the "D" specifier, and
                // SysRef appears only when it is not null.
                noncorporateTypeEmailSmsBody = noncorporateTypeEmailSmsBody +
                    "<br/>NoncorporateTypeName: " + item.NoncorporateTypeName + "\r\n";
                if (item.ParentFK.HasValue) noncorporateTypeEmailSmsBody = noncorporateTypeEmailSmsBody + "<br/>ParentFK: " + item.ParentFK.Value.ToString("D") + "\r\n";
                if (item.AcctOfficer.HasValue) noncorporateTypeEmailSmsBody = noncorporateTypeEmailSmsBody + "<br/>AcctOfficer: " + item.AcctOfficer.Value.ToString("D") + "\r\n";
                if (item.SysRef != null) noncorporateTypeEmailSmsBody = noncorporateTypeEmailSmsBody + "<br/>SysRef: " + item.SysRef + "\r\n";

                var noncorporateTypeEmail = noncorporateTypeEmailSmsAddress;
                var toEmail = await CommonBusinessLogic.GetUserEmail();
                // The looked-up address is the first argument and the current user's email the
                // second; client "demo" yields "WEB APP FOR DEMO: NONCORPORATE TYPE NOTIFICATION".
                await Utils.SendMail(noncorporateTypeEmail, toEmail, "", "", noncorporateTypeEmailSmsBody, "WEB APP FOR " + clientName.ToUpper() + ": NONCORPORATE TYPE NOTIFICATION", true);
            }

            // get sms and send sms
            if (noncorporateTypeEmailSmsStatusInfo != "")
            {
                // No record fields are included; client "demo" yields "SMS: NONCORPORATE TYPE:
                // demo.".
                var noncorporateTypeEmailSmsStatus =
                        "SMS: NONCORPORATE TYPE: " + clientName +
                        ".";

                await Utils.SendSMS(noncorporateTypeEmailSmsStatusInfo, noncorporateTypeEmailSmsStatus, "", WebConfig.SmsSenderId, "", "");
            }
        }
    }
}
