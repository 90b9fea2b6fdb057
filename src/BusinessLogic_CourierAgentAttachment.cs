/*
 * Gives courier agent attachments the same three hooks. Only SysRef is normalised, and the
 * pre-save hook performs no checks. Instead of composing its own email, the after-post step
 * forwards to CourierAgentAfterPost for the parent agent.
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
        private static void TypeCastCourierAgentAttachment(ref CourierAgentAttachment mGetRec)
        {
            #region TypCastColumn
            mGetRec.SysRef = MyUtils.NullVal(mGetRec.SysRef, "System.String").ToString();
            #endregion
        }

        public static async Task CourierAgentAttachmentEvent(CourierAgentAttachment courierAgentAttachment, Utils.CrudAction action)
        {
            #region Validation
            #endregion validation
        }

        public static async Task CourierAgentAttachmentAfterPost(
            CourierAgentAttachment courierAgentAttachment,
            Utils.CrudAction action,
            string message,
            bool CourierMode = false)
        {
            #region Email & SMS Notifications

            string clientname = Utils.GetClientName();
            string ToEmail = "";
            string ToSMS = "";

            (ToEmail, ToSMS) = await Utils.GetEmailSmsAddress(courierAgentAttachment._TableName, courierAgentAttachment.EntryID, ToEmail, ToSMS);

            if (ToEmail != "")
            {
                // This runs only when the attachment's table has email subscribers and the
                // attachment points at an agent (a key above zero). The parent
                // CourierAgentCourierAgentFK is then passed to CourierAgentAfterPost. That call
                // looks up recipients for the CourierAgent table and the parent's EntryID, so it
                // may email other people and also send its own SMS.
                if (courierAgentAttachment.CourierAgentFK > 0)
                    await CourierAgentAfterPost(courierAgentAttachment.CourierAgentCourierAgentFK, action, message, CourierMode);
            }

            if (ToSMS != "")
                await Utils.SendSMS(ToSMS, "A Courier agent attachment has been created for " + clientname + " by ", "", "9421");
            #endregion
        }
    }
}
