/*
 * Sends HR notifications by email and SMS for four record kinds (marital profiles, marital
 * statuses, medical requests and medical items) after a create, edit or delete. Every method
 * follows the same path: read the client name, ask Utils.GetEmailSmsAddress for the email and
 * mobile targets of the record's table and EntryID, build an HTML body line by line, mail it with
 * the current user's address as CC, then text the mobile number. The methods share no state and
 * need no call order. Email and SMS are decided separately, so either, both or neither may go out.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Reads the related employee's names through EmployeeEmployeeFK without a check, so that
        /// related record must be loaded before calling.
        /// </summary>
        public async static Task MaritalProfileNotification(MaritalProfile arg, Utils.CrudAction action)
        {

            var clientName = Utils.GetClientName();
            // An empty string means "no address". Both values go into the lookup and come back
            // replaced, and the later checks compare against "" to decide whether to send.
            string userEmail = "";
            string userMobile = "";

            (userEmail, userMobile) = await Utils.GetEmailSmsAddress(arg._TableName, arg.EntryID, userEmail, userMobile);

            // The whole body is built, and the CC address fetched, only when an email target was
            // found.
            if (userEmail != "")
            {
                string body = "Marital Profile Details<br>";
                body += $"Entry ID: { arg.EntryID.ToString() }<br>";
                // At most one actor line is added. Delete reports UpdatedBy as the deleter, and
                // any other action value adds no actor line.
                if (action == Utils.CrudAction.Create) body += $"Created By: { arg.CreatedBy.ToString() }<br>";
                if (action == Utils.CrudAction.Edit) body += $"Updated By: { arg.UpdatedBy.ToString() }<br>";
                if (action == Utils.CrudAction.Delete) body += $"Deleted By: { arg.UpdatedBy.ToString() }<br>";
                // The middle name carries its own trailing space and is added only when present.
                // For example, "Ann", null, "Lee" gives "Ann Lee", and with "B" it gives "Ann B
                // Lee". Free text is HTML-encoded because the body is HTML joined by <br>.
                body += $"Employee: { arg.EmployeeFK.ToString() }: { WebUtility.HtmlEncode(arg.EmployeeEmployeeFK.FirstName) } { (arg.EmployeeEmployeeFK.MiddleName != null ? WebUtility.HtmlEncode(arg.EmployeeEmployeeFK.MiddleName) + " " : "")}{ WebUtility.HtmlEncode(arg.EmployeeEmployeeFK.LastName) }<br>";
                // Shows the raw marital status key, not its name.
                body += $"Marital Status: { arg.MaritalStatusFK.ToString() }<br>";
                // Fixed format, e.g. 5 March 2024 renders as "2024-03-05".
                body += $"Effective Date: { arg.EffectiveDate.ToString("yyyy-MM-dd") }<br>";
                if (arg.Notes != null) body += $"Details: { WebUtility.HtmlEncode(arg.Notes) }<br>";
                if (arg.SysRef != null) body += $"SysRef: { WebUtility.HtmlEncode(arg.SysRef) }<br>";


                string destEmail = userEmail;
                // The CC goes to whatever CommonBusinessLogic.GetUserEmail returns for the current
                // user.
                string ccemail = await CommonBusinessLogic.GetUserEmail();

                // The subject upper-cases the client name, e.g. "abc" gives "HR-ABC Marital
                // Profile Notification", while the SMS text keeps the name as returned.
                await Utils.SendMail(destEmail, ccemail, "", "", body, $"HR-{ clientName.ToUpper() } Marital Profile Notification", true, "");
                destEmail = null;
                ccemail = null;
                body = null;

            }

            //sms
            if (userMobile != "")
                await Utils.SendSMS(userMobile, $"New Marital Info Created - HR-{ clientName } Notification.", "", "HR", "", "");

        }




        /// <summary>
        /// Same flow for a marital status record. The body holds only the entry ID, the actor and
        /// the encoded status name.
        /// </summary>
        public async static Task MaritalStatusNotification(MaritalStatus obj, Utils.CrudAction action)
        {

            var clientName = Utils.GetClientName();
            string userEmail = "";
            string userMobile = "";

            (userEmail, userMobile) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, userEmail, userMobile);

            if (userEmail != "")
            {
                string body = "Marital Status Details<br>";
                body += $"Entry ID: { obj.EntryID.ToString() }<br>";
                if (action == Utils.CrudAction.Create) body += $"Created By: { obj.CreatedBy.ToString() }<br>";
                if (action == Utils.CrudAction.Edit) body += $"Updated By: { obj.UpdatedBy.ToString() }<br>";
                if (action == Utils.CrudAction.Delete) body += $"Deleted By: { obj.UpdatedBy.ToString() }<br>";
                // StatusName is user text, so it is encoded before being placed in the HTML body.
                body += $"Status: { WebUtility.HtmlEncode(obj.StatusName) }<br>";

                string destEmail = userEmail;
                string ccemail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(destEmail, ccemail, "", "", body, $"HR-{ clientName.ToUpper() } Marital Status Notification", true, "");
                destEmail = null;
                ccemail = null;
                body = null;

            }

            //sms
            if (userMobile != "")
                await Utils.SendSMS(userMobile, $"New Marital Status Created - HR-{ clientName } Notification.", "", "HR", "", "");

        }




        /// <summary>
        /// Same flow for a medical request, with more fields. The required ones are always written,
        /// and optional notes and dates appear only when set.
        /// </summary>
        public async static Task MedicalNotification(Medical arg, Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();
            string userEmail = "";
            string userMobile = "";

            (userEmail, userMobile) = await Utils.GetEmailSmsAddress(arg._TableName, arg.EntryID, userEmail, userMobile);

            if (userEmail != "")
            {
                string body = "Medical Request Details<br>";
                body += $"Entry ID: { arg.EntryID.ToString() }<br>";
                if (action == Utils.CrudAction.Create) body += $"Created By: { arg.CreatedBy.ToString() }<br>";
                if (action == Utils.CrudAction.Edit) body += $"Updated By: { arg.UpdatedBy.ToString() }<br>";
                if (action == Utils.CrudAction.Delete) body += $"Deleted By: { arg.UpdatedBy.ToString() }<br>";
                // Builds the employee name the same way as in the marital profile body, so
                // EmployeeEmployeeFK must be loaded here too.
                body += $"Employee: {arg.EmployeeFK.ToString() }: { WebUtility.HtmlEncode(arg.EmployeeEmployeeFK.FirstName) } { (arg.EmployeeEmployeeFK.MiddleName != null ? WebUtility.HtmlEncode(arg.EmployeeEmployeeFK.MiddleName) + " " : "") }{ WebUtility.HtmlEncode(arg.EmployeeEmployeeFK.LastName) }<br>";
                body += $"Date Requested: { arg.DateRequested.ToString("yyyy-MM-dd") }<br>";
                body += $"Ailment: { WebUtility.HtmlEncode(arg.Ailment) }<br>";
                // Shows the raw hospital key, not a hospital name.
                body += $"Hospital: { arg.HospitalFK.ToString() }<br>";
                if (arg.HODNotes != null) body += $"HOD Notes: { WebUtility.HtmlEncode(arg.HODNotes) }<br>";
                if (arg.HRNotes != null) body += $"HR Notes: { WebUtility.HtmlEncode(arg.HRNotes) }<br>";
                if (arg.SysRef != null) body += $"SysRef: { WebUtility.HtmlEncode(arg.SysRef) }<br>";
                // Nullable dates are appended only when they have a value, formatted as
                // yyyy-MM-dd.
                if (arg.ExpectedVisitDate.HasValue) body += $"Expected Visit Date: { arg.ExpectedVisitDate.Value.ToString("yyyy-MM-dd") }<br>";
                if (arg.ActualVisitDate.HasValue) body += $"Actual Visit Date: { arg.ActualVisitDate.Value.ToString("yyyy-MM-dd") }<br>";
                // The number format groups thousands and keeps two decimals under the current
                // culture, e.g. 1234 gives "1,234.00" under en-US.
                if (arg.PatientFK.HasValue) body += $"Patient (if not): { arg.PatientFK.Value.ToString("#,##0.00") }<br>";
                string destEmail = userEmail;
                string ccemail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(destEmail, ccemail, "", "", body, $"HR-{ clientName.ToUpper() } Medical Notification", true, "");
                destEmail = null;
                ccemail = null;
                body = null;

            }

            //sms
            if (userMobile != "")
                await Utils.SendSMS(userMobile, $"New Medical Request Created - HR-{ clientName } Notification.", "", "HR", "", "");

        }




        /// <summary>
        /// Same flow for a medical item record. The body holds only the entry ID, the actor and the
        /// encoded item name.
        /// </summary>
        public async static Task MedicalItemNotification(MedicalItem arg, Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();
            string userEmail = "";
            string userMobile = "";

            (userEmail, userMobile) = await Utils.GetEmailSmsAddress(arg._TableName, arg.EntryID, userEmail, userMobile);

            if (userEmail != "")
            {
                string body = "Medical Item Details<br>";
                body += $"Entry ID: { arg.EntryID.ToString() }<br>";
                if (action == Utils.CrudAction.Create) body += $"Created By: { arg.CreatedBy.ToString() }<br>";
                if (action == Utils.CrudAction.Edit) body += $"Updated By: { arg.UpdatedBy.ToString() }<br>";
                if (action == Utils.CrudAction.Delete) body += $"Deleted By: { arg.UpdatedBy.ToString() }<br>";
                // The item name is encoded because it is free text placed in HTML.
                body += $"Medical Item: {WebUtility.HtmlEncode(arg.MedicalItemName)}<br>";
                string destEmail = userEmail;
                string ccemail = await CommonBusinessLogic.GetUserEmail();

                // Sent only to the looked-up address, with the current user as CC and the
                // upper-cased client name in the subject.
                await Utils.SendMail(destEmail, ccemail, "", "", body, $"HR-{ clientName.ToUpper() } Medical Item Notification", true, "");
                destEmail = null;
                ccemail = null;
                body = null;

            }

            //sms
            if (userMobile != "")
                await Utils.SendSMS(userMobile, $"New Medical Item Created - HR-{ clientName } Notification.", "", "HR", "", "");

        }

    }
}
