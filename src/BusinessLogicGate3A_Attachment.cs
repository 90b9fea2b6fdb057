/*
 * Sends notifications after a visitor feedback details row, which holds a rating for one feedback
 * item, is saved; the before-post hook does nothing. Recipients are looked up by table and entry
 * ID, and email and SMS are each sent only when their lookup returns a non-empty value. The mail
 * lists the row's keys, rating, optional notes and reference in an HTML table.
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
        public static async Task NotifyBeforePost(VisitorFeedbackDetails aclass, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VisitorFeedbackDetails aclass, CrudAction action /* <- ErpWeb.Services.MyCode.Utils.CrudAction.Create, for example*/, string comment = null, bool isBatch = false)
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
                var tableBody = "<table>";
                tableBody += "<tr><td>EntryID</td><td>" + aclass.EntryID.ToString() + "</td></tr>";
                // Only one audit row matches a given action. Delete shows the UpdatedBy value
                // under the DeletedBy label.
                if (action == CrudAction.Create) tableBody += "<tr><td>CreatedBy</td><td>" + aclass.CreatedBy.ToString() + "</td></tr>";
                if (action == CrudAction.Edit) tableBody += "<tr><td>UpdatedBy</td><td>" + aclass.UpdatedBy.ToString() + "</td></tr>";
                if (action == CrudAction.Delete) tableBody += "<tr><td>DeletedBy</td><td>" + aclass.UpdatedBy.ToString() + "</td></tr>";
                // Both foreign keys are printed as raw numbers, not as the names of the records
                // they point to.
                tableBody += "<tr><td>VisitorFeedbackFK</td><td>" + aclass.VisitorFeedbackFK.ToString() + "</td></tr>";
                tableBody += "<tr><td>FeedbackItemFK</td><td>" + aclass.FeedbackItemFK.ToString() + "</td></tr>";
                // The rating is printed as stored, with no scale or label.
                tableBody += "<tr><td>Rating</td><td>" + aclass.Rating.ToString() + "</td></tr>";
                // Notes and SysRef rows are left out only when the value is null. An empty string
                // still adds a row with a blank value.
                if ((aclass.Notes != null)) tableBody += "<tr><td>Notes</td><td>" + HttpUtility.HtmlEncode(aclass.Notes) + "</td></tr>";
                if ((aclass.SysRef != null)) tableBody += "<tr><td>SysRef</td><td>" + HttpUtility.HtmlEncode(aclass.SysRef) + "</td></tr>";

                // The sender comes from CommonBusinessLogic.GetUserEmail, and the subject is the
                // upper-cased client name plus a fixed label.
                await SendMail(email, await CommonBusinessLogic.GetUserEmail(), string.Empty, string.Empty, tableBody,
            "[" + client.ToUpper() + "] - VisitorFeedback Details table transaction", true, string.Empty);
                tableBody = null;
            }

            if (phone != string.Empty)
            {
                // The SMS depends only on the phone lookup and carries no field values.
                await SendSMS(phone, "SHARED APPLICATION FUNCTION - VisitorFeedback Details transaction occured in " + client + " system.", "", "2348000000000", "", "");
            }
            #endregion Send Email SMS and Inapp Notification
        }

    }
}
