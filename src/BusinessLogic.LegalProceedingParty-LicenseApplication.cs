/*
 * Provides validation and change notices for legal proceeding parties, legal proceeding roles and
 * license applications, as part of the partial BusinessLogic class. The party and license
 * application _Validate methods pass the record's customer reference to
 * CommonBusinessLogic.ValidateCustomer, and the role version does nothing. Each
 * _Validate_NSendNotification method follows one pattern. It looks up the email address and SMS
 * number registered for the record's table and entry. When an email address exists, it builds a
 * summary of the record split by HTML line breaks and mails it to the current user. It sends a
 * fixed SMS text when a phone number exists. The methods keep no shared state and fetch their
 * values on each call.
 */
using System;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Documents

        /// <summary>
        /// Checks only the customer referenced by CustomerParty, and the action is not consulted,
        /// so create, edit and delete are validated alike.
        /// </summary>
        public async Task LegalProceedingParty_Validate(LegalProceedingParty Party, CrudAction action)
        {
            await CommonBusinessLogic.ValidateCustomer(Party.CustomerParty);
        }

        /// <summary>
        /// The address lookup comes first because the email branch and the SMS branch are each
        /// skipped when their address comes back empty.
        /// </summary>
        public async Task LegalProceedingParty_Validate_NSendNotification(LegalProceedingParty Party, CrudAction action, 
            string SysRef, bool SendNotification)
        {
            string EmailNotificationPhoneNumber;
            string Email;

            // The client name is read once and reused in the email subject, upper-cased, and in
            // the SMS text, as it is.
            var userID = Utils.GetClientName();
            // Both values start as empty strings and are passed in as the defaults to
            // GetEmailSmsAddress, and the checks below treat an empty string as "no address".
            Email = "";
            EmailNotificationPhoneNumber = "";
            (Email, EmailNotificationPhoneNumber) = await Utils.GetEmailSmsAddress(Party._TableName, Party.EntryID, Email, EmailNotificationPhoneNumber);

            // An empty email address skips the whole mail step, and the SMS check further down
            // runs on its own.
            if (Email != "")
            {
                string MessageSubject = "";

                // Lines are joined with Constants.HTML_NEW_LINE, so the text is built as HTML. For
                // example, an edit to entry 42 gives the table display name, then "Entry ID: 42",
                // then "Updated By: ...", each on its own line.
                MessageSubject = (Party._TableDisplay + Constants.HTML_NEW_LINE + "Entry ID: " + Party.EntryID.ToString()  + Constants.HTML_NEW_LINE);
                // At most one of these three lines applies, chosen by action, and any other action
                // adds no actor line. A delete reports the UpdatedBy value.
                if (action == CrudAction.Create) MessageSubject = MessageSubject + "Created By: " + Party.CreatedBy.ToString()  + Constants.HTML_NEW_LINE; 
                if (action == CrudAction.Edit) MessageSubject = MessageSubject + "Updated By: " + Party.UpdatedBy.ToString()  + Constants.HTML_NEW_LINE;
                if (action == CrudAction.Delete) MessageSubject = MessageSubject + "Deleted By: " + Party.UpdatedBy.ToString()  + Constants.HTML_NEW_LINE;
                
                MessageSubject = MessageSubject + "Legal Proceedings: " + Party.LegalProceedingFK.ToString()  + Constants.HTML_NEW_LINE;

                // Free-text values such as Party are HTML-encoded so their characters cannot
                // change the HTML layout, while foreign keys and flags are written through
                // ToString without encoding.
                MessageSubject = MessageSubject + "Party: " + HttpUtility.HtmlEncode(Party.Party.ToString()) + Constants.HTML_NEW_LINE;
                
                MessageSubject = MessageSubject + "Role: " + Party.LegalProceedingRoleFK.ToString()  + Constants.HTML_NEW_LINE;
                MessageSubject = MessageSubject + "Send Notification: " + Party.SendNotification.ToString()  + Constants.HTML_NEW_LINE;
                // The line printed here is the record's own SysRef property, and it is left out
                // entirely when that property is null.
                if (Party.SysRef != null) MessageSubject = MessageSubject + "System Ref Number: " + HttpUtility.HtmlEncode(Party.SysRef) + Constants.HTML_NEW_LINE;
                
                // The address found for the record becomes the sender, and the recipient is the
                // current user's email from CommonBusinessLogic.GetUserEmail.
                string fromEmail = Email;

                var ToUserEmail = await CommonBusinessLogic.GetUserEmail();

                // The record summary goes as the fifth argument, and the next one is built from
                // SUBJECT_CHANGE_NOTIFICATION, the upper-cased client name and
                // SUBJECT_CHANGE_NOTICE.
                await Utils.SendMail(fromEmail, ToUserEmail, "", "",
                    MessageSubject, Constants.SUBJECT_CHANGE_NOTIFICATION +
                    userID.ToUpper() + Constants.SUBJECT_CHANGE_NOTICE, true, " ");
            }

            // The SMS goes to the number found in the lookup whether or not an email was sent, and
            // it carries only fixed text and the client name, with no record details.
            if (EmailNotificationPhoneNumber != "")
            {
                await Utils.SendSMS(EmailNotificationPhoneNumber, "Your Data in the for - " + Constants.CHANGE_NOTIFICATION +
                    userID + Constants.THANK_YOU,
                    "", Constants.SME_ERP_SHORT_CODE, "", "");
            }
        }

        /// <summary>
        /// Roles have no validation rule, so this method completes without doing anything for any
        /// action.
        /// </summary>
        public async Task LegalProceedingRole_Validate(LegalProceedingRole Role, CrudAction action)
        {
        }

        /// <summary>
        /// Follows the same notification flow as for parties, but the summary lists only the role
        /// name after the actor line.
        /// </summary>
        public async Task LegalProceedingRole_Validate_NSendNotification(LegalProceedingRole Role, CrudAction action,
            string SysRef, bool SendNotification)
        {
            string EmailNotificationPhoneNumber;
            string Email;

            var userID = Utils.GetClientName();
            Email = "";
            EmailNotificationPhoneNumber = "";
            (Email, EmailNotificationPhoneNumber) = await Utils.GetEmailSmsAddress(Role._TableName, Role.EntryID, Email, EmailNotificationPhoneNumber);

            if (Email != "")
            {
                string MessageSubject = "";

                MessageSubject = (Role._TableDisplay + Constants.HTML_NEW_LINE + "Entry ID: " + Role.EntryID.ToString() + Constants.HTML_NEW_LINE);
                if (action == CrudAction.Create) MessageSubject = MessageSubject + "Created By: " + Role.CreatedBy.ToString() + Constants.HTML_NEW_LINE;
                if (action == CrudAction.Edit) MessageSubject = MessageSubject + "Updated By: " + Role.UpdatedBy.ToString() + Constants.HTML_NEW_LINE;
                if (action == CrudAction.Delete) MessageSubject = MessageSubject + "Deleted By: " + Role.UpdatedBy.ToString() + Constants.HTML_NEW_LINE;

                // The role name is free text, so it is HTML-encoded before it joins the HTML
                // summary.
                MessageSubject = MessageSubject + "Role Name: " + HttpUtility.HtmlEncode(Role.LegalProceedingRoleName) + Constants.HTML_NEW_LINE;


                string fromEmail = Email;

                var ToUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(fromEmail, ToUserEmail, "", "",
                    MessageSubject, Constants.SUBJECT_CHANGE_NOTIFICATION +
                    userID.ToUpper() + Constants.SUBJECT_CHANGE_NOTICE, true, " ");
            }

            if (EmailNotificationPhoneNumber != "")
            {
                await Utils.SendSMS(EmailNotificationPhoneNumber, "Your Data in the for - " + Constants.CHANGE_NOTIFICATION +
                    userID + Constants.THANK_YOU,
                    "", Constants.SME_ERP_SHORT_CODE, "", "");
            }
        }

        /// <summary>
        /// The LicenseApplication parameter is named ApplicationID, and validation checks only the
        /// customer given by CustomerApplicantFK.
        /// </summary>
        public async Task LicenseApplication_Validate(LicenseApplication ApplicationID, CrudAction action)
        {
            await CommonBusinessLogic.ValidateCustomer(ApplicationID.CustomerApplicantFK);
        }

        /// <summary>
        /// Unlike the other two notifiers, this one sends its SMS from inside the email branch, so
        /// a phone number alone triggers nothing when no email address was found.
        /// </summary>
        public async Task LicenseApplication_Validate_NSendNotification(LicenseApplication ApplicationID, CrudAction action, 
            string SysRef, bool SendNotification)
        {
            string EmailNotificationPhoneNumber;
            string Email;

            var userID = Utils.GetClientName();
            Email = "";
            EmailNotificationPhoneNumber = "";
            (Email, EmailNotificationPhoneNumber) = await Utils.GetEmailSmsAddress(ApplicationID._TableName, ApplicationID.EntryID, Email, EmailNotificationPhoneNumber);

            if (Email != "")
            {
                string MessageSubject = "";

                MessageSubject = (ApplicationID._TableDisplay + Constants.HTML_NEW_LINE + "Entry ID: " + ApplicationID.EntryID.ToString() + Constants.HTML_NEW_LINE);
                if (action == CrudAction.Create) MessageSubject = MessageSubject + "Created By: " + ApplicationID.CreatedBy.ToString() + Constants.HTML_NEW_LINE;
                if (action == CrudAction.Edit) MessageSubject = MessageSubject + "Updated By: " + ApplicationID.UpdatedBy.ToString() + Constants.HTML_NEW_LINE;
                if (action == CrudAction.Delete) MessageSubject = MessageSubject + "Deleted By: " + ApplicationID.UpdatedBy.ToString() + Constants.HTML_NEW_LINE;

                // The applicant foreign key is printed through ToString without encoding, while
                // the name, address, email and mobile fields below are HTML-encoded.
                MessageSubject = MessageSubject + "Application Subscriber: " + ApplicationID.CustomerApplicantFK.ToString() + Constants.HTML_NEW_LINE;

                MessageSubject = MessageSubject + "Application ID: " + ApplicationID.ApplicationID.ToString() + Constants.HTML_NEW_LINE;
                // Both dates are written with ToLongDateString, so their format follows the
                // current culture.
                MessageSubject = MessageSubject + "Application Date: " + ApplicationID.ApplicationDate.ToLongDateString() + Constants.HTML_NEW_LINE;
                MessageSubject = MessageSubject + "Expected Service Start Date: " + ApplicationID.ExpectedServiceStartDate.ToLongDateString() + Constants.HTML_NEW_LINE;
                MessageSubject = MessageSubject + "Subscriber Name: " + HttpUtility.HtmlEncode(ApplicationID.ApplicationSubscriberName) + Constants.HTML_NEW_LINE;
                MessageSubject = MessageSubject + "Address: " + HttpUtility.HtmlEncode(ApplicationID.ApplicationAddress) + Constants.HTML_NEW_LINE;
                MessageSubject = MessageSubject + "Email: " + HttpUtility.HtmlEncode(ApplicationID.ApplicationEmail) + Constants.HTML_NEW_LINE;
                MessageSubject = MessageSubject + "Mobile: " + HttpUtility.HtmlEncode(ApplicationID.ApplicationMobile) + Constants.HTML_NEW_LINE;
                MessageSubject = MessageSubject + "Send Notification: " + ApplicationID.SendNotification.ToString() + Constants.HTML_NEW_LINE;
                if (ApplicationID.SysRef != null) MessageSubject = MessageSubject + "System Ref Number: " + HttpUtility.HtmlEncode(ApplicationID.SysRef) + Constants.HTML_NEW_LINE;


                string fromEmail = Email;

                var ToUserEmail = await CommonBusinessLogic.GetUserEmail();

                // Matches the other SendMail calls except for one extra trailing null argument.
                await Utils.SendMail(fromEmail, ToUserEmail, "", "",
                    MessageSubject, Constants.SUBJECT_CHANGE_NOTIFICATION +
                    userID.ToUpper() + Constants.SUBJECT_CHANGE_NOTICE, true, " ", null);

                // Returning here ends the method when there is no phone number, so the SMS below
                // is reached only after an email has been sent.
                if (EmailNotificationPhoneNumber == "") return;

                await Utils.SendSMS(EmailNotificationPhoneNumber, "Your Data in the for - " + Constants.CHANGE_NOTIFICATION +
                    userID + Constants.THANK_YOU,
                    "", Constants.SME_ERP_SHORT_CODE, "", "");
            }
        }
        #endregion
    }
}
