/*
 * Sends notifications after a visitor feedback attachment type record is saved; the before-post
 * hook is empty. Recipients are looked up by table and entry ID. A returned email address gets an
 * HTML table of the entry ID, an audit row chosen by action, the type name and the required flag.
 * A returned phone number gets a short SMS naming the client system.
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
        public static async Task NotifyBeforePost(VisitorFeedbackAttachmentType aclass, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(VisitorFeedbackAttachmentType aclass, CrudAction action /* <- ErpWeb.Services.MyCode.Utils.CrudAction.Create, for example*/, string comment = null, bool isBatch = false)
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
                // At most one audit row is added. Any action other than Create, Edit or Delete
                // adds none, and the Delete row reads UpdatedBy.
                if (action == CrudAction.Create) tableBody += "<tr><td>CreatedBy</td><td>" + aclass.CreatedBy.ToString() + "</td></tr>";
                if (action == CrudAction.Edit) tableBody += "<tr><td>UpdatedBy</td><td>" + aclass.UpdatedBy.ToString() + "</td></tr>";
                if (action == CrudAction.Delete) tableBody += "<tr><td>DeletedBy</td><td>" + aclass.UpdatedBy.ToString() + "</td></tr>";
                // The name is HTML-encoded because it is free text placed in markup. IsRequired is
                // printed as "True" or "False".
                tableBody += "<tr><td>VehicleAttachmentTypeName</td><td>" + HttpUtility.HtmlEncode(aclass.VehicleAttachmentTypeName) + "</td></tr>";
                tableBody += "<tr><td>IsRequired</td><td>" + aclass.IsRequired.ToString() + "</td></tr>";

                // The subject is the client name in upper case plus a fixed label. Unlike the
                // feedback mail, this one has no attachment images.
                await SendMail(email, await CommonBusinessLogic.GetUserEmail(), string.Empty, string.Empty, tableBody,
            "[" + client.ToUpper() + "] - VisitorFeedback Attachment Type table transaction", true, string.Empty);
                tableBody = null;
            }

            if (phone != string.Empty)
            {
                // The SMS names only the client system, with no field values.
                await SendSMS(phone, "SHARED APPLICATION FUNCTION - VisitorFeedback Attachment Type transaction occured in " + client + " system.", "", "2348000000000", "", "");
            }
            #endregion Send Email SMS and Inapp Notification
        }

    }
}
