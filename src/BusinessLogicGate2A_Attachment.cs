/*
 * Notification hooks for visitor feedback attachment rows; the before-post hook does nothing. The
 * after-post hook looks up recipients for the attachment's own table and entry. It uses only the
 * presence of an email address as a trigger to notify about the parent feedback record.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyBeforePost(VisitorFeedbackAttachment aclass, CrudAction action)
        {
        }

        /// <summary>
        /// The e-mail describes the parent feedback record, with its fields and stored images, not
        /// the attachment row. comment and isBatch are not used.
        /// </summary>
        public static async Task NotifyAfterPost(VisitorFeedbackAttachment aclass, CrudAction action /* <- ErpWeb.Services.MyCode.Utils.CrudAction.Create, for example*/, string comment = null, bool isBatch = false)
        {
            #region VerifyRecipient
            var client = GetClientName();
            var email = string.Empty;
            var phone = string.Empty;
            (email, phone) = await GetEmailSmsAddress(aclass._TableName, aclass.EntryID, email, phone);
            #endregion VerifyRecipient

            #region Send Email SMS and Inapp Notification

            if (email != string.Empty)
            {
                // Nothing is mailed when the key is 0 or negative. The parent call runs its own
                // recipient lookup on the parent's table, so the mail goes to the parent's
                // address, not the one found here. That call may also send the parent's SMS.
                if (aclass.VisitorFeedbackFK > 0)
                    await NotifyAfterPost(aclass.VisitorFeedbackVisitorFeedbackFK, action);
            }

            if (phone != string.Empty)
            {
                // This SMS depends only on the phone lookup for the attachment table, so a parent
                // SMS can also be sent.
                await SendSMS(phone, "SHARED APPLICATION FUNCTION - VisitorFeedback Attachment transaction occured in " + client + " system.", "", "2348000000000", "", "");
            }
            #endregion Send Email SMS and Inapp Notification
        }

    }
}
