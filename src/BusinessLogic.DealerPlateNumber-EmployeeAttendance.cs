/*
 * Sends email and SMS alerts after a create, edit or delete on a dealer plate number, attendance
 * type, employment type or employee agent record. Each four-argument overload asks
 * GetEmailSmsAddress for the addresses tied to the record's table name and entry ID. It then
 * builds an HTML body from the record's fields, emails it to the returned address with the current
 * user's email as CC, and texts a fixed one-line alert to the returned mobile number. The two
 * channels are checked separately, so either one can be sent without the other.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The body starts with the EntryID and one line naming who acted, chosen by ca: Create
        /// shows CreatedBy, while Edit and Delete both show UpdatedBy. Any other CrudAction value
        /// adds no such line. The issue details follow, and the nullable fields are added only when
        /// they have a value.
        /// </summary>
        public static async Task DealerPlateNumberAction(DealerPlateNumber o, CrudAction ca, string controllerText, bool sendAlert)
        {
            // Both addresses start as empty strings and are replaced by the tuple that
            // GetEmailSmsAddress returns. The checks below treat an empty string as "no address"
            // and skip that channel.
            var clientName = GetClientName();
            var mobileNumber = "";
            var emailAddress = "";
            (emailAddress, mobileNumber) = await GetEmailSmsAddress(o._TableName, o.EntryID, emailAddress, mobileNumber);

            // The whole HTML body is built only inside this branch, so no email work is done when
            // no address came back.
            if (emailAddress != "")
            {
                string msgTitle = "";

                if (ca == CrudAction.Create) { msgTitle = "A Dealer Plate Number has been Issued"; }

                var msgBody = "<h2>Dealer Plate Number</h2> <br />";
                msgBody = msgBody + "EntryID: " + o.EntryID.ToString() + "<br />";

                // Text taken from the record goes through WebUtility.HtmlEncode, so characters
                // such as < or & in user data show as text in the HTML email instead of being read
                // as markup.
                if (ca == CrudAction.Create) { msgBody = msgBody + "Created By: " + WebUtility.HtmlEncode(o.CreatedBy.ToString()) + "<br/>"; }
                if (ca == CrudAction.Edit) { msgBody = msgBody + "Updated by: " + WebUtility.HtmlEncode(o.UpdatedBy.ToString()) + "<br/>"; }
                if (ca == CrudAction.Delete) { msgBody = msgBody + "Deleted By: " + WebUtility.HtmlEncode(o.UpdatedBy.ToString()) + "<br/>"; }

                msgBody = msgBody + "Issued By: " + WebUtility.HtmlEncode(o.IssuedBy.ToString()) + "<br/>";
                msgBody = msgBody + "Issued To: " + WebUtility.HtmlEncode(o.IssuedTo.ToString()) + "<br/>";
                msgBody = msgBody + "Issued At: " + WebUtility.HtmlEncode(o.IssuedAt.ToString()) + "<br/>";

                // Reference, Notes and SysRef are tested against null before they are added, so a
                // missing value leaves out both the label and its line break.
                if (o.Reference != null) { msgBody = msgBody + "Reference: " + WebUtility.HtmlEncode(o.Reference) + "<br />"; }
                if (o.Notes != null) { msgBody = msgBody + "Notes: " + WebUtility.HtmlEncode(o.Notes) + "<br />"; }
                if (o.SysRef != null) { msgBody = msgBody + "SysRef: " + WebUtility.HtmlEncode(o.SysRef) + "<br />"; }
                // Staff is nullable, and its value is printed with the "0" format string, which
                // writes no decimal places.
                if (o.Staff != null) { msgBody = msgBody + "Staff: " + o.Staff.Value.ToString("0") + "<br />"; }


                var emailTo = emailAddress;
                // The address from GetEmailSmsAddress is the recipient, and the signed-in user's
                // email from CommonBusinessLogic.GetUserEmail is copied.
                var emailCc = await CommonBusinessLogic.GetUserEmail();
                // The client name is upper-cased for the subject line only. For example, a client
                // name "acme" gives "New ERP Alert From ACME: A Dealer Plate Number has been
                // Issued".
                await ErpWeb.Services.MyCode.Utils.SendMail(emailTo, emailCc, "", "", msgBody, "New ERP Alert From " + clientName.ToUpper() + ": A Dealer Plate Number has been Issued", true, "");
                emailTo = null;
                emailCc = null;
                msgBody = null;
            }
            // The SMS is sent after the email step has been awaited, and it does not depend on an
            // email address being found, so a record with only a mobile number still gets a text.
            if (mobileNumber != "")
            {
                // The SMS carries none of the record's fields and uses the client name as
                // returned, not upper-cased.
                await ErpWeb.Services.MyCode.Utils.SendSMS(mobileNumber, "New ERP Alert From " + clientName + ": A Dealer Plate Number has been Issued", "", "ERP", "", ""); ;
            }
        }

        public static async Task AttendanceTypeAction(AttendanceType o, CrudAction ca)
        {
            if (ca == CrudAction.Create) { }
            if (ca == CrudAction.Edit) {  }
            if (ca == CrudAction.Delete) {  }
        }
        
        public static async Task EmploymentTypeAction(EmploymentType o, CrudAction ca)
        {

            if (ca == CrudAction.Create) {  }
            if (ca == CrudAction.Edit) {  }
            if (ca == CrudAction.Delete) {  }
        }
        
        public static async Task EmployeeAgentAction(EmployeeAgent o, CrudAction ca)
        {

            if (ca == CrudAction.Create) {  }
            if (ca == CrudAction.Edit) {  }
            if (ca == CrudAction.Delete) {  }
        }
        
        
        public static async Task EmployeeAttendanceAction(EmployeeAttendance o, CrudAction ca)
        {

            if (ca == CrudAction.Create) {  }
            if (ca == CrudAction.Edit) {  }
            if (ca == CrudAction.Delete) {  }
        }
        
        
        
        /// <summary>
        /// Follows the same lookup, email and SMS sequence as DealerPlateNumberAction, but the body
        /// lists AttendanceTypeName, then RankFK and SysRef when they are set.
        /// </summary>
        public static async Task AttendanceTypeAction(AttendanceType o, CrudAction ca, string controllerText, bool sendAlert)
        {
            var clientName = GetClientName();
            var mobileNumber = "";
            var emailAddress = "";
            (emailAddress, mobileNumber) = await GetEmailSmsAddress(o._TableName, o.EntryID, emailAddress, mobileNumber);

            if (emailAddress != "")
            {
                string msgTitle = "";

                if (ca == CrudAction.Create) { msgTitle = "A Attendance Type has been Issued"; }

                var msgBody = "<h2>Attendance Type</h2> <br />";
                msgBody = msgBody + "EntryID: " + o.EntryID.ToString() + "<br />";

                if (ca == CrudAction.Create) { msgBody = msgBody + "Created By: " + WebUtility.HtmlEncode(o.CreatedBy.ToString()) + "<br/>"; }
                if (ca == CrudAction.Edit) { msgBody = msgBody + "Updated by: " + WebUtility.HtmlEncode(o.UpdatedBy.ToString()) + "<br/>"; }
                if (ca == CrudAction.Delete) { msgBody = msgBody + "Deleted By: " + WebUtility.HtmlEncode(o.UpdatedBy.ToString()) + "<br/>"; }

                // AttendanceTypeName is added without a null check. If it is null, HtmlEncode
                // returns null, and string concatenation turns that into nothing after the label.
                msgBody = msgBody + "AttendanceTypeName: " + WebUtility.HtmlEncode(o.AttendanceTypeName) + "<br />";

                // RankFK is nullable and is printed with the "0" format string, so it shows with
                // no decimal places.
                if (o.RankFK != null) { msgBody = msgBody + "RankFK: " + o.RankFK.Value.ToString("0") + "<br />"; }
                if (o.SysRef != null) { msgBody = msgBody + "SysRef: " + WebUtility.HtmlEncode(o.SysRef) + "<br />"; }


                var emailTo = emailAddress;
                var emailCc = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(emailTo, emailCc, "", "", msgBody, "New ERP Alert From " + clientName.ToUpper() + ": A Attendance Type has been Issued", true, "");
                emailTo = null;
                emailCc = null;
                msgBody = null;
            }
            if (mobileNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(mobileNumber, "New ERP Alert From " + clientName + ": A Attendance Type has been Issued", "", "ERP", "", ""); ;
            }
        }

        /// <summary>
        /// Same sequence again, but the body holds only the EntryID, the line naming who acted, and
        /// EmploymentTypeName, which is added without a null check.
        /// </summary>
        public static async Task EmploymentTypeAction(EmploymentType o, CrudAction ca, string controllerText, bool sendAlert)
        {
            var clientName = GetClientName();
            var mobileNumber = "";
            var emailAddress = "";
            (emailAddress, mobileNumber) = await GetEmailSmsAddress(o._TableName, o.EntryID, emailAddress, mobileNumber);

            if (emailAddress != "")
            {
                string msgTitle = "";

                if (ca == CrudAction.Create) { msgTitle = "A Employment Type has been Issued"; }

                var msgBody = "<h2>Employment Type</h2> <br />";
                msgBody = msgBody + "EntryID: " + o.EntryID.ToString() + "<br />";


                if (ca == CrudAction.Create) { msgBody = msgBody + "Created By: " + WebUtility.HtmlEncode(o.CreatedBy.ToString()) + "<br/>"; }
                if (ca == CrudAction.Edit) { msgBody = msgBody + "Updated by: " + WebUtility.HtmlEncode(o.UpdatedBy.ToString()) + "<br/>"; }
                if (ca == CrudAction.Delete) { msgBody = msgBody + "Deleted By: " + WebUtility.HtmlEncode(o.UpdatedBy.ToString()) + "<br/>"; }

                msgBody = msgBody + "EmploymentTypeName: " + WebUtility.HtmlEncode(o.EmploymentTypeName) + "<br />";


                var emailTo = emailAddress;
                var emailCc = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(emailTo, emailCc, "", "", msgBody, "New ERP Alert From " + clientName.ToUpper() + ": A Employment Type has been Issued", true, "");
                emailTo = null;
                emailCc = null;
                msgBody = null;
            }
            // The SMS text is fixed for employment types and does not depend on the value of ca.
            if (mobileNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(mobileNumber, "New ERP Alert From " + clientName + ": A Employment Type has been Issued", "", "ERP", "", ""); ;
            }
        }

        /// <summary>
        /// The body reads the navigation object EmployeeEmployeeFK, so the caller must supply the
        /// agent with that employee loaded. If it is null, building the name throws before any
        /// email or SMS is sent.
        /// </summary>
        public static async Task EmployeeAgentAction(EmployeeAgent o, CrudAction ca, string controllerText, bool sendAlert)
        {

            var clientName = GetClientName();
            var mobileNumber = "";
            var emailAddress = "";
            (emailAddress, mobileNumber) = await GetEmailSmsAddress(o._TableName, o.EntryID, emailAddress, mobileNumber);

            if (emailAddress != "")
            {
                var msgBody = "<h2>Employee Agent</h2> <br />";
                msgBody = msgBody + "EntryID: " + o.EntryID.ToString() + "<br />";

                if (ca == CrudAction.Create) { msgBody = msgBody + "Created By: " + WebUtility.HtmlEncode(o.CreatedBy.ToString()) + "<br/>"; }
                if (ca == CrudAction.Edit) { msgBody = msgBody + "Updated by: " + WebUtility.HtmlEncode(o.UpdatedBy.ToString()) + "<br/>"; }
                if (ca == CrudAction.Delete) { msgBody = msgBody + "Deleted By: " + WebUtility.HtmlEncode(o.UpdatedBy.ToString()) + "<br/>"; }

                // The middle name and its trailing space are added only when MiddleName is not
                // null, and the full name is encoded once. For example, "Ann", null, "Lee" gives
                // "Ann Lee", and "Ann", "Marie", "Lee" gives "Ann Marie Lee".
                msgBody = msgBody + "EmployeeFK: " + o.EmployeeFK.ToString() + " EmployeeName: " + WebUtility.HtmlEncode(o.EmployeeEmployeeFK.FirstName + " " + (o.EmployeeEmployeeFK.MiddleName != null ? o.EmployeeEmployeeFK.MiddleName + " " : "") + o.EmployeeEmployeeFK.LastName) + "<br/>";
                // AgentFK is written as a raw number next to its label, with no name looked up.
                msgBody = msgBody + "AgentFK: " + o.AgentFK.ToString() + "<br />";
                if (o.SysRef != null) { msgBody = msgBody + "SysRef: " + WebUtility.HtmlEncode(o.SysRef) + "<br />"; }
                // AgentCount is added only when it has a value, with no decimal places.
                if (o.AgentCount != null) { msgBody = msgBody + "AgentCount: " + o.AgentCount.Value.ToString("0") + "<br />"; }


                var emailTo = emailAddress;
                var emailCc = await CommonBusinessLogic.GetUserEmail();
                // The subject follows the same pattern as the other alerts, with the upper-cased
                // client name before the entity label.
                await ErpWeb.Services.MyCode.Utils.SendMail(emailTo, emailCc, "", "", msgBody, "New ERP Alert From " + clientName.ToUpper() + ": A Employee Agent has been Issued", true, "");
                emailTo = null;
                emailCc = null;
                msgBody = null;
            }
            if (mobileNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(mobileNumber, "New ERP Alert From " + clientName + ": A Employee Agent has been Issued", "", "ERP", "", ""); ;
            }
        }
    }
}
