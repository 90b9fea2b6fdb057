/*
 * Handles courier agent attachment types. TypeCast normalises the description and SysRef through
 * MyUtils.NullVal, and the pre-save hook performs no checks. The after-post hook looks up
 * subscribers for the record's _TableName and EntryID, then sends a short email summary and an
 * SMS, each only when its recipient string is non-empty.
 */
using Dapper;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        private static void TypeCastCourierAgentAttachmentType(ref CourierAgentAttachmentType mGetRec)
        {
            #region TypCastColumn
            mGetRec.CourierAgentAttachmentTypeDescription = MyUtils.NullVal(mGetRec.CourierAgentAttachmentTypeDescription, "System.String").ToString();
            mGetRec.SysRef = MyUtils.NullVal(mGetRec.SysRef, "System.String").ToString();
            #endregion
        }

        public static async Task CourierAgentAttachmentTypeEvent(CourierAgentAttachmentType courierAgentAttachmentType, Utils.CrudAction action)
        {
            #region Validation
            #endregion validation
        }

        public static async Task CourierAgentAttachmentTypeAfterPost(
            CourierAgentAttachmentType courierAgentAttachmentType,
            Utils.CrudAction action,
            string message,
            bool CourierMode = false)
        {
            #region Email & SMS Notifications

            string clientname = Utils.GetClientName();
            string ToEmail = "";
            string ToSMS = "";

            (ToEmail, ToSMS) = await Utils.GetEmailSmsAddress(courierAgentAttachmentType._TableName, courierAgentAttachmentType.EntryID, ToEmail, ToSMS);

            if (ToEmail != "")
            {
                string mailText = "";
                // The email lists only the entry ID, the acting user, the name and IsRequired; the
                // description cleaned in TypeCast is not included.
                mailText = "Courier Agent Attachment Type Accepted.\n\n" + "Entry ID : " + courierAgentAttachmentType.EntryID + "\n";
                if (action == Utils.CrudAction.Create) mailText += "Created By : " + courierAgentAttachmentType.CreatedBy + "\n";
                if (action == Utils.CrudAction.Edit) mailText += "Updated By : " + courierAgentAttachmentType.UpdatedBy + "\n";
                if (action == Utils.CrudAction.Delete) mailText += "Deleted By : " + courierAgentAttachmentType.UpdatedBy + "\n";
                mailText += "Courier Agent Attachment Type Name : " + courierAgentAttachmentType.CourierAgentAttachmentTypeName + "\n";
                // IsRequired is concatenated in its default string form rather than mapped to Yes
                // or No as the courier agent flags are; if it is null, nothing follows the label.
                mailText += "Is Required : " + courierAgentAttachmentType.IsRequired + "\n";

                string email = await CommonBusinessLogic.GetUserEmail();

                // The same SendMail argument pattern as the other hooks is used, but the subject
                // leaves out the "Accepted" that opens the body.
                await Utils.SendMail(ToEmail, email, "",
                        "", mailText, clientname.ToUpper() + " :: Courier Agent Attachment Type", true);
            }

            // The SMS is sent whenever SMS recipients exist, independently of the email branch,
            // with the same text for every action.
            if (ToSMS != "")
                await Utils.SendSMS(ToSMS, "A Courier agent attachment type has been created for " + clientname + " by ", "", "9421");
            #endregion
        }
    }
}
