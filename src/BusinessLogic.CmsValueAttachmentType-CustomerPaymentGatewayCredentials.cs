/*
 * Sends change notifications for four record kinds: value attachment types, selection purposes,
 * selection rows and customer payment gateway credentials. Each Update method looks up the email
 * and SMS recipients registered for the record's table and EntryID. If an email address comes
 * back, it renders the record as a two-column HTML table and mails it; if an SMS address comes
 * back, it sends a short fixed text. The email and SMS branches are independent, so a record can
 * trigger either, both or neither. For payment gateway credentials, ValidateCustomer on the linked
 * customer key runs in the Validate method and again at the start of Update, before any lookup or
 * send.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Builds and sends the notification for a value attachment type after a create, edit or
        /// delete. The action only decides which audit row, creator or updater, appears in the
        /// email; the SMS text is the same for every action.
        /// </summary>
        public static async Task UpdateValueAttachmentType(CmsValueAttachmentType CmsValueAttachmentType, Utils.CrudAction action)
        {
            // The client name is fetched once and used twice: upper-cased in the email subject and
            // unchanged in the SMS text.
            string ClientName = Utils.GetClientName();

            // Both addresses start as empty strings, are passed into the lookup and are
            // overwritten by its result. An empty string after the lookup is what switches off the
            // matching channel below.
            string SMSAddress = "", EmailAddress = "";
            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(CmsValueAttachmentType._TableName, CmsValueAttachmentType.EntryID, EmailAddress, SMSAddress);

           

            // The test is against the empty string only, so the email branch runs for any other
            // value the lookup returns, including whitespace.
            if (EmailAddress != "")
            {
               
                // The table is built by string concatenation. Every row has a grey label cell at
                // 35% width and a value cell at 65%, so the label column lines up across rows.
                string EmailBody = "<table style=\"width: 100%;color: #666666;font-size: 13px;border: 1px solid #a6d0cd;\">";
                // The header row spans both columns through colspan and carries the record kind as
                // its title.
                EmailBody += string.Format("<tr><td style=\"padding-top: 7px;padding-bottom: 7px;width: 35%; background-color:#009999; color: #ffffff;font-weight: bold;text-align:left; padding-left: 14px;border-bottom: 1px solid #ff6600; \" colspan=\"2\">Attachment Type  Definition</td></tr>");

                // EntryID is inserted without HTML encoding, while the text fields further down
                // all go through WebUtility.HtmlEncode before reaching the markup.
                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">EntryID</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", CmsValueAttachmentType.EntryID);


                // At most one of these three checks matches a given action. Create adds the
                // creator; Edit and Delete both add the updater under the label "Updated By". Any
                // other action value adds no audit row.
                if (action == Utils.CrudAction.Create)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">Created By</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(CmsValueAttachmentType.CreatedBy.ToString()));

                if (action == Utils.CrudAction.Edit)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">Updated By</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(CmsValueAttachmentType.UpdatedBy.ToString()));

                // Delete reads UpdatedBy and uses the same label as Edit, so the email shows no
                // separate caption for a deletion.
                if (action == Utils.CrudAction.Delete)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">Updated By</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(CmsValueAttachmentType.UpdatedBy.ToString()));

                // Convert.ToString turns the name into text before encoding, so characters such as
                // < or & in the name appear as entities and cannot break the table markup.
                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">CmsValueAttachmentTypeName</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(Convert.ToString(CmsValueAttachmentType.CmsValueAttachmentTypeName)));

                

                // The boolean is formatted by string.Format, so it shows as True or False.
                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">IsRequired</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", CmsValueAttachmentType.IsRequired);

              

                // The looked-up address goes in the CC position and the current user's address,
                // from GetUserEmail, goes in BCC. That user lookup only runs when an email is
                // actually being sent.
                string CC = EmailAddress;
                string BCC = await CommonBusinessLogic.GetUserEmail();

                // The subject is "FROM " plus the upper-cased client name plus " NOTIFICATIONS";
                // for example, a client name "abc" yields "FROM ABC NOTIFICATIONS". The remaining
                // empty strings, the true flag and the empty array are passed positionally as
                // Utils.SendMail defines them. Because the send is awaited, an exception from it
                // propagates and the SMS step below is not reached.
                await Utils.SendMail(CC, BCC, "", "", EmailBody, "FROM " + ClientName.ToUpper() + " NOTIFICATIONS", true, "", new string[] { });


              
            }

            // This check comes after the email branch but does not depend on it, so an SMS goes
            // out even when no email address was found.
            if (SMSAddress != "")
            {
                
                // The SMS carries no record fields. It holds only the client name as returned (not
                // upper-cased) and a fixed phrase naming the record kind.
                await Utils.SendSMS(SMSAddress, "FROM " + ClientName + " NOTIFICATIONS-A Value Attachment Type Has Been Logged In", "", "sms", "", "");

            }
        }

        public static async Task ValidateSelectionPurpose(SelectionPurpose SelectionPurpose, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Follows the same notification flow as the attachment type method, for a selection
        /// purpose. BehalfOf and IsBulk have defaults, so callers may omit them.
        /// </summary>
        public static async Task UpdateSelectionPurpose(SelectionPurpose SelectionPurpose, Utils.CrudAction action, string BehalfOf = "", bool IsBulk = false)
        {
            string ClientName = Utils.GetClientName();

            // The lookup is keyed by SelectionPurpose._TableName and EntryID, so the recipients
            // are those configured for this table and entry.
            string SMSAddress = "", EmailAddress = "";
            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(SelectionPurpose._TableName, SelectionPurpose.EntryID, EmailAddress, SMSAddress);

            if (EmailAddress != "")
            {



                // The table's opening tag and styling are the same in all four methods; only the
                // header title and the field rows differ.
                string EmailBody = "<table style=\"width: 100%;color: #666666;font-size: 13px;border: 1px solid #a6d0cd;\">";
                EmailBody += string.Format("<tr><td style=\"padding-top: 7px;padding-bottom: 7px;width: 35%; background-color:#009999; color: #ffffff;font-weight: bold;text-align:left; padding-left: 14px;border-bottom: 1px solid #ff6600; \" colspan=\"2\">Selection Purpose  Definition</td></tr>");

                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">EntryID</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", SelectionPurpose.EntryID);


                // The audit row is chosen as in the other methods: the creator on Create, the
                // updater on Edit or Delete.
                if (action == Utils.CrudAction.Create)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">Created By</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(SelectionPurpose.CreatedBy.ToString()));

                if (action == Utils.CrudAction.Edit)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">Updated By</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(SelectionPurpose.UpdatedBy.ToString()));

                if (action == Utils.CrudAction.Delete)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">Updated By</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(SelectionPurpose.UpdatedBy.ToString()));

                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">SelectionPurposeName</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(Convert.ToString(SelectionPurpose.SelectionPurposeName)));

                // Optional fields are added only when non-null, so the table grows or shrinks with
                // the record. With both ParentFK and SysRef null, the email ends after the name
                // row.
                if (SelectionPurpose.ParentFK != null)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">ParentFK</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", SelectionPurpose.ParentFK);

                // SysRef is text and is encoded; ParentFK above is written as is.
                if (SelectionPurpose.SysRef != null)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">SysRef</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(Convert.ToString(SelectionPurpose.SysRef)));



                // Recipients are handled as in the other methods: the configured address in CC and
                // the current user in BCC.
                string CC = EmailAddress;
                string BCC = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(CC, BCC, "", "", EmailBody, "FROM " + ClientName.ToUpper() + " NOTIFICATIONS", true, "", new string[] { });



            }

            if (SMSAddress != "")
            {

                await Utils.SendSMS(SMSAddress, "FROM " + ClientName + " NOTIFICATIONS-A Selection Purpose Has Been Logged In", "", "sms", "", "");

            }

        }

        public static async Task ValidateSelectionRows(SelectionRows SelectionRows, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Sends the notification for a selection row. Its email lists more fields than the other
        /// record kinds, mixing rows that are always present with rows that appear only when a
        /// value is set.
        /// </summary>
        public static async Task UpdateSelectionRows(SelectionRows SelectionRows, Utils.CrudAction action, string BehalfOf = "", bool IsBulk = false)
        {
            string ClientName = Utils.GetClientName();
            string SMSAddress = "", EmailAddress = "";
            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(SelectionRows._TableName, SelectionRows.EntryID, EmailAddress, SMSAddress);

            if (EmailAddress != "")
            {



                string EmailBody = "<table style=\"width: 100%;color: #666666;font-size: 13px;border: 1px solid #a6d0cd;\">";
                EmailBody += string.Format("<tr><td style=\"padding-top: 7px;padding-bottom: 7px;width: 35%; background-color:#009999; color: #ffffff;font-weight: bold;text-align:left; padding-left: 14px;border-bottom: 1px solid #ff6600; \" colspan=\"2\">Selection Rows  Definition</td></tr>");

                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">EntryID</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", SelectionRows.EntryID);


                // The creator or updater row is chosen by action in the same way as for the other
                // record kinds.
                if (action == Utils.CrudAction.Create)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">Created By</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(SelectionRows.CreatedBy.ToString()));

                if (action == Utils.CrudAction.Edit)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">Updated By</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(SelectionRows.UpdatedBy.ToString()));

                if (action == Utils.CrudAction.Delete)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">Updated By</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(SelectionRows.UpdatedBy.ToString()));

                // The foreign keys ObjectsFK and SelectionPurposeFK are always written and not
                // encoded, while the text fields Eid and SelectedBy around them are encoded.
                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">ObjectsFK</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", SelectionRows.ObjectsFK);

                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">Eid</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(Convert.ToString(SelectionRows.Eid)));

                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">SelectionPurposeFK</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", SelectionRows.SelectionPurposeFK);

                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">SelectedBy</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(Convert.ToString(SelectionRows.SelectedBy)));

                // DateSelected is always present and formatted as day/month/four-digit year; for
                // example, day 7 of month 9 prints as 07/09 followed by the year. In a .NET custom
                // format string, "/" is replaced by the current culture's date separator.
                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">DateSelected</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", SelectionRows.DateSelected.ToString("dd/MM/yyyy"));

                // ConfirmedBy, DateConfirmed, ProcessedBy, DateProcessed, SysRef, ReplacementFK
                // and Notes each get a row only when not null. A row that has not been confirmed
                // or processed therefore shows none of the confirmation or processing rows.
                if (SelectionRows.ConfirmedBy != null)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">ConfirmedBy</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(Convert.ToString(SelectionRows.ConfirmedBy)));

                // The null check above guarantees a value here, so the ?. only satisfies the
                // nullable type. The date uses the same dd/MM/yyyy pattern as DateSelected.
                if (SelectionRows.DateConfirmed != null)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">DateConfirmed</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", SelectionRows.DateConfirmed?.ToString("dd/MM/yyyy"));

                if (SelectionRows.ProcessedBy != null)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">ProcessedBy</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(Convert.ToString(SelectionRows.ProcessedBy)));

                // Processing date follows the same rule as the confirmation date: a row only when
                // set, day/month/year format.
                if (SelectionRows.DateProcessed != null)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">DateProcessed</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", SelectionRows.DateProcessed?.ToString("dd/MM/yyyy"));

                if (SelectionRows.SysRef != null)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">SysRef</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(Convert.ToString(SelectionRows.SysRef)));

                if (SelectionRows.ReplacementFK != null)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">ReplacementFK</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", SelectionRows.ReplacementFK);

                // Notes is free text and is HTML-encoded, so any markup characters it contains are
                // shown literally rather than interpreted.
                if (SelectionRows.Notes != null)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">Notes</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(Convert.ToString(SelectionRows.Notes)));



                // The current user's address is fetched here, inside the email branch, so no user
                // lookup happens when the record has no email recipient.
                string CC = EmailAddress;
                string BCC = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(CC, BCC, "", "", EmailBody, "FROM " + ClientName.ToUpper() + " NOTIFICATIONS", true, "", new string[] { });



            }

            if (SMSAddress != "")
            {

                // The SMS phrase names a selection row; as elsewhere, it is sent whenever the
                // lookup returned an SMS address.
                await Utils.SendSMS(SMSAddress, "FROM " + ClientName + " NOTIFICATIONS-A Selection Row Has Been Logged In", "", "sms", "", "");

            }
        }

        /// <summary>
        /// Validation for payment gateway credentials consists of checking the linked customer
        /// through CommonBusinessLogic.ValidateCustomer with CustomerCustomerFK.
        /// </summary>
        public static async Task ValidateCustomerPaymentGatewayCredentials(CustomerPaymentGatewayCredentials CustomerPaymentGatewayCredentials, Utils.CrudAction action)
        {
            // The call is awaited, so any exception it raises reaches the caller of this method.
            await CommonBusinessLogic.ValidateCustomer(CustomerPaymentGatewayCredentials.CustomerCustomerFK);
        }

        /// <summary>
        /// Unlike the other Update methods, this one validates the customer itself before doing
        /// anything else, so it does not rely on the Validate method having run first.
        /// </summary>
        public static async Task UpdateCustomerPaymentGatewayCredentials(CustomerPaymentGatewayCredentials CustomerPaymentGatewayCredentials, Utils.CrudAction action, string BehalfOf = "", bool IsBulk = false)
        {
            string ClientName = Utils.GetClientName();

            string SMSAddress = "", EmailAddress = "";

            // This runs before the address lookup; if ValidateCustomer throws, no lookup, email or
            // SMS takes place.
            await CommonBusinessLogic.ValidateCustomer(CustomerPaymentGatewayCredentials.CustomerCustomerFK);

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(CustomerPaymentGatewayCredentials._TableName, CustomerPaymentGatewayCredentials.EntryID, EmailAddress, SMSAddress);

           
            if (EmailAddress != "")
            {
               
                // The email body is built only when the lookup returned an email address for this
                // credentials entry.
                string EmailBody = "<table style=\"width: 100%;color: #666666;font-size: 13px;border: 1px solid #a6d0cd;\">";
                EmailBody += string.Format("<tr><td style=\"padding-top: 7px;padding-bottom: 7px;width: 35%; background-color:#009999; color: #ffffff;font-weight: bold;text-align:left; padding-left: 14px;border-bottom: 1px solid #ff6600; \" colspan=\"2\">Customer Payment Gateway Credentials  Definition</td></tr>");

                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">EntryID</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", CustomerPaymentGatewayCredentials.EntryID);


                if (action == Utils.CrudAction.Create)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">Created By</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(CustomerPaymentGatewayCredentials.CreatedBy.ToString()));

                if (action == Utils.CrudAction.Edit)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">Updated By</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(CustomerPaymentGatewayCredentials.UpdatedBy.ToString()));

                if (action == Utils.CrudAction.Delete)
                    EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">Updated By</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(CustomerPaymentGatewayCredentials.UpdatedBy.ToString()));

                // The customer key goes in unencoded, while EntityCode and EntityDescription below
                // are encoded as text.
                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">CustomerCustomerFK</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", CustomerPaymentGatewayCredentials.CustomerCustomerFK);

                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">EntityCode</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(Convert.ToString(CustomerPaymentGatewayCredentials.EntityCode)));

                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">EntityDescription</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", WebUtility.HtmlEncode(Convert.ToString(CustomerPaymentGatewayCredentials.EntityDescription)));

                // IsLive is printed as True or False by string.Format.
                EmailBody += string.Format("<tr><td style=\"width: 35%; background-color:#E9E9E9; color: #333;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">IsLive</td> <td style=\"width: 65%;text-align:left; padding-left: 14px;padding-top: 7px;padding-bottom: 7px;border-bottom: 1px solid #808080;\">{0}</td></tr>", CustomerPaymentGatewayCredentials.IsLive);



                string CC = EmailAddress;
                string BCC = await CommonBusinessLogic.GetUserEmail();

                // Sending follows the same pattern as the other three methods, with the subject
                // built from the upper-cased client name and the user's address in BCC.
                await Utils.SendMail(CC, BCC, "", "", EmailBody, "FROM " + ClientName.ToUpper() + " NOTIFICATIONS", true, "", new string[] { });


              
            }

            // As in the other methods, the SMS branch depends only on the SMS address found by the
            // lookup, not on whether an email was sent.
            if (SMSAddress != "")
            {
                
                // The text names the record kind and the client name; none of the credential
                // fields are included in the SMS.
                await Utils.SendSMS(SMSAddress, "FROM " + ClientName + " NOTIFICATIONS-A Customer Payment Gateway Credentials Has Been Logged In", "", "sms", "", "");

            }
        }
    }
}
