/*
 * Per-entity hooks for job applicant attachments, attachment types, expertise records, expertise
 * areas and expertise levels, as part of BusinessLogic: validation hooks that branch on the CRUD
 * action, and NotifyAfterPost overloads that run after a post. Each NotifyAfterPost first asks
 * MyCode.Utils.GetEmailSmsAddress for an email and an SMS address keyed by the entity's table name
 * and EntryID, and an empty string on either channel skips that channel. When an email address
 * comes back, most overloads build a plain-text body of "Label : value," lines and send it
 * together with the current user's email from CommonBusinessLogic.GetUserEmail. The attachment
 * overload instead passes the notification on to another overload through its JobApplicant link.
 * The overloads share a name and differ only in parameter type, so the compile-time type of the
 * argument chooses which one runs.
 */
using System;
using System.Linq;
using System.Web;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region JobApplicantAttachment NotifyAfterPost Method

        /// <summary>
        /// NotifyAfterPost sends the notifications that follow a post of a JobApplicantAttachment
        /// and passes the notification on to its JobApplicant.
        /// </summary>
        static async Task NotifyAfterPost(JobApplicantAttachment jobApplicantAttachment, MyCode.Utils.CrudAction action, string emailAddress, bool sendSms)
        {
            // The client name is read once here and used only in the SMS text below; this overload
            // builds no email body of its own.
            var clientName = MyCode.Utils.GetClientName();

            // Both start as empty strings because they are passed in as starting values, and the
            // tuple returned by GetEmailSmsAddress then replaces them.
            var databaseEmail = "";
            var databaseSms = "";

            // Get the emailAddress and smsAddress and append any client-specific additional information
            (databaseEmail, databaseSms) = await MyCode.Utils.GetEmailSmsAddress(jobApplicantAttachment._TableName, jobApplicantAttachment.EntryID, databaseEmail, databaseSms);

            // With an email address, the attachment sends nothing itself but, if JobApplicantFK is
            // greater than zero, awaits the NotifyAfterPost overload matching
            // JobApplicantJobApplicantFK and passes on the same action, emailAddress and sendSms.
            // An FK of zero or less means nothing is forwarded. The SMS step below still runs
            // after the forwarded call finishes.
            if (databaseEmail != "")
            {
                //  Asynchronous email notification
                if (jobApplicantAttachment.JobApplicantFK > 0)
                    await NotifyAfterPost(jobApplicantAttachment.JobApplicantJobApplicantFK, action, emailAddress, sendSms);

            }

            // The SMS channel is checked separately from email, so a record can get an email, an
            // SMS, both or neither.
            if (databaseSms != "")
            {
                // The SMS text is fixed apart from the client name and carries no field of the
                // record.
                var text = "Notification from " + clientName + ": Your might receive some recommendations";
                await MyCode.Utils.SendSMS(databaseSms, text);
            }
        }

        #endregion JobApplicantAttachment NotifyAfterPost Method

        #region JobApplicantAttachmentType OnValidating and NotifyAfterPost Methods

        /// <summary>
        /// OnValidatingJobApplicantAttachmentType facilitates custom validation that requires queries to the database.
        /// </summary>
        static async Task OnValidatingJobApplicantAttachmentType(JobApplicantAttachmentType jobApplicantAttachmentType, MyCode.Utils.CrudAction action)
        {
            // The three action checks are separate ifs, and a given action value matches at most
            // one of them.
            if (action == MyCode.Utils.CrudAction.Create)
            {

            }

            if (action == MyCode.Utils.CrudAction.Edit)
            {

            }

            if (action == MyCode.Utils.CrudAction.Delete)
            {

            }
        }

        /// <summary>
        /// NotifyAfterPost sends the notifications that follow a post of a JobApplicantAttachmentType.
        /// </summary>
        static async Task NotifyAfterPost(JobApplicantAttachmentType jobApplicantAttachmentType, MyCode.Utils.CrudAction action, string emailAddress, bool sendSms)
        {
            // The client name is read once and used both in the email subject, upper-cased, and in
            // the SMS text.
            var clientName = MyCode.Utils.GetClientName();

            var databaseEmail = "";
            var databaseSms = "";

            // Get the emailAddress and smsAddress and append any client-specific additional information
            (databaseEmail, databaseSms) = await MyCode.Utils.GetEmailSmsAddress(jobApplicantAttachmentType._TableName, jobApplicantAttachmentType.EntryID, databaseEmail, databaseSms);

            // The body starts with a header that has no newline after it, so the first field joins
            // the header's line, e.g. EntryID 5 gives "Jobapplicantattachmenttype has been
            // Edited,Entryid : 5, " followed by a newline.
            if (databaseEmail != "")
            {
                //  Asynchronous email notification
                var edittedItem = "Jobapplicantattachmenttype has been Edited,";
                edittedItem = edittedItem + "Entryid : " + jobApplicantAttachmentType.EntryID.ToString() + ", " + Environment.NewLine;
                // At most one of these three lines is added: Create shows CreatedBy, while both
                // Edit and Delete show UpdatedBy, under different labels.
                if (action == MyCode.Utils.CrudAction.Create) edittedItem = edittedItem + "Createdby : " + jobApplicantAttachmentType.CreatedBy.ToString() + ", " + Environment.NewLine;
                if (action == MyCode.Utils.CrudAction.Edit) edittedItem = edittedItem + "Updatedby : " + jobApplicantAttachmentType.UpdatedBy.ToString() + ", " + Environment.NewLine;
                if (action == MyCode.Utils.CrudAction.Delete) edittedItem = edittedItem + "Deletedby : " + jobApplicantAttachmentType.UpdatedBy.ToString() + ", " + Environment.NewLine;
                // The name and IsRequired are appended with no null check; a null string in a
                // concatenation becomes empty text.
                edittedItem = edittedItem + "Jobapplicantattachmenttypename : " + jobApplicantAttachmentType.JobApplicantAttachmentTypeName + ", " + Environment.NewLine;
                edittedItem = edittedItem + "Isrequired : " + jobApplicantAttachmentType.IsRequired.ToString() + ", " + Environment.NewLine;

                // The current user's email goes in as the second argument to SendMail, next to the
                // address looked up for the record.
                var sendMailToEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject reads the same for every action, including Create and Delete.
                await MyCode.Utils.SendMail(databaseEmail, sendMailToEmail, "", "", edittedItem, "Notification from " + clientName.ToUpper() + ": New Jobapplicantattachmenttype has been Edited", true, "");

            }

            if (databaseSms != "")
            {
                var text = "Notification from " + clientName + ": Your might receive some recommendations";
                await MyCode.Utils.SendSMS(databaseSms, text);
            }
        }

        #endregion JobApplicantAttachmentType OnValidating and NotifyAfterPost Methods

        #region Expertise OnValidating and NotifyAfterPost Methods

        /// <summary>
        /// OnValidatingExpertise facilitates custom validation that requires queries to the database.
        /// </summary>
        static async Task OnValidatingExpertise(Expertise expertise, MyCode.Utils.CrudAction action)
        {
            // The action branches sit before the customer check, so whatever they do happens first
            // and the check below runs for every action.
            if (action == MyCode.Utils.CrudAction.Create)
            {

            }

            if (action == MyCode.Utils.CrudAction.Edit)
            {

            }

            if (action == MyCode.Utils.CrudAction.Delete)
            {

            }

            // Validation always ends by awaiting ValidateCustomer on NoncorporateNoncorporateFK
            // with both flags false; an exception from it propagates to whoever called this hook.
            await CommonBusinessLogic.ValidateCustomer(expertise.NoncorporateNoncorporateFK, false, false);
        }

        /// <summary>
        /// NotifyAfterPost sends the notifications that follow a post of an Expertise.
        /// </summary>
        static async Task NotifyAfterPost(Expertise expertise, MyCode.Utils.CrudAction action, string emailAddress, bool sendSms)
        {
            var clientName = MyCode.Utils.GetClientName();

            var databaseEmail = "";
            var databaseSms = "";

            // Get the emailAddress and smsAddress and append any client-specific additional information
            (databaseEmail, databaseSms) = await MyCode.Utils.GetEmailSmsAddress(expertise._TableName, expertise.EntryID, databaseEmail, databaseSms);

            // Required foreign keys are always written, while each optional field below is added
            // only when it is not null, so the number of lines varies from record to record.
            if (databaseEmail != "")
            {
                //  Asynchronous email notification
                var edittedItem = "Expertise has been Edited,";
                edittedItem = edittedItem + "Entryid : " + expertise.EntryID.ToString() + ", " + Environment.NewLine;
                if (action == MyCode.Utils.CrudAction.Create) edittedItem = edittedItem + "Createdby : " + expertise.CreatedBy.ToString() + ", " + Environment.NewLine;
                if (action == MyCode.Utils.CrudAction.Edit) edittedItem = edittedItem + "Updatedby : " + expertise.UpdatedBy.ToString() + ", " + Environment.NewLine;
                if (action == MyCode.Utils.CrudAction.Delete) edittedItem = edittedItem + "Deletedby : " + expertise.UpdatedBy.ToString() + ", " + Environment.NewLine;
                edittedItem = edittedItem + "Noncorporatefk : " + expertise.NoncorporateFK.ToString() + ", " + Environment.NewLine;
                edittedItem = edittedItem + "Expertiseareafk : " + expertise.ExpertiseAreaFK.ToString() + ", " + Environment.NewLine;
                // ExpertiseType, Notes and SysRef are appended as they are, while EquivalentYears
                // and Certification are turned into text first.
                if (expertise.ExpertiseType != null) edittedItem = edittedItem + "Expertisetype : " + expertise.ExpertiseType + ", " + Environment.NewLine;
                edittedItem = edittedItem + "Expertiselevelfk : " + expertise.ExpertiseLevelFK.ToString() + ", " + Environment.NewLine;
                if (expertise.EquivalentYears != null) edittedItem = edittedItem + "Equivalentyears : " + expertise.EquivalentYears.ToString() + ", " + Environment.NewLine;
                // Certification is read through .Value, so it is a nullable value type and is read
                // only after the null check above.
                if (expertise.Certification != null) edittedItem = edittedItem + "Certification : " + expertise.Certification.Value.ToString() + ", " + Environment.NewLine;
                if (expertise.Notes != null) edittedItem = edittedItem + "Notes : " + expertise.Notes + ", " + Environment.NewLine;
                if (expertise.SysRef != null) edittedItem = edittedItem + "Sysref : " + expertise.SysRef + ", " + Environment.NewLine;

                // The record's lookup address and the current user's address are both passed to
                // SendMail, as in the other overloads.
                var sendMailToEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(databaseEmail, sendMailToEmail, "", "", edittedItem, "Notification from " + clientName.ToUpper() + ": New Expertise has been Edited", true, "");

            }

            // Same fixed SMS text as the other entities; only the client name changes.
            if (databaseSms != "")
            {
                var text = "Notification from " + clientName + ": Your might receive some recommendations";
                await MyCode.Utils.SendSMS(databaseSms, text);
            }
        }

        #endregion Expertise OnValidating and NotifyAfterPost Methods

        #region ExpertiseArea OnValidating and NotifyAfterPost Methods

        /// <summary>
        /// OnValidatingExpertiseArea facilitates custom validation that requires queries to the database.
        /// </summary>
        static async Task OnValidatingExpertiseArea(ExpertiseArea expertiseArea, MyCode.Utils.CrudAction action)
        {
            if (action == MyCode.Utils.CrudAction.Create)
            {

            }

            if (action == MyCode.Utils.CrudAction.Edit)
            {

            }

            if (action == MyCode.Utils.CrudAction.Delete)
            {

            }
        }

        /// <summary>
        /// NotifyAfterPost sends the notifications that follow a post of an ExpertiseArea.
        /// </summary>
        static async Task NotifyAfterPost(ExpertiseArea expertiseArea, MyCode.Utils.CrudAction action, string emailAddress, bool sendSms)
        {
            var clientName = MyCode.Utils.GetClientName();

            var databaseEmail = "";
            var databaseSms = "";

            // Get the emailAddress and smsAddress and append any client-specific additional information
            (databaseEmail, databaseSms) = await MyCode.Utils.GetEmailSmsAddress(expertiseArea._TableName, expertiseArea.EntryID, databaseEmail, databaseSms);

            // This body has the same layout as the other entities: header, EntryID, one
            // action-specific user line, then the area's own fields.
            if (databaseEmail != "")
            {
                //  Asynchronous email notification
                var edittedItem = "Expertise Area has been Edited,";
                edittedItem = edittedItem + "Entryid : " + expertiseArea.EntryID.ToString() + ", " + Environment.NewLine;
                if (action == MyCode.Utils.CrudAction.Create) edittedItem = edittedItem + "Createdby : " + expertiseArea.CreatedBy.ToString() + ", " + Environment.NewLine;
                if (action == MyCode.Utils.CrudAction.Edit) edittedItem = edittedItem + "Updatedby : " + expertiseArea.UpdatedBy.ToString() + ", " + Environment.NewLine;
                if (action == MyCode.Utils.CrudAction.Delete) edittedItem = edittedItem + "Deletedby : " + expertiseArea.UpdatedBy.ToString() + ", " + Environment.NewLine;
                // The area name is appended with no null check, while ParentFK and SysRef below
                // are optional.
                edittedItem = edittedItem + "Expertiseareaname : " + expertiseArea.ExpertiseAreaName + ", " + Environment.NewLine;
                // "N0" writes the parent key as a whole number with group separators taken from
                // the current culture, so 12345 becomes "12,345" under an English culture.
                if (expertiseArea.ParentFK != null) edittedItem = edittedItem + "Parentfk : " + expertiseArea.ParentFK.Value.ToString("N0") + ", " + Environment.NewLine;
                if (expertiseArea.SysRef != null) edittedItem = edittedItem + "Sysref : " + expertiseArea.SysRef + ", " + Environment.NewLine;

                var sendMailToEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(databaseEmail, sendMailToEmail, "", "", edittedItem, "Notification from " + clientName.ToUpper() + ": New Expertise Area has been Edited", true, "");

            }

            // Sent regardless of whether an email went out above.
            if (databaseSms != "")
            {
                var text = "Notification from " + clientName + ": Your might receive some recommendations";
                await MyCode.Utils.SendSMS(databaseSms, text);
            }
        }

        #endregion ExpertiseArea OnValidating and NotifyAfterPost Methods

        #region ExpertiseLevel OnValidating and NotifyAfterPost Methods

        /// <summary>
        /// OnValidatingExpertiseLevel facilitates custom validation that requires queries to the database.
        /// </summary>
        static async Task OnValidatingExpertiseLevel(ExpertiseLevel expertiseLevel, MyCode.Utils.CrudAction action)
        {
            if (action == MyCode.Utils.CrudAction.Create)
            {

            }

            if (action == MyCode.Utils.CrudAction.Edit)
            {

            }

            if (action == MyCode.Utils.CrudAction.Delete)
            {

            }
        }

        /// <summary>
        /// NotifyAfterPost sends the notifications that follow a post of an ExpertiseLevel.
        /// </summary>
        static async Task NotifyAfterPost(ExpertiseLevel expertiseLevel, MyCode.Utils.CrudAction action, string emailAddress, bool sendSms)
        {
            // Unlike the other overloads, this one does not keep the client name in a local
            // variable and calls GetClientName again for the subject and for the SMS.
            var databaseEmail = "";
            var databaseSms = "";

            // Get the emailAddress and smsAddress and append any client-specific additional information
            (databaseEmail, databaseSms) = await MyCode.Utils.GetEmailSmsAddress(expertiseLevel._TableName, expertiseLevel.EntryID, databaseEmail, databaseSms);

            // The level's body leaves out EntryID and the created/updated/deleted user lines and
            // lists only the level's own fields.
            if (databaseEmail != "")
            {
                //  Asynchronous email notification
                var edittedItem = "Expertise Level has been Edited,";
                edittedItem = edittedItem + "Expertiselevelname : " + expertiseLevel.ExpertiseLevelName + ", " + Environment.NewLine;
                // YearFrom and YearTo use "N0", so a value of 3 prints as "3" and 1500 as "1,500"
                // under an English culture.
                edittedItem = edittedItem + "Yearfrom : " + expertiseLevel.YearFrom.ToString("N0") + ", " + Environment.NewLine;
                edittedItem = edittedItem + "Yearto : " + expertiseLevel.YearTo.ToString("N0") + ", " + Environment.NewLine;
                // SysRef is appended without a null check, so a null value leaves an empty value
                // after the label.
                edittedItem = edittedItem + "Sysref : " + expertiseLevel.SysRef + ", " + Environment.NewLine;

                var sendMailToEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject takes the client name upper-cased from a fresh GetClientName call.
                await MyCode.Utils.SendMail(databaseEmail, sendMailToEmail, "", "", edittedItem, "Notification from " + MyCode.Utils.GetClientName().ToUpper() + ": New Expertise Level has been Edited", true, "");

            }

            if (databaseSms != "")
            {
                // The SMS text is built the same way as in the other overloads, with the client
                // name not upper-cased.
                var text = "Notification from " + MyCode.Utils.GetClientName() + ": Your might receive some recommendations";
                await MyCode.Utils.SendSMS(databaseSms, text);
            }
        }

        #endregion ExpertiseLevel OnValidating and NotifyAfterPost Methods
    }
}
