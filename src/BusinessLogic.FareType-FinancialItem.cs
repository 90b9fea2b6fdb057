/*
 * Sends change notifications by email and SMS for five kinds of reference record: fare types,
 * fields of study, filing roles, filing types and financial items. Each sending overload follows
 * the same path: it looks up an email and a mobile address for the record's table and ID with
 * Utils.GetEmailSmsAddress. If an email address comes back, it builds an HTML body from the record
 * ID, the user field for the CRUD action and the record's name, and mails it with a BCC address
 * from CommonBusinessLogic.GetUserEmail. If a mobile number comes back, it sends a short SMS. The
 * overloads keep no shared state and fetch the client name and addresses again on every call,
 * awaiting each step in turn.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region FareTypes

        /// <summary>
        /// Notifies about a fare type change. Email and SMS are decided separately, so one call can
        /// send both, either one, or neither. The client name read here becomes part of the email
        /// subject and the SMS text.
        /// </summary>
        private async Task SendEmail(FareType FareType, Utils.CrudAction CrudAction)
        {
            string strSubjectEmail = Utils.GetClientName();
            string strAddressEmail = "";
            string strAddressMobile = "";

            (strAddressEmail, strAddressMobile) = await Utils.GetEmailSmsAddress(FareType._TableName, FareType.EntryID, strAddressEmail, strAddressMobile);

            // An empty string means no email recipient is set up for this record, so no body is
            // built and no mail is sent. The SMS check below still runs.
            if (strAddressEmail != "")
            {
                string strMsgEmail = "<p>A Harbor Lane LLP E-RP COMPLIANCE RESOURCING Fare Type Record has being changed.</p>";
                strMsgEmail = strMsgEmail + "<p><b>Record ID:</b> " + FareType.EntryID.ToString() + "</p>";
                // Only the line that matches the action is added, and Delete reports UpdatedBy as
                // the person who deleted the record. For any other CrudAction value, the body has
                // no user line at all. For example, an Edit on EntryID 42 gives the paragraphs for
                // the change notice, then "Record ID: 42", then "Last updated by: …", then the
                // fare type name.
                if (CrudAction == Utils.CrudAction.Create) strMsgEmail = strMsgEmail + "<p><b>Created by:</b> " + FareType.CreatedBy.ToString() + "</p>";
                if (CrudAction == Utils.CrudAction.Edit) strMsgEmail = strMsgEmail + "<p><b>Last updated by:</b> " + FareType.UpdatedBy.ToString() + "</p>";
                if (CrudAction == Utils.CrudAction.Delete) strMsgEmail = strMsgEmail + "<p><b>Deleted by:</b> " + FareType.UpdatedBy.ToString() + "</p>";
                strMsgEmail = strMsgEmail + "<p><b>Fare Type name:</b> " + FareType.FareTypeName + "</p>";

                string recipientEmail = strAddressEmail;
                // The address returned by GetUserEmail is passed as the second argument of
                // SendMail, which is the BCC, so that address receives a copy alongside the
                // looked-up recipient. The two empty strings after it are left blank.
                string strBCCAddress = await CommonBusinessLogic.GetUserEmail();

                // The subject is CONST_FROM_EMAIL_NAME followed by the client name in upper case
                // and " : NOTIFICATION". For example, a client name of "north" becomes "NORTH :
                // NOTIFICATION" after the constant prefix.
                await Utils.SendMail(recipientEmail, strBCCAddress, "", "", strMsgEmail, Constants.CONST_FROM_EMAIL_NAME + strSubjectEmail.ToUpper() + " : NOTIFICATION", true);

                recipientEmail = null;
                strBCCAddress = null;

                strMsgEmail = null;
            }

            if (strAddressMobile != "")
            {
                // The SMS uses the client name as GetClientName returned it, without changing its
                // case. It points the reader to the email for details, and passes the country code
                // constant that has no leading plus sign.
                await Utils.SendSMS(strAddressMobile, "Information - A Harbor Lane E-RP Fare Type has been changed in " + strSubjectEmail + ". For details check the notification email - thanks.", "", Constants.CONST_SMS_COUNTRYCODE_WITHOUT_PLUS, "", "");
            }

            strSubjectEmail = null;
            strAddressEmail = null;
            strAddressMobile = null;
        }

        #endregion

        #region FieldOfStudy

        /// <summary>
        /// Completes at once without looking up addresses or sending anything. All the sending for
        /// field of study records is done by the four-argument overload below.
        /// </summary>
        private async Task SendEmail(FieldOfStudy FieldOfStudy, Utils.CrudAction CrudAction)
        {

        }

        /// <summary>
        /// Same flow as the fare type overload, with the field of study's table name, EntryID,
        /// CreatedBy, UpdatedBy and FieldOfStudyName. The body only reads SendEmail and SendSms
        /// through their names in the signature, so which messages go out depends on the looked-up
        /// addresses alone.
        /// </summary>
        private async Task SendEmail(FieldOfStudy FieldOfStudy, Utils.CrudAction CrudAction, string SendEmail, bool SendSms)
        {
            string strSubjectEmail = Utils.GetClientName();
            string strAddressEmail = "";
            string strAddressMobile = "";

            (strAddressEmail, strAddressMobile) = await Utils.GetEmailSmsAddress(FieldOfStudy._TableName, FieldOfStudy.EntryID, strAddressEmail, strAddressMobile);

            // The email block runs only when the lookup returned a non-empty email address. Its
            // result does not affect whether the SMS is sent.
            if (strAddressEmail != "")
            {
                string strMsgEmail = "<p>A Harbor Lane LLP E-RP COMPLIANCE RESOURCING Field of Study Record has being changed.</p>";
                strMsgEmail = strMsgEmail + "<p><b>Record ID:</b> " + FieldOfStudy.EntryID.ToString() + "</p>";
                if (CrudAction == Utils.CrudAction.Create) strMsgEmail = strMsgEmail + "<p><b>Created by:</b> " + FieldOfStudy.CreatedBy.ToString() + "</p>";
                if (CrudAction == Utils.CrudAction.Edit) strMsgEmail = strMsgEmail + "<p><b>Last updated by:</b> " + FieldOfStudy.UpdatedBy.ToString() + "</p>";
                if (CrudAction == Utils.CrudAction.Delete) strMsgEmail = strMsgEmail + "<p><b>Deleted by:</b> " + FieldOfStudy.UpdatedBy.ToString() + "</p>";
                strMsgEmail = strMsgEmail + "<p><b>Field of Study name:</b> " + FieldOfStudy.FieldOfStudyName + "</p>";

                string recipientEmail = strAddressEmail;
                string strBCCAddress = await CommonBusinessLogic.GetUserEmail();

                // The subject is built the same way for every record type, so these notifications
                // differ only in their bodies.
                await Utils.SendMail(recipientEmail, strBCCAddress, "", "", strMsgEmail, Constants.CONST_FROM_EMAIL_NAME + strSubjectEmail.ToUpper() + " : NOTIFICATION", true);

                recipientEmail = null;
                strBCCAddress = null;

                strMsgEmail = null;
            }

            if (strAddressMobile != "")
            {
                // Sent only when a mobile number was found. The text names the record type and the
                // client, not the record ID.
                await Utils.SendSMS(strAddressMobile, "Information - A Harbor Lane E-RP Field of Study has been changed in " + strSubjectEmail + ". For details check the notification email - thanks.", "", Constants.CONST_SMS_COUNTRYCODE_WITHOUT_PLUS, "", "");
            }

            strSubjectEmail = null;
            strAddressEmail = null;
            strAddressMobile = null;
        }


        #endregion

        #region FilingRoles

        /// <summary>
        /// Completes without doing anything; the four-argument overload sends filing role
        /// notifications.
        /// </summary>
        private async Task SendEmail(FilingRole FilingRole, Utils.CrudAction CrudAction)
        {
 
        }

        /// <summary>
        /// Follows the same lookup, email and SMS sequence, driven by FilingRole._TableName and
        /// EntryID. The name line uses FilingRoleName.
        /// </summary>
        private async Task SendEmail(FilingRole FilingRole, Utils.CrudAction CrudAction, string SendEmail, bool SendSms)
        {
            string strSubjectEmail = Utils.GetClientName();
            string strAddressEmail = "";
            string strAddressMobile = "";

            (strAddressEmail, strAddressMobile) = await Utils.GetEmailSmsAddress(FilingRole._TableName, FilingRole.EntryID, strAddressEmail, strAddressMobile);

            if (strAddressEmail != "")
            {
                string strMsgEmail = "<p>A Harbor Lane LLP E-RP COMPLIANCE RESOURCING Filing Role Record has being changed.</p>";
                strMsgEmail = strMsgEmail + "<p><b>Record ID:</b> " + FilingRole.EntryID.ToString() + "</p>";
                // As in the other overloads, the action decides which one of CreatedBy or
                // UpdatedBy is written. Delete also reads UpdatedBy.
                if (CrudAction == Utils.CrudAction.Create) strMsgEmail = strMsgEmail + "<p><b>Created by:</b> " + FilingRole.CreatedBy.ToString() + "</p>";
                if (CrudAction == Utils.CrudAction.Edit) strMsgEmail = strMsgEmail + "<p><b>Last updated by:</b> " + FilingRole.UpdatedBy.ToString() + "</p>";
                if (CrudAction == Utils.CrudAction.Delete) strMsgEmail = strMsgEmail + "<p><b>Deleted by:</b> " + FilingRole.UpdatedBy.ToString() + "</p>";
                strMsgEmail = strMsgEmail + "<p><b>Filing Role name:</b> " + FilingRole.FilingRoleName + "</p>";

                string recipientEmail = strAddressEmail;
                string strBCCAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(recipientEmail, strBCCAddress, "", "", strMsgEmail, Constants.CONST_FROM_EMAIL_NAME + strSubjectEmail.ToUpper() + " : NOTIFICATION", true);

                recipientEmail = null;
                strBCCAddress = null;

                strMsgEmail = null;
            }

            if (strAddressMobile != "")
            {
                await Utils.SendSMS(strAddressMobile, "Information - A Harbor Lane E-RP Filing Role has been changed in " + strSubjectEmail + ". For details check the notification email - thanks.", "", Constants.CONST_SMS_COUNTRYCODE_WITHOUT_PLUS, "", "");
            }

            strSubjectEmail = null;
            strAddressEmail = null;
            strAddressMobile = null;
        }


        #endregion

        #region FilingTypes

        /// <summary>
        /// Completes without sending; the four-argument overload handles filing types.
        /// </summary>
        private async Task SendEmail(FilingType FilingType, Utils.CrudAction CrudAction)
        {

        }

        /// <summary>
        /// Same sequence for filing types. Addresses come from FilingType._TableName and EntryID,
        /// and the body ends with FilingTypeName.
        /// </summary>
        private async Task SendEmail(FilingType FilingType, Utils.CrudAction CrudAction, string SendEmail, bool SendSms)
        {
            string strSubjectEmail = Utils.GetClientName();
            string strAddressEmail = "";
            string strAddressMobile = "";

            (strAddressEmail, strAddressMobile) = await Utils.GetEmailSmsAddress(FilingType._TableName, FilingType.EntryID, strAddressEmail, strAddressMobile);

            if (strAddressEmail != "")
            {
                string strMsgEmail = "<p>A Harbor Lane LLP E-RP COMPLIANCE RESOURCING Filing Type Record has being changed.</p>";
                strMsgEmail = strMsgEmail + "<p><b>Record ID:</b> " + FilingType.EntryID.ToString() + "</p>";
                if (CrudAction == Utils.CrudAction.Create) strMsgEmail = strMsgEmail + "<p><b>Created by:</b> " + FilingType.CreatedBy.ToString() + "</p>";
                if (CrudAction == Utils.CrudAction.Edit) strMsgEmail = strMsgEmail + "<p><b>Last updated by:</b> " + FilingType.UpdatedBy.ToString() + "</p>";
                if (CrudAction == Utils.CrudAction.Delete) strMsgEmail = strMsgEmail + "<p><b>Deleted by:</b> " + FilingType.UpdatedBy.ToString() + "</p>";
                strMsgEmail = strMsgEmail + "<p><b>Filing Type name:</b> " + FilingType.FilingTypeName + "</p>";

                string recipientEmail = strAddressEmail;
                // This lookup is awaited only inside the email branch, so it is skipped when no
                // email recipient exists.
                string strBCCAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(recipientEmail, strBCCAddress, "", "", strMsgEmail, Constants.CONST_FROM_EMAIL_NAME + strSubjectEmail.ToUpper() + " : NOTIFICATION", true);

                recipientEmail = null;
                strBCCAddress = null;

                strMsgEmail = null;
            }

            if (strAddressMobile != "")
            {
                await Utils.SendSMS(strAddressMobile, "Information - A Harbor Lane E-RP Filing Type has been changed in " + strSubjectEmail + ". For details check the notification email - thanks.", "", Constants.CONST_SMS_COUNTRYCODE_WITHOUT_PLUS, "", "");
            }

            strSubjectEmail = null;
            strAddressEmail = null;
            strAddressMobile = null;
        }


        #endregion

        #region FinancialItems

        /// <summary>
        /// Completes without sending; the four-argument overload handles financial items.
        /// </summary>
        private async Task SendEmail(FinancialItem FinancialItem, Utils.CrudAction CrudAction)
        {

        }

        /// <summary>
        /// Uses the financial item's _TableName and EntryID for the address lookup. The body reads
        /// CreatedBy or UpdatedBy according to the action, and FinancialItemName for the name line.
        /// </summary>
        private async Task SendEmail(FinancialItem FinancialItem, Utils.CrudAction CrudAction, string SendEmail, bool SendSms)
        {
            string strSubjectEmail = Utils.GetClientName();
            string strAddressEmail = "";
            string strAddressMobile = "";

            (strAddressEmail, strAddressMobile) = await Utils.GetEmailSmsAddress(FinancialItem._TableName, FinancialItem.EntryID, strAddressEmail, strAddressMobile);

            // Only inside this branch is the subject text changed before it is upper-cased into
            // the mail subject.
            if (strAddressEmail != "")
            {
                if (strSubjectEmail == "") strSubjectEmail = "GO TEST";
                if (CrudAction == Utils.CrudAction.Create) strSubjectEmail = strSubjectEmail + " - NEW BUSINESS LOGIC TEST - FINANCIAL ITEM - CREATED";
                if (CrudAction == Utils.CrudAction.Edit) strSubjectEmail = strSubjectEmail + " - NEW BUSINESS LOGIC TEST - FINANCIAL ITEM - EDITED";
                if (CrudAction == Utils.CrudAction.Delete) strSubjectEmail = strSubjectEmail + " - NEW BUSINESS LOGIC TEST - FINANCIAL ITEM - DELETED";

                string strMsgEmail = "<p>A Harbor Lane LLP E-RP COMPLIANCE RESOURCING Delivery Channel Record has being changed.</p>";
                strMsgEmail = strMsgEmail + "<p><b>Record ID:</b> " + FinancialItem.EntryID.ToString() + "</p>";
                if (CrudAction == Utils.CrudAction.Create) strMsgEmail = strMsgEmail + "<p><b>Created by:</b> " + FinancialItem.CreatedBy.ToString() + "</p>";
                if (CrudAction == Utils.CrudAction.Edit) strMsgEmail = strMsgEmail + "<p><b>Last updated by:</b> " + FinancialItem.UpdatedBy.ToString() + "</p>";
                if (CrudAction == Utils.CrudAction.Delete) strMsgEmail = strMsgEmail + "<p><b>Deleted by:</b> " + FinancialItem.UpdatedBy.ToString() + "</p>";
                strMsgEmail = strMsgEmail + "<p><b>Delivery Channel name:</b> " + FinancialItem.FinancialItemName + "</p>";

                string recipientEmail = strAddressEmail;
                string strBCCAddress = await CommonBusinessLogic.GetUserEmail();

                // Sent with the same argument order as the other overloads: the looked-up
                // recipient, then the BCC address, two blank fields, the HTML body and the
                // subject.
                await Utils.SendMail(recipientEmail, strBCCAddress, "", "", strMsgEmail, Constants.CONST_FROM_EMAIL_NAME + strSubjectEmail.ToUpper() + " : NOTIFICATION", true);

                recipientEmail = null;
                strBCCAddress = null;

                strMsgEmail = null;
            }

            if (strAddressMobile != "")
            {
                // The SMS includes strSubjectEmail as it stands at this point. When the email
                // branch ran, that is the value as changed inside that branch; otherwise it is the
                // client name unchanged.
                await Utils.SendSMS(strAddressMobile, "Information - A Harbor Lane E-RP Delivery Channel has been changed in " + strSubjectEmail + ". For details check the notification email - thanks.", "", Constants.CONST_SMS_COUNTRYCODE_WITHOUT_PLUS, "", "");
            }

            strSubjectEmail = null;
            strAddressEmail = null;
            strAddressMobile = null;
        }

        #endregion
    }
}
