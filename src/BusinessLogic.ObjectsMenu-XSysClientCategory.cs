/*
 * Builds and sends email and SMS notifications when menu, menu-role, link, category-menu and
 * client-category records are created, edited or deleted, as part of BusinessLogic. Each
 * Notification method first looks up an email address and an SMS address for the record's table
 * name and entry ID. If the email address is non-empty, it builds a one-line description of the
 * record and the acting user and mails it, passing the current user's email as the second SendMail
 * argument. If the SMS address is non-empty, it sends a fixed text naming the client. Each step is
 * awaited in turn, so an exception in the lookup or in SendMail stops any later send.
 */
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Compilation;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Form must carry EntryID, the audit user IDs and Roots, and _TableName together with
        /// EntryID decides which addresses are returned.
        /// </summary>
        public async Task ObjectsMenuNotification(ObjectsMenu Form, MyCode.Utils.CrudAction Action)
        {
            // The client name is upper-cased for the mail heading below, so GetClientName must not
            // return null or ToUpper throws a NullReferenceException.
            var ClientName = MyCode.Utils.GetClientName();
            // The empty strings are the seed values handed to GetEmailSmsAddress and also the
            // markers the two checks compare against: a channel whose address comes back empty is
            // skipped.
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await MyCode.Utils.GetEmailSmsAddress(Form._TableName, Form.EntryID, EmailAddress, SMSAddress);

            //Email
            if (EmailAddress != "")
            {
                if (Action == MyCode.Utils.CrudAction.Create)
                {
                }

                // The description grows clause by clause. For example, EntryID 5, Create,
                // CreatedBy 12, Roots 1, ParentFK 3, no ObjectsFK, MenuName "Home" and a null
                // SysRef give "A new Title (from ObjectMenu:5) has created by (from Users: 12)
                // Roots (from Menu: 1) Parent Menu (from Menu: 3) Name (from Menu: Home) ".
                string MessageSubject = "A new Title";
                MessageSubject += " (from ObjectMenu:" + Form.EntryID.ToString() + ") ";
                // Create reports CreatedBy, while Edit and Delete both report UpdatedBy, so the
                // deleting user has to be in UpdatedBy. Any other action value adds no user clause
                // at all.
                if (Action == MyCode.Utils.CrudAction.Create) MessageSubject += "has created by (from Users: " + Form.CreatedBy.ToString() + ") ";
                if (Action == MyCode.Utils.CrudAction.Edit) MessageSubject += "has updated by (from Users: " + Form.UpdatedBy.ToString() + ") ";
                if (Action == MyCode.Utils.CrudAction.Delete) MessageSubject += "has deleted by (from Users: " + Form.UpdatedBy.ToString() + ") ";
                MessageSubject += "Roots (from Menu: " + Form.Roots.ToString() + ") ";
                // A missing foreign key drops the whole clause instead of printing an empty value,
                // and the "0" format writes the number with no decimal places.
                if (Form.ParentFK.HasValue) MessageSubject += "Parent Menu (from Menu: " + Form.ParentFK.Value.ToString("0") + ") ";
                if (Form.ObjectsFK.HasValue) MessageSubject += "Objects (from Objects: " + Form.ObjectsFK.Value.ToString("0") + ") ";
                MessageSubject += "Name (from Menu: " + Form.MenuName + ") ";
                // Only null is tested here, so an empty SysRef still appends "Description (from
                // sysref: ) ".
                if (Form.SysRef != null) MessageSubject += "Description (from sysref: " + Form.SysRef + ") ";

                //Get User Email
                string EmailFrom = EmailAddress;
                // The current user's email is fetched only on this branch, so no lookup happens
                // when the record has no email address.
                string EmailAdd = await CommonBusinessLogic.GetUserEmail();
                // The resolved record address goes first, the user email second, and the built
                // text fifth. The sixth argument is the upper-cased client name followed by a
                // fixed label that tells the record kinds apart.
                await MyCode.Utils.SendMail(EmailFrom, EmailAdd, "", "", MessageSubject, "" + ClientName.ToUpper() + " - Ltmis Menu Notification", true, "");

                EmailFrom = null;
                EmailAdd = null;
                MessageSubject = null;
            }

            //SMS
            if (SMSAddress != "")
            {
                // The SMS does not depend on the email branch, so one call can send both. Its text
                // names only the client and is the same for every action.
                await MyCode.Utils.SendSMS(SMSAddress, "We are happy to have you! Your Name has been activated by the IT Unit of " + ClientName + ".", "", "23490", "", "");
            }
        }

        /// <summary>
        /// Checks Create, Edit and Delete in separate branches. Those branches hold no statements,
        /// so the returned task completes without reading or changing Form.
        /// </summary>
        public async Task ObjectsMenuRoleAction(ObjectsMenuRole Form, MyCode.Utils.CrudAction Action)
        {
            if (Action == MyCode.Utils.CrudAction.Create)
            {
            }
            if (Action == MyCode.Utils.CrudAction.Edit)
            {
            }
            if (Action == MyCode.Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Follows the same lookup, email, then SMS sequence as the menu notification, with a
        /// subject built from the role link's keys.
        /// </summary>
        public async Task ObjectsMenuRoleNotification(ObjectsMenuRole Form, MyCode.Utils.CrudAction Action, string MenuName, bool IsMasterHome)
        {
            var ClientName = MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await MyCode.Utils.GetEmailSmsAddress(Form._TableName, Form.EntryID, EmailAddress, SMSAddress);

            //Email
            if (EmailAddress != "")
            {
                if (Action == MyCode.Utils.CrudAction.Create)
                {
                }

                string MessageSubject = "A new Link";
                MessageSubject += " (from ObjectMenu:" + Form.EntryID.ToString() + ") ";
                if (Action == MyCode.Utils.CrudAction.Create) MessageSubject += "has created by (from Users: " + Form.CreatedBy.ToString() + ") ";
                if (Action == MyCode.Utils.CrudAction.Edit) MessageSubject += "has updated by (from Users: " + Form.UpdatedBy.ToString() + ") ";
                if (Action == MyCode.Utils.CrudAction.Delete) MessageSubject += "has deleted by (from Users: " + Form.UpdatedBy.ToString() + ") ";
                // Both keys are appended unconditionally, unlike the optional keys in the menu
                // subject, so this text always names a parent menu and a role.
                MessageSubject += "Parent Menu (from Menu: " + Form.ObjectsMenuFK.ToString() + ") ";
                MessageSubject += "Role (from Role: " + Form.ACLRoleFK.ToString() + ") ";
                if (Form.SysRef != null) MessageSubject += "Description (from sysref: " + Form.SysRef + ") ";

                //Get User Email
                string EmailFrom = EmailAddress;
                string EmailAdd = await CommonBusinessLogic.GetUserEmail();
                // This is the same mail call as for menus, with a different heading label, so
                // recipients can tell role notices from menu notices.
                await MyCode.Utils.SendMail(EmailFrom, EmailAdd, "", "", MessageSubject, "" + ClientName.ToUpper() + " - Ltmis Objects Helper Notification", true, "");

                EmailFrom = null;
                EmailAdd = null;
                MessageSubject = null;
            }

            //SMS
            if (SMSAddress != "")
            {
                // The SMS wording is fixed and does not reflect whether the role link was created,
                // edited or deleted.
                await MyCode.Utils.SendSMS(SMSAddress, "Wow! Object Helper: Role has been updated for you by " + ClientName + ".", "", "23490", "", "");
            }
        }

        public async Task ObjectsLinksAction(ObjectsLinks Form, MyCode.Utils.CrudAction Action)
        {
            if (Action == MyCode.Utils.CrudAction.Create)
            {
            }
            if (Action == MyCode.Utils.CrudAction.Edit)
            {
            }
            if (Action == MyCode.Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Sends notices for object links. The subject names the dashboard procedure and object
        /// keys instead of menu fields.
        /// </summary>
        public async Task ObjectsLinksNotification(ObjectsLinks Form, MyCode.Utils.CrudAction Action, string MenuName, bool IsMasterHome)
        {
            var ClientName = MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await MyCode.Utils.GetEmailSmsAddress(Form._TableName, Form.EntryID, EmailAddress, SMSAddress);

            //Email
            if (EmailAddress != "")
            {
                if (Action == MyCode.Utils.CrudAction.Create)
                {
                }

                string MessageSubject = "A new Link";
                MessageSubject += " (from ObjectMenu:" + Form.EntryID.ToString() + ") ";
                if (Action == MyCode.Utils.CrudAction.Create) MessageSubject += "has created by (from Users: " + Form.CreatedBy.ToString() + ") ";
                if (Action == MyCode.Utils.CrudAction.Edit) MessageSubject += "has updated by (from Users: " + Form.UpdatedBy.ToString() + ") ";
                if (Action == MyCode.Utils.CrudAction.Delete) MessageSubject += "has deleted by (from Users: " + Form.UpdatedBy.ToString() + ") ";
                // The dashboard procedure and object keys are always appended, in that order,
                // after the user clause.
                MessageSubject += "Dashboard Procedure (from DashboardProcedure: " + Form.DashboardProceduresFK.ToString() + ") ";
                MessageSubject += "Objects (from Objects: " + Form.ObjectsFK.ToString() + ") ";
                if (Form.SysRef != null) MessageSubject += "Description (from sysref: " + Form.SysRef + ") ";

                //Get User Email
                string EmailFrom = EmailAddress;
                string EmailAdd = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(EmailFrom, EmailAdd, "", "", MessageSubject, "" + ClientName.ToUpper() + " - Ltmis Objects Link Notification", true, "");

                EmailFrom = null;
                EmailAdd = null;
                MessageSubject = null;
            }

            //SMS
            if (SMSAddress != "")
            {
                // This SMS goes to the address resolved for the link entry, independent of whether
                // an email was sent.
                await MyCode.Utils.SendSMS(SMSAddress, "Awesome! Object Link access has been provided to you by " + ClientName + ".", "", "23490", "", "");
            }
        }

        public async Task XSysCategoryMenuAction(XSysCategoryMenu Form, MyCode.Utils.CrudAction Action)
        {
            if (Action == MyCode.Utils.CrudAction.Create)
            {
            }
            if (Action == MyCode.Utils.CrudAction.Edit)
            {
            }
            if (Action == MyCode.Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Builds the richest subject of the group. The category is always included, while parent
        /// menu, role, controller, action and name appear only when present.
        /// </summary>
        public async Task XSysCategoryMenuNotification(XSysCategoryMenu Form, MyCode.Utils.CrudAction Action, string MenuName, bool IsMasterHome)
        {
            var ClientName = MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await MyCode.Utils.GetEmailSmsAddress(Form._TableName, Form.EntryID, EmailAddress, SMSAddress);

            //Email
            if (EmailAddress != "")
            {
                if (Action == MyCode.Utils.CrudAction.Create)
                {
                }

                string MessageSubject = "A new XSys Category Menu";
                MessageSubject += " (from ObjectMenu:" + Form.EntryID.ToString() + ") ";
                if (Action == MyCode.Utils.CrudAction.Create) MessageSubject += "has created by (from Users: " + Form.CreatedBy.ToString() + ") ";
                if (Action == MyCode.Utils.CrudAction.Edit) MessageSubject += "has updated by (from Users: " + Form.UpdatedBy.ToString() + ") ";
                if (Action == MyCode.Utils.CrudAction.Delete) MessageSubject += "has deleted by (from Users: " + Form.UpdatedBy.ToString() + ") ";
                MessageSubject += "Category (from SysCategoryFK: " + Form.CategoryFK.ToString() + ") ";
                // Nullable keys are printed with the "0" format only when they have a value. For
                // example, ObjectMenuFK 7 with no ACLRoleFK adds "Parent Menu (from ObjectMenu: 7)
                // " and no role clause.
                if (Form.ObjectMenuFK.HasValue) MessageSubject += "Parent Menu (from ObjectMenu: " + Form.ObjectMenuFK.Value.ToString("0") + ") ";
                if (Form.ACLRoleFK.HasValue) MessageSubject += "Role (from Role: " + Form.ACLRoleFK.Value.ToString("0") + ") ";
                // Text fields are skipped only when null, so an empty ControllerName still adds
                // "Controller (from Menu: ) ".
                if (Form.ControllerName != null) MessageSubject += "Controller (from Menu: " + Form.ControllerName + ") ";
                if (Form.ActionName != null) MessageSubject += "Action (from Menu: " + Form.ActionName + ") ";
                if (Form.MenuName != null) MessageSubject += "Name (from Menu: " + Form.MenuName + ") ";

                //Get User Email
                string EmailFrom = EmailAddress;
                string EmailAdd = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(EmailFrom, EmailAdd, "", "", MessageSubject, "" + ClientName.ToUpper() + " - Ltmis Menu Notification", true, "");

                EmailFrom = null;
                EmailAdd = null;
                MessageSubject = null;
            }

            //SMS
            if (SMSAddress != "")
            {
                // The SMS wording is the same whichever action triggered the notification.
                await MyCode.Utils.SendSMS(SMSAddress, "Lucky you! A Name has just been created for you by " + ClientName + ".", "", "23490", "", "");
            }
        }

        public async Task XSysClientCategoryAction(XSysClientCategory Form, MyCode.Utils.CrudAction Action)
        {
            if (Action == MyCode.Utils.CrudAction.Create)
            {
            }
            if (Action == MyCode.Utils.CrudAction.Edit)
            {
            }
            if (Action == MyCode.Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Describes the whole action in one sentence instead of separate clauses, choosing the
        /// sentence by action with conditional expressions.
        /// </summary>
        public async Task XSysClientCategoryNotification(XSysClientCategory Form, MyCode.Utils.CrudAction Action, string MenuName, bool IsMasterHome)
        {
            var ClientName = MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await MyCode.Utils.GetEmailSmsAddress(Form._TableName, Form.EntryID, EmailAddress, SMSAddress);

            //Email
            if (EmailAddress != "")
            {
                if (Action == MyCode.Utils.CrudAction.Create)
                {
                }

                // Each of the three conditional lines appends its sentence only for its matching
                // action and an empty string otherwise, so at most one sentence survives. An
                // action outside the three leaves the text empty.
                string MessageSubject = "";
                // For example, Create with EntryID 9, ClientNameFK 4 and CreatedBy 2 gives "A new
                // XSys Client Category (from ObjectMenu:9) for client with ID (from
                // ClientCategory:4) has created by 2(from Users). ".
                MessageSubject += Action == MyCode.Utils.CrudAction.Create ? "A new XSys Client Category (from ObjectMenu:" + Form.EntryID + ") for client with ID (from ClientCategory:" + Form.ClientNameFK + ") has created by " + Form.CreatedBy.ToString() + "(from Users). " : "";
                MessageSubject += Action == MyCode.Utils.CrudAction.Edit ? "A new XSys Client Category (from ObjectMenu:" + Form.EntryID + ") for client with ID (from ClientCategory:" + Form.ClientNameFK + ") has updated by " + Form.UpdatedBy.ToString() + "(from Users). " : "";
                MessageSubject += Action == MyCode.Utils.CrudAction.Delete ? "A new XSys Client Category (from ObjectMenu:" + Form.EntryID + ") for client with ID (from ClientCategory:" + Form.ClientNameFK + ") has deleted by " + Form.UpdatedBy.ToString() + "(from Users). " : "";

                //Get User Email
                string EmailTitle = "Objects Helper";
                string EmailFrom = EmailAddress;
                string EmailAdd = await CommonBusinessLogic.GetUserEmail();
                // EmailMessage carries the same text as MessageSubject and is what is handed to
                // SendMail in the fifth position.
                string EmailMessage = MessageSubject;
                await MyCode.Utils.SendMail(EmailFrom, EmailAdd, "", "", EmailMessage, "" + ClientName.ToUpper() + " - Ltmis Objects Helper Notification", true, "");

                EmailFrom = null;
                EmailAdd = null;
                EmailMessage = null;
            }

            //SMS
            if (SMSAddress != "")
            {
                // The SMS names the client and is sent whenever an SMS address was resolved,
                // regardless of the action.
                await MyCode.Utils.SendSMS(SMSAddress, "Congratulations! " + ClientName + " just provide access for Client Category. Welcome to DRAVONEX Category Menu system.", "", "23490", "", "");
            }
        }
    }
}
