/*
 * Runs pre-save checks and post-save notifications for appointment request attachments, attachment
 * types, appointment types and appraisals, as overloads of ValidateBeforePost and NotifyAfterPost
 * on the shared partial BusinessLogic class. Each NotifyAfterPost looks up email and SMS
 * recipients from the record's table name and entry id, then handles the two channels on their
 * own: an email when an address came back, a fixed-text SMS when a number came back.
 * ValidateBeforePost runs before a record is saved and rejects it by throwing an Exception whose
 * message is shown to the user. Only the Appraisal overload has checks in it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends no email of its own. When an email recipient exists and the attachment is linked
        /// to a request, the object in AppointmentRequestAppointmentRequestFK goes to the
        /// NotifyAfterPost overload that matches its type, with the same action, password and flag,
        /// and that overload decides what gets mailed. The SMS further down does not depend on the
        /// email branch.
        /// </summary>
        public async static Task NotifyAfterPost(
            AppointmentRequestAttachment Attachment,
            Utils.CrudAction CrudAction,
            string Password,
            bool NotAppraiserSynotiaOnly = false)
        {
            // Read once here; in this overload it is used only in the SMS text.
            string CurrentClient = Utils.GetClientName();

            // Both addresses start empty, and an empty string after the lookup means no recipient
            // on that channel, so a record can end up with email only, SMS only, both or neither.
            string TargetEmailAddress = "";
            string TargetSmsAddress = "";
            // get email and sms addresses
            (TargetEmailAddress, TargetSmsAddress) = await Utils.GetEmailSmsAddress(Attachment._TableName, Attachment.EntryID, TargetEmailAddress, TargetSmsAddress);

            if (TargetEmailAddress != "")
            {
                // A key of zero or less means no linked request, so nothing is forwarded even when
                // an email address was found.
                if (Attachment.AppointmentRequestFK > 0)
                    await NotifyAfterPost(Attachment.AppointmentRequestAppointmentRequestFK, CrudAction, Password, NotAppraiserSynotiaOnly);
            }

            if (TargetSmsAddress != "")
            {
                // The text is fixed apart from the client name, and no field of the attachment
                // goes into it.
                string SmsText = "APPMT - Appointment Validator - " + CurrentClient + @" notification! Visit www.appointments.example to learn more!";
                await Utils.SendSMS(TargetSmsAddress, SmsText, "", "Notification", "", "");
            }

        }

        /// <summary>
        /// Has no body, so every attachment type passes before it is saved.
        /// </summary>
        public async static Task ValidateBeforePost(
            AppointmentRequestAttachmentType AppointmentRequestAttachmentType,
            Utils.CrudAction CrudAction)
        {
        }

        /// <summary>
        /// Mails an HTML table of the attachment type's fields to the looked-up recipient and, when
        /// a number was found, sends a fixed SMS.
        /// </summary>
        public async static Task NotifyAfterPost(
            AppointmentRequestAttachmentType AppointmentRequestAttachmentType,
            Utils.CrudAction CrudAction,
            string Password,
            bool NotAppraiserSynotiaOnly = false)
        {
            string CurrentClient = Utils.GetClientName();

            string TargetEmailAddress = "";
            string TargetSmsAddress = "";
            // get email address
            (TargetEmailAddress, TargetSmsAddress) = await Utils.GetEmailSmsAddress(AppointmentRequestAttachmentType._TableName, AppointmentRequestAttachmentType.EntryID, TargetEmailAddress, TargetSmsAddress);

            if (TargetEmailAddress != "")
            {
                // The message body grows from this string: an intro, then a table opened with a
                // header row, with one row added for each field below.
                String HTMLText =
                    "A new appraisal delivery'service request report type during the service deployment of the service deployment  was recently posted for your service deployment requester/appraisal delivery representative to complete.<br />" +
                    "The appliance data field information is as follows:" +
                    @"<table border=""1""> <thead><tr><th>Field Name</th><th>Value</th></tr></thead><tbody>";
                HTMLText = HTMLText + @"<tr><td><strong>" + "ID: </strong> </td>" + @"<td>" + AppointmentRequestAttachmentType.EntryID.ToString() + "</td></tr>";
                // At most one actor row is added. Create reads CreatedBy, while Edit and Delete
                // both read UpdatedBy, and any other action adds none. Text values go through
                // HtmlEncode so that characters such as < or & show up as text in the mail and are
                // not read as markup.
                if (CrudAction == Utils.CrudAction.Create) HTMLText = HTMLText + @"<tr><td><strong>" + "Created By: </strong> </td>" + @"<td>" + HttpUtility.HtmlEncode(AppointmentRequestAttachmentType.CreatedBy.ToString()) + "</td></tr>";
                if (CrudAction == Utils.CrudAction.Edit) HTMLText = HTMLText + @"<tr><td><strong>" + "Updated By: </strong> </td>" + @"<td>" + HttpUtility.HtmlEncode(AppointmentRequestAttachmentType.UpdatedBy.ToString()) + "</td></tr>";
                if (CrudAction == Utils.CrudAction.Delete) HTMLText = HTMLText + @"<tr><td><strong>" + "Deleted By: </strong> </td>" + @"<td>" + HttpUtility.HtmlEncode(AppointmentRequestAttachmentType.UpdatedBy.ToString()) + "</td></tr>";
                HTMLText = HTMLText + @"<tr><td><strong>" + "AppointmentRequestAttachmentTypeName: </strong> </td>" + @"<td>" + HttpUtility.HtmlEncode(AppointmentRequestAttachmentType.AppointmentRequestAttachmentTypeName) + "</td></tr>";
                // IsRequired and EntryID are written with ToString alone, with no encoding step.
                HTMLText = HTMLText + @"<tr><td><strong>" + "IsRequired: </strong> </td>" + @"<td>" + AppointmentRequestAttachmentType.IsRequired.ToString() + "</td></tr>";

                // The signed-in user's address is fetched only on this branch, that is, only when
                // an email is really going out.
                string LoggedUserEmailAddress = await CommonBusinessLogic.GetUserEmail(); //this contains the address of the logged the in user.

                // The subject upper-cases the client name, so a client "west" gives "APPMT - WEST:
                // New appraisal delivery ...". The body goes in after two empty strings, followed
                // by true, an empty string and an empty array.
                await Utils.SendMail(
                    TargetEmailAddress,
                    LoggedUserEmailAddress,
                    "",
                    "",
                    HTMLText,
                    "APPMT - " + CurrentClient.ToUpper() + ": New appraisal delivery service request report type for service deployment requests",
                    true,
                    "",
                    new string[] { });
            }

            if (TargetSmsAddress != "")
            {
                await Utils.SendSMS(TargetSmsAddress, "APPMT - Customer/Service Deployment - Appointment Request Attachment Type - " + CurrentClient + @" notification! Visit www.appointments.example to learn more!", "", "Notification", "", "");
            }

        }

        /// <summary>
        /// Has no body, so every appointment type passes before it is saved.
        /// </summary>
        public async static Task ValidateBeforePost(
            AppointmentType AppointmentTypeAccountForPreppingService,
            Utils.CrudAction CrudAction)
        {
        }

        /// <summary>
        /// Same flow as the attachment type overload. AppointmentTypeName is the only field row
        /// besides the id and actor rows.
        /// </summary>
        public async static Task NotifyAfterPost(
            AppointmentType AppointmentTypeAccountForPreppingService,
            Utils.CrudAction CrudAction,
            string Password,
            bool NotAppraiserSynotiaOnly = false)
        {
            string CurrentClient = Utils.GetClientName();

            string TargetEmailAddress = "";
            string TargetSmsAddress = "";
            // get email address
            (TargetEmailAddress, TargetSmsAddress) = await Utils.GetEmailSmsAddress(AppointmentTypeAccountForPreppingService._TableName, AppointmentTypeAccountForPreppingService.EntryID, TargetEmailAddress, TargetSmsAddress);

            if (TargetEmailAddress != "")
            {
                String HTMLText =
                    "A new appraisal delivery prepping service has been posted for your service deployment and preppers to follow. Please log-in with the username and password you were given to login:<br />" +
                    "The service deployment request report preppers data field information is as follows:" +
                    @"<table border=""1""> <thead><tr><th>Field Name</th><th>Value</th></tr></thead><tbody>";
                // As in the other overload, the id row comes first, then the actor row that
                // depends on the action, then the name.
                HTMLText = HTMLText + @"<tr><td><strong>" + "ID: </strong> </td>" + @"<td>" + AppointmentTypeAccountForPreppingService.EntryID.ToString() + "</td></tr>";
                if (CrudAction == Utils.CrudAction.Create) HTMLText = HTMLText + @"<tr><td><strong>" + "Created By: </strong> </td>" + @"<td>" + HttpUtility.HtmlEncode(AppointmentTypeAccountForPreppingService.CreatedBy.ToString()) + "</td></tr>";
                if (CrudAction == Utils.CrudAction.Edit) HTMLText = HTMLText + @"<tr><td><strong>" + "Updated By: </strong> </td>" + @"<td>" + HttpUtility.HtmlEncode(AppointmentTypeAccountForPreppingService.UpdatedBy.ToString()) + "</td></tr>";
                if (CrudAction == Utils.CrudAction.Delete) HTMLText = HTMLText + @"<tr><td><strong>" + "Deleted By: </strong> </td>" + @"<td>" + HttpUtility.HtmlEncode(AppointmentTypeAccountForPreppingService.UpdatedBy.ToString()) + "</td></tr>";
                HTMLText = HTMLText + @"<tr><td><strong>" + "AppointmentTypeName: </strong> </td>" + @"<td>" + HttpUtility.HtmlEncode(AppointmentTypeAccountForPreppingService.AppointmentTypeName) + "</td></tr>";

                string LoggedUserEmailAddress = await CommonBusinessLogic.GetUserEmail(); //this contains the address of the logged the in user.

                await Utils.SendMail(
                    TargetEmailAddress,
                    LoggedUserEmailAddress,
                    "",
                    "",
                    HTMLText,
                    "APPMT - " + CurrentClient.ToUpper() + ": New Service Deployment Prepper!",
                    true,
                    "",
                    new string[] { });
            }

            if (TargetSmsAddress != "")
            {
                // The SMS names the client but carries no field of the appointment type.
                string SmsText = "APPMT - appraisal delivery  - appraisal delivery Type - " + CurrentClient + @" notification! Visit www.appointments.example to learn more!";
                await Utils.SendSMS(TargetSmsAddress, SmsText, "", "Notification", "", "");
            }
        }

        /// <summary>
        /// Rejects an appraisal unless a chain of conditions holds. Each failure throws and stops
        /// the chain, so later lookups run only when the earlier ones passed.
        /// </summary>
        public async static Task ValidateBeforePost(
            Appraisal Appraisal,
            Utils.CrudAction CrudAction)
        {
            // Checked before any lookup, so a self-assignment fails without touching the database.
            if (Appraisal.AppraiseeFK == Appraisal.AppraiserFK) throw new Exception("You cannot assign a service deployment to your self. Go back and fix the error. ");

            // Load validation information
            int currentLoginUserId = await CommonBusinessLogic.GetEmployeeIdForLoginUser();
            // verify the logged in user is the same as the one indicated in the postback
            if (Appraisal.AppraiserFK != currentLoginUserId) throw new Exception("Error: You tried to validate the services of a service deployment that does not belong to your account.");

            // get indicated user login id
            int indicatedUserLoginID = await CommonBusinessLogic.GetLoginUserIdFromEmployeeId(Appraisal.AppraiseeFK);
            // Zero means no login account is linked to the appraisee's employee id. The
            // appraisee's user record is loaded by this id further down, so the chain stops here.
            if (indicatedUserLoginID == 0) throw new Exception("A system error was found while we queried the user account of this service deployment. Please contact the administrator.");

            // load currently assigned depo
            List<Deployment> launchedDatas = await CRUD.Deployment("", "EmployeeFK", Appraisal.AppraiseeFK, 1, 1);
            // load first depostion
            Deployment launchedData = launchedDatas.FirstOrDefault();
            // The first deployment row found for the appraisee. An empty result means the
            // appraisee has no deployment, and the appraisal is refused.
            if (launchedData == null) throw new Exception("Sorry the requester did not indicate any Depo! Go back and correct the error.");


            // The appraisee's deployment must already list the appraiser as supervisor. Since the
            // appraiser was checked to be the signed-in employee, only that supervisor gets
            // through. Example: signed in as employee 5 with AppraiserFK 5 passes here if
            // SupervisorFK is 5 and fails if it is 9.
            if (launchedData.SupervisorFK != Appraisal.AppraiserFK) throw new Exception("Sorry, the supervisor owner of the current service deployment cannot be changed. Go back and correct the error.");

            // load indicated user
            List<UserData> loggedUsers = await CRUD.UserData(indicatedUserLoginID);
            UserData loggedUser = loggedUsers.FirstOrDefault();
            // check to see if this is an appraiser
            if (!loggedUser.Email.ToLower().Contains("corp.example")) throw new Exception("We detected that you did not login with our domain (corp.example). If you are not an service requester, you are not authorized to perform this service. Please go back and correct the error.");

            // load specified depo
            List<Deployment> specifiedDatas = await CRUD.Deployment("", "EmployeeFK", Appraisal.AppraiserFK, 1, 1);
            // This lookup uses the appraiser's own employee id, so the appraiser also needs a
            // deployment record.
            Deployment specifiedData = specifiedDatas.FirstOrDefault();
            if (specifiedData == null) throw new Exception("Sorry the specified service deployment to be deployed is not a service deployment on our records. Please verify that you selected the correct service deployment. Go back and correct the error.");

            // The two deployments must share a DepartmentFK, so appraisals across departments are
            // refused.
            if (launchedData.DepartmentFK != specifiedData.DepartmentFK) throw new Exception("Sorry, the specified service deployment does not belong to the same department. Go back and correct the error.");

            // load corporate account validation
            await CommonBusinessLogic.ValidateCustomer(Appraisal.NoncorporateAppraiseeFK, false, false);
            // Runs last, after every in-house check has passed. Both noncorporate keys are sent in
            // turn to ValidateCustomer with both flags false, the appraisee first.
            await CommonBusinessLogic.ValidateCustomer(Appraisal.NoncorporateAppraiserFK, false, false);
        }

        /// <summary>
        /// Only Create sends anything. Edit, Delete and any other action end at break with no
        /// message, and this overload sends no SMS even when the lookup returns a number.
        /// </summary>
        public async static Task NotifyAfterPost(
            Appraisal Appraisal,
            Utils.CrudAction CrudAction,
            string Password,
            bool NotAppraiserSynotiaOnly = false)
        {
            string CurrentClient = Utils.GetClientName();

            string TargetEmailAddress = "";
            string TargetSmsAddress = "";
            // get email address
            (TargetEmailAddress, TargetSmsAddress) = await Utils.GetEmailSmsAddress(Appraisal._TableName, Appraisal.EntryID, TargetEmailAddress, TargetSmsAddress);

            // The switch is the only statement under this if, so the action is looked at only when
            // an email recipient exists.
            if (TargetEmailAddress != "")
                switch (CrudAction)
                {
                    // The Create message is fixed plain text that points the recipient to the
                    // dashboard and carries no field of the appraisal.
                    case Utils.CrudAction.Create:
                        // inform the validator
                        String HTMLText =
                        "You have been deployed for a service deployment order. Please refer to the dashboard to know more.";

                        // TargetEmailAddress is passed first and the logged-in user's address
                        // second, the same order used in the other overloads.
                        string LoggedUserEmailAddress = await CommonBusinessLogic.GetUserEmail(); //this contains the address of the logged the in user.

                        // announce to validator
                        await Utils.SendMail(
                            TargetEmailAddress,
                            LoggedUserEmailAddress,
                            "",
                            "",
                            HTMLText,
                            "APPMT - " + CurrentClient.ToUpper() + ": New Service Deployment Order!",
                            true,
                            "",
                            new string[] { });
                        break;

                    // Editing an appraisal sends nothing.
                    case Utils.CrudAction.Edit:
                        break;
                    // Deleting an appraisal sends nothing.
                    case Utils.CrudAction.Delete:
                        break;
                    default:
                        break;
                }
        }

    }
}
