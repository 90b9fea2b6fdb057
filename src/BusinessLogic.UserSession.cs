/*
 * Notifies by email and SMS after a user session record is created, edited or deleted. It looks up
 * the email and SMS addresses tied to the record's table and entry. It then builds an HTML summary
 * of the session's fields and mails it from the looked-up address to the address returned by
 * CommonBusinessLogic.GetUserEmail. Separately, it texts the looked-up SMS number. Each channel is
 * skipped when its address is an empty string.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task SendApplicationSubmittedSMSEmail(UserSession n, CrudAction crudAction)
        {
            var clientName = GetClientName();
            // Both start as empty strings and are passed into the lookup, whose returned pair
            // replaces them.
            var email = "";
            var sms = "";
            (email, sms) = await GetEmailSmsAddress(n._TableName, n.EntryID, email, sms);


            if (email != "")
            {
                //Call function to caputre and send email

                string htmlMsg = "<h5>Hi HR Admin, </h5>" +
                "<p>This email is to notify you of a new account that has just been created in the system by a new user.<br>Please see the user details below:</p><hr>" +
                "<strong>EntryID: </strong>" + n.EntryID.ToString() + "<br>";

                // Only one actor line is added: CreatedBy for Create, and UpdatedBy for Edit or
                // Delete; any other action adds none.
                if (crudAction == CrudAction.Create) htmlMsg = htmlMsg + "<strong>CreatedBy: </strong>" + n.CreatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Edit) htmlMsg = htmlMsg + "<strong>UpdatedBy: </strong>" + n.UpdatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Delete) htmlMsg = htmlMsg + "<strong>UpdatedBy: </strong>" + n.UpdatedBy.ToString() + "<br>";

                htmlMsg = htmlMsg + "<strong>IPAddress: </strong>" + n.ipAddress + "<br>";
                htmlMsg = htmlMsg + "<strong>UserDataFK: </strong>" + n.UserDataFK.ToString() + "<br>";
                // Dates use a fixed 24-hour layout, so 2 p.m. prints as "14:00:00".
                htmlMsg = htmlMsg + "<strong>Logindate: </strong>" + n.Logindate.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                // Nullable fields appear only when they hold a value; "0.##" drops trailing zeros,
                // so 3 prints as "3" and 2.5 as "2.5".
                if (n.PwdCount != null) htmlMsg = htmlMsg + "<strong>PwdCount: </strong>" + n.PwdCount.Value.ToString("0.##") + "<br>";
                htmlMsg = htmlMsg + "<strong>LastDate: </strong>" + n.LastDate.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                if (n.LastAction != null) htmlMsg = htmlMsg + "<strong>LastAction: </strong>" + n.LastAction + "<br>";
                htmlMsg = htmlMsg + "<strong>SessionID: </strong>" + n.SessionID + "<br>";
                htmlMsg = htmlMsg + "<strong>IsReadOnly: </strong>" + n.IsReadOnly.ToString() + "<br>";
                htmlMsg = htmlMsg + "<strong>IsSMS: </strong>" + n.IsSMS.ToString() + "<br>";
                if (n.SysRef != null) htmlMsg = htmlMsg + "<strong>SysRef: </strong>" + n.SysRef + "<br>";
                htmlMsg = htmlMsg + "<strong>IsVoid: </strong>" + n.IsVoid.ToString() + "<br>";
                htmlMsg = htmlMsg + "<strong>IsAdminRole: </strong>" + n.IsAdminRole.ToString() + "<br>";
                htmlMsg = htmlMsg + "<strong>IsEmployeeRole: </strong>" + n.IsEmployeeRole.ToString() + "<br>";
                if (n.ACLRoleFK != null) htmlMsg = htmlMsg + "<strong>ACLRoleFK: </strong>" + n.ACLRoleFK.Value.ToString("0.##") + "<br>";

                // The looked-up address is the sender, and the admin address is the only
                // recipient.
                string FromEmail = email;
                var AdminMail = await CommonBusinessLogic.GetUserEmail();

                string ToNames = "";
                string ToEmails = AdminMail;//mail to HR Admin, on every operation
                string CCEmails = "";
                string CCNames = "";
                // The client name is upper-cased, so "Demo" gives "New DEMO User Notification".
                string EmailSubject = "New" + " " + clientName.ToUpper() + " " + "User Notification";
                bool start_TLS = true;

                await ErpWeb.Services.MyCode.Utils.SendMail(FromEmail, ToEmails, ToNames, CCEmails, htmlMsg, EmailSubject, start_TLS);

                FromEmail = null;
                ToEmails = null;
                CCEmails = null;
                htmlMsg = null;
            }

            // The SMS is sent whether or not an email went out, and the four trailing empty
            // strings fill the remaining SendSMS parameters.
            if (sms != "") await ErpWeb.Services.MyCode.Utils.SendSMS(sms, "A new HR portal for " + clientName + " has just been created for you.", "", "", "", "");
        }
    }
}
