/*
 * Validates and announces changes to a NoncorporateTag record. ValidateNoncorporateTag checks the
 * linked customer through CommonBusinessLogic, whatever the action. SendNoncorporateTagMail
 * resolves an email address and an SMS target for the record's table and EntryID. It emails a
 * field listing and sends a short client-named SMS, each only when its looked-up value is
 * non-empty.
 */
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The action branches are empty, so every action ends in the same ValidateCustomer call on
        /// NoncorporateNoncorporateFK with both flags false. Note that this is a different property
        /// from the NoncorporateFK shown in the email.
        /// </summary>
        public async Task ValidateNoncorporateTag(NoncorporateTag item, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            if (action == MyCode.Utils.CrudAction.Create)
            { }
            else if (action == MyCode.Utils.CrudAction.Edit)
            { }
            else if (action == MyCode.Utils.CrudAction.Delete)
            { }

            await CommonBusinessLogic.ValidateCustomer(item.NoncorporateNoncorporateFK, false, false);
        }

        public async Task SendNoncorporateTagMail(NoncorporateTag item, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();

            // get email and send email
            var noncorporateTagEmailSmsAddress = "";
            // Both start empty and are overwritten by the pair GetEmailSmsAddress returns; an
            // empty address skips the email and an empty second value skips the SMS.
            var noncorporateTagEmailSmsStatusInfo = "";
            (noncorporateTagEmailSmsAddress, noncorporateTagEmailSmsStatusInfo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, noncorporateTagEmailSmsAddress, noncorporateTagEmailSmsStatusInfo);

            if (noncorporateTagEmailSmsAddress != "")
            {
                var noncorporateTagEmailSmsBody = "";
                if (action == MyCode.Utils.CrudAction.Create)
                { }
                else if (action == MyCode.Utils.CrudAction.Edit)
                { }
                else if (action == MyCode.Utils.CrudAction.Delete)
                { }

                // The body stays empty through the action branches, so this heading reads
                // "Noncorporate Tag: " with nothing after the label. Each line starts with <br/>
                // and ends with \r\n.
                noncorporateTagEmailSmsBody =
                    "Noncorporate Tag: " + noncorporateTagEmailSmsBody + "\r\n" +
                    "<br/>EntryID: " + item.EntryID + "\r\n";
                // Create lists CreatedBy, while Edit and Delete list UpdatedBy; any other action
                // lists neither.
                if (action == MyCode.Utils.CrudAction.Create) noncorporateTagEmailSmsBody = noncorporateTagEmailSmsBody + "<br/>CreatedBy: " + item.CreatedBy  + "\r\n";
                if (action == MyCode.Utils.CrudAction.Edit) noncorporateTagEmailSmsBody = noncorporateTagEmailSmsBody + "<br/>UpdatedBy: " + item.UpdatedBy + "\r\n";
                if (action == MyCode.Utils.CrudAction.Delete) noncorporateTagEmailSmsBody = noncorporateTagEmailSmsBody + "<br/>UpdatedBy: " + item.UpdatedBy + "\r\n";

                noncorporateTagEmailSmsBody = noncorporateTagEmailSmsBody + 
                    "<br/>NoncorporateFK: " + item.NoncorporateFK + "\r\n" +
                    "<br/>NoncorporateTypeFK: " + item.NoncorporateTypeFK  + "\r\n";
                // DateAchieved appears only when set, in the sortable "s" form
                // yyyy-MM-ddTHH:mm:ss. SysRef appears only when it is not null.
                if (item.DateAchieved.HasValue) noncorporateTagEmailSmsBody = noncorporateTagEmailSmsBody + "<br/>DateAchieved: " + item.DateAchieved.Value.ToString("s") + "\r\n";
                if (item.SysRef != null) noncorporateTagEmailSmsBody = noncorporateTagEmailSmsBody + "<br/>SysRef: " + item.SysRef + "\r\n";

                var noncorporateTagEmail = noncorporateTagEmailSmsAddress;
                // The looked-up address goes in the first argument and the current user's email in
                // the second; client "demo" gives the subject "WEB APP FOR DEMO: NONCORPORATE TAG
                // NOTIFICATION".
                var toEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(noncorporateTagEmail, toEmail, "", "", noncorporateTagEmailSmsBody, "WEB APP FOR " + clientName.ToUpper() + ": NONCORPORATE TAG NOTIFICATION", true);
            }

            // get sms and send sms
            if (noncorporateTagEmailSmsStatusInfo != "")
            {
                // No record fields go into the SMS; client "demo" gives "SMS: NONCORPORATE TAG:
                // demo.", with the name's case unchanged.
                var noncorporateTagEmailSmsStatus =
                        "SMS: NONCORPORATE TAG: " + clientName +
                        ".";

                await Utils.SendSMS(noncorporateTagEmailSmsStatusInfo, noncorporateTagEmailSmsStatus, "", WebConfig.SmsSenderId, "", "");
            }
        }
    }
}
