/*
 * Sends change notices by email and SMS after a record of one of five entity types is created,
 * edited or deleted. Each method reads the client name, gets an email and SMS address pair, builds
 * an HTML body of label lines ending in "<br>", and passes it to MyCode.Utils.SendMail with the
 * current user's address from CommonBusinessLogic.GetUserEmail. An SMS follows whenever an SMS
 * address is present. The email and SMS branches are separate, so either can run without the
 * other. The methods share no state; each call works only on its own locals.
 */
using ErpWeb.Services.MyCode;

using System;
using System.ComponentModel.DataAnnotations;
using System.Transactions;
using System.Web.Mvc;
using System.IO;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using System.Web.UI;
using System.Net.Mail;
using System.Net.Http;

using System.Data.SqlClient;
using System.Web.Configuration;
using System.Resources;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Notifies about a shop phone change; actionType picks which audit line goes into the
        /// body, and the record's _TableName and EntryID decide who receives it.
        /// </summary>
        public static async System.Threading.Tasks.Task IntegratePhone(ShopPhone shopPhone, MyCode.Utils.CrudAction actionType)
        {

            // The client name goes upper-cased into the mail subject argument and unchanged into
            // the SMS text.
            var clientName = MyCode.Utils.GetClientName();
            // Both addresses start as "" and go into the lookup as its initial values; the tuple
            // it returns replaces both before either branch is tested.
            var userEmailAddress = "";
            var userSMSAddress = "";
            (userEmailAddress, userSMSAddress) = await MyCode.Utils.GetEmailSmsAddress(shopPhone._TableName, shopPhone.EntryID, userEmailAddress, userSMSAddress);
            // Mail is built and sent only when the returned email address differs from "";
            // otherwise the method goes straight to the SMS check.
            if (userEmailAddress != "")
            {

                var subject = "";
                if (actionType == MyCode.Utils.CrudAction.Create) subject = "Shop Phone Added";
                if (actionType == MyCode.Utils.CrudAction.Edit) subject = "Shop Phone Edited";
                if (actionType == MyCode.Utils.CrudAction.Delete) subject = "Shop Phone Deleted";
                var text = "";
                // The body is an HTML fragment built by appending. For EntryID 42 created by user
                // 7 it starts "Entry No: 42<br>Created By User ID : 7<br>".
                text = text + "Entry No: " + shopPhone.EntryID.ToString() + "<br>";
                // Create reports CreatedBy, while Edit and Delete both report UpdatedBy. A
                // CrudAction value other than these three adds no user line.
                if (actionType == MyCode.Utils.CrudAction.Create) text = text + "Created By User ID : " + shopPhone.CreatedBy.ToString() + "<br>";
                if (actionType == MyCode.Utils.CrudAction.Edit) text = text + "Edited By User ID : " + shopPhone.UpdatedBy.ToString() + "<br>";
                if (actionType == MyCode.Utils.CrudAction.Delete) text = text + "Deleted By User ID : " + shopPhone.UpdatedBy.ToString() + "<br>";
                text = text + "Shop Location FK: " + shopPhone.ShopLocationFK.ToString() + "<br>";
                text = text + "Phone: " + shopPhone.Phone.ToString() + "<br>";
                // The Sys Ref line is added only for a non-null SysRef, so a missing reference
                // leaves no empty label in the mail.
                if (shopPhone.SysRef != null) text = text + "Sys Ref: " + shopPhone.SysRef + "<br>";
                var userMail = userEmailAddress;


                // The current user's address is fetched only after the body is done, and only on
                // the mail path, so a call with no email recipient never asks for it.
                string userEmail =await CommonBusinessLogic.GetUserEmail();

                // The looked-up address goes first and the current user's address second. The
                // subject-like argument is fixed per entity: a client name of "demo" gives
                // "Integration Team From DEMO Regarding Shop Phone".
                await MyCode.Utils.SendMail(userMail, userEmail, "", "", text, "Integration Team From " + clientName.ToUpper() + " Regarding Shop Phone", true, "");
                userMail = null;
                userEmail = null;
                text = null;
            }
            // The SMS is tested apart from the mail, so a recipient with only an SMS address still
            // gets this generic text, which names neither the entity nor the action.
            if (userSMSAddress != "")
            {
                await MyCode.Utils.SendSMS(userSMSAddress, "A change occurred on data which you are responsible " + clientName + ". Please check your mail", "", "", "", "");
            }
        }

        /// <summary>
        /// Same flow as IntegratePhone for a project billing record. The body lists the project and
        /// bill header foreign keys in place of location and phone.
        /// </summary>
        public static async System.Threading.Tasks.Task IntegrateProjectBilling(ProjectBilling projectBilling, MyCode.Utils.CrudAction actionType)
        {

            var clientName = MyCode.Utils.GetClientName();
            var userEmailAddress = "";
            var userSMSAddress = "";
            (userEmailAddress, userSMSAddress) = await MyCode.Utils.GetEmailSmsAddress(projectBilling._TableName, projectBilling.EntryID, userEmailAddress, userSMSAddress);
            if (userEmailAddress != "")
            {

                var subject = "";
                if (actionType == MyCode.Utils.CrudAction.Create) subject = "ProjectBilling Added";
                if (actionType == MyCode.Utils.CrudAction.Edit) subject = "ProjectBilling Edited";
                if (actionType == MyCode.Utils.CrudAction.Delete) subject = "ProjectBilling Deleted";
                var text = "";
                text = text + "Entry No: " + projectBilling.EntryID.ToString() + "<br>";
                // The same CreatedBy/UpdatedBy split as the other methods: Edit and Delete share
                // UpdatedBy.
                if (actionType == MyCode.Utils.CrudAction.Create) text = text + "Created By User ID : " + projectBilling.CreatedBy.ToString() + "<br>";
                if (actionType == MyCode.Utils.CrudAction.Edit) text = text + "Edited By User ID : " + projectBilling.UpdatedBy.ToString() + "<br>";
                if (actionType == MyCode.Utils.CrudAction.Delete) text = text + "Deleted By User ID : " + projectBilling.UpdatedBy.ToString() + "<br>";
                text = text + "Project FK : " + projectBilling.ProjectFK .ToString() + "<br>";
                text = text + "Bill Header FK: " + projectBilling.BillHeaderFK.ToString() + "<br>";
                // SysRef is optional here too; a null value drops the whole line rather than
                // printing an empty label.
                if (projectBilling.SysRef != null) text = text + "Sys Ref: " + projectBilling.SysRef + "<br>";
                var userMail = userEmailAddress;


                // Fetched after the body, as in IntegratePhone; this address is the second
                // SendMail argument, not the recipient.
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(userMail, userEmail, "", "", text, "Integration Team From " + clientName.ToUpper() + " Regarding Project Billing", true, "");
                userMail = null;
                userEmail = null;
                text = null;
            }
            // This SMS check does not depend on whether mail went out above.
            if (userSMSAddress != "")
            {
                await MyCode.Utils.SendSMS(userSMSAddress, "A change occurred on data which you are responsible " + clientName + ". Please check your mail", "", "", "", "");
            }
        }

        /// <summary>
        /// Notifies about a shares forfeiture type change. The body carries only the entry number,
        /// the acting user and the type name, with no Sys Ref line.
        /// </summary>
        public static async System.Threading.Tasks.Task IntegrateSharesForfeitureType(SharesForfeitureType sharesForfeitureType, MyCode.Utils.CrudAction actionType)
        {

            var clientName = MyCode.Utils.GetClientName();
            var userEmailAddress = "";
            var userSMSAddress = "";
            (userEmailAddress, userSMSAddress) = await MyCode.Utils.GetEmailSmsAddress(sharesForfeitureType._TableName, sharesForfeitureType.EntryID, userEmailAddress, userSMSAddress);
            if (userEmailAddress != "")
            {

                var subject = "";
                if (actionType == MyCode.Utils.CrudAction.Create) subject = "SharesForfeitureType Added";
                if (actionType == MyCode.Utils.CrudAction.Edit) subject = "SharesForfeitureType Edited";
                if (actionType == MyCode.Utils.CrudAction.Delete) subject = "SharesForfeitureType Deleted";
                var text = "";
                text = text + "Entry No: " + sharesForfeitureType.EntryID.ToString() + "<br>";
                if (actionType == MyCode.Utils.CrudAction.Create) text = text + "Created By User ID : " + sharesForfeitureType.CreatedBy.ToString() + "<br>";
                if (actionType == MyCode.Utils.CrudAction.Edit) text = text + "Edited By User ID : " + sharesForfeitureType.UpdatedBy.ToString() + "<br>";
                if (actionType == MyCode.Utils.CrudAction.Delete) text = text + "Deleted By User ID : " + sharesForfeitureType.UpdatedBy.ToString() + "<br>";
                // The name is joined without ToString, so a null name yields "Shares Forfeiture
                // Type Name: <br>" instead of throwing, because C# string concatenation treats
                // null as empty.
                text = text + "Shares Forfeiture Type Name: " + sharesForfeitureType.SharesForfeitureTypeName + "<br>";
                var userMail = userEmailAddress;


                // The current user's address is read only inside the mail branch, like the other
                // methods.
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(userMail, userEmail, "", "", text, "Integration Team From " + clientName.ToUpper() + " Regarding Shares Forfeiture Type", true, "");
                userMail = null;
                userEmail = null;
                text = null;
            }
            // The same fixed SMS text as the other methods, sent whenever the SMS address is not
            // "".
            if (userSMSAddress != "")
            {
                await MyCode.Utils.SendSMS(userSMSAddress, "A change occurred on data which you are responsible " + clientName + ". Please check your mail", "", "", "", "");
            }
        }

        /// <summary>
        /// Notifies about a share type change. Its structure matches IntegrateSharesForfeitureType,
        /// with ShareTypeName as the only entity field in the body.
        /// </summary>
        public static async System.Threading.Tasks.Task IntegrateShareType(ShareType shareType, MyCode.Utils.CrudAction actionType)
        {

            var clientName = MyCode.Utils.GetClientName();
            var userEmailAddress = "";
            var userSMSAddress = "";
            (userEmailAddress, userSMSAddress) = await MyCode.Utils.GetEmailSmsAddress(shareType._TableName, shareType.EntryID, userEmailAddress, userSMSAddress);
            if (userEmailAddress != "")
            {

                var subject = "";
                if (actionType == MyCode.Utils.CrudAction.Create) subject = "ShareType Added";
                if (actionType == MyCode.Utils.CrudAction.Edit) subject = "ShareType Edited";
                if (actionType == MyCode.Utils.CrudAction.Delete) subject = "ShareType Deleted";
                var text = "";
                text = text + "Entry No: " + shareType.EntryID.ToString() + "<br>";
                if (actionType == MyCode.Utils.CrudAction.Create) text = text + "Created By User ID : " + shareType.CreatedBy.ToString() + "<br>";
                if (actionType == MyCode.Utils.CrudAction.Edit) text = text + "Edited By User ID : " + shareType.UpdatedBy.ToString() + "<br>";
                if (actionType == MyCode.Utils.CrudAction.Delete) text = text + "Deleted By User ID : " + shareType.UpdatedBy.ToString() + "<br>";
                // As with the forfeiture type, a null ShareTypeName gives an empty value after the
                // label instead of an exception.
                text = text + "Share Type Name: " + shareType.ShareTypeName + "<br>";
                var userMail = userEmailAddress;

                string userEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject-like argument ends in "Regarding Share Type"; the other arguments
                // follow the same pattern as the sibling methods.
                await MyCode.Utils.SendMail(userMail, userEmail, "", "", text, "Integration Team From " + clientName.ToUpper() + " Regarding Share Type", true, "");

                userMail = null;
                userEmail = null;
                text = null;
            }
            if (userSMSAddress != "")
            {
                await MyCode.Utils.SendSMS(userSMSAddress, "A change occurred on data which you are responsible " + clientName + ". Please check your mail", "", "", "", "");
            }
        }

        /// <summary>
        /// Notifies about an assigned task detail change. It calls SendMail in a different form
        /// from its siblings: the current user's address goes in a trailing array, not as the
        /// second argument.
        /// </summary>
        public static async System.Threading.Tasks.Task IntegrateAssignedTaskDetails(AssignedTaskDetails assignedTaskDetails, MyCode.Utils.CrudAction actionType)
        {

            var clientName = MyCode.Utils.GetClientName();
            var userEmailAddress = "";
            var userSMSAddress = "";
            var addressOutPut = "";
            if (userEmailAddress != "")
            {

                var subject = "";
                if (actionType == MyCode.Utils.CrudAction.Create) subject = "AssignedTaskDetails Added";
                if (actionType == MyCode.Utils.CrudAction.Edit) subject = "AssignedTaskDetails Edited";
                if (actionType == MyCode.Utils.CrudAction.Delete) subject = "AssignedTaskDetails Deleted";
                var text = "";
                // The body starts by assignment, not by appending. Because text is "" at this
                // point, the result is the same as in the other methods.
                text = "Entry No: " + assignedTaskDetails.EntryID.ToString() + "<br>";
                if (actionType == MyCode.Utils.CrudAction.Create) text = text + "Created By User ID : " + assignedTaskDetails.CreatedBy.ToString() + "<br>";
                if (actionType == MyCode.Utils.CrudAction.Edit) text = text + "Edited By User ID : " + assignedTaskDetails.UpdatedBy.ToString() + "<br>";
                if (actionType == MyCode.Utils.CrudAction.Delete) text = text + "Deleted By User ID : " + assignedTaskDetails.UpdatedBy.ToString() + "<br>";

                text = text + "Raising Country Fk Name: " + assignedTaskDetails.Priority + "<br>";
                var userMail = userEmailAddress;

                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // A single-element array holding the current user's address. It is the last
                // SendMail argument, while the second argument is "" and two others are null where
                // the siblings pass "".
                string[] CCAddress = { userEmail };

                await MyCode.Utils.SendMail(userMail, "", "", null, text, "Integration Team From " + clientName.ToUpper() + " Regarding Assigned Task Details", true, null, CCAddress);

                userMail = null;
                userEmail = null;
                text = null;
            }
            // The SMS branch is the same as in the other methods and is checked independently of
            // the mail branch.
            if (userSMSAddress != "")
            {
                await MyCode.Utils.SendSMS(userSMSAddress, "A change occurred on data which you are responsible " + clientName + ". Please check your mail", "", "", "", "");
            }
        }

    }

}
