/*
 * Sends notifications after records are saved. Each four-argument NotifyAfterPost overload reads
 * the client name, looks up an email address and a phone number by the record's table name and
 * EntryID, then sends an email when an address is returned and an SMS when a phone is returned.
 * The two channels are decided independently, and the email is awaited first, so if sending mail
 * throws, the SMS for that call is not sent. The attachment overloads send no email of their own
 * and pass the notification on to the record their foreign-key navigation property points at. The
 * two-argument overloads complete at once and do nothing.
 */
using System;
using ErpWeb.Services.MyCode;
using System.Net.Mail;
using System.Threading.Tasks;
using System.IO;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Returns a finished task with no side effects, so a BoreHole save made through this form
        /// produces no email or SMS.
        /// </summary>
        public async static Task NotifyAfterPost(BoreHole m, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Builds a plain-text body from resource strings and record fields. For an Edit of record
        /// 42 the body is the header, a BR2 break, the record ID 42, an UpdatedBy line and then the
        /// delivery type name.
        /// </summary>
        public async static Task NotifyAfterPost(BillDeliveryType m, Utils.CrudAction action, string extraInfo, bool extraFlag)
        {
            // Read once because it is used in both the email subject and the SMS text.
            string userName = Utils.GetClientName();
            string userEmailAddress = "";
            // Both start empty and are replaced by the tuple that GetEmailSmsAddress returns. An
            // empty string for either value turns off that channel.
            string userPhone = "";

            (userEmailAddress, userPhone) = await Utils.GetEmailSmsAddress(m._TableName, m.EntryID, userEmailAddress, userPhone);

            // The phone check below is separate, so one call can send an email only, an SMS only,
            // both, or neither.
            if (userEmailAddress != "")
            {
                string logMessage = "";

                logMessage = MyCode.Resources.Resources.Message + ": " + MyCode.Resources.Resources.New2 + " " + MyCode.Resources.Resources.BillDeliveryTypeName;
                logMessage = logMessage + Utils.BR2() + MyCode.Resources.Resources.RecordID + ": " + m.EntryID.ToString() + Utils.BR();

                // Because action holds a single value, at most one of these three actor lines is
                // added, and any other action adds none. A Delete reports the UpdatedBy value.
                if (action == Utils.CrudAction.Create) logMessage = logMessage + MyCode.Resources.Resources.CreatedBy + ": " + m.CreatedBy.ToString() + Utils.BR();
                if (action == Utils.CrudAction.Edit) logMessage = logMessage + MyCode.Resources.Resources.UpdatedBy + ": " + m.UpdatedBy.ToString() + Utils.BR();
                if (action == Utils.CrudAction.Delete) logMessage = logMessage + MyCode.Resources.Resources.discardedBy + ": " + m.UpdatedBy.ToString() + Utils.BR();

                logMessage = logMessage + MyCode.Resources.Resources.BillDeliveryTypeName + ": " + m.BillDeliveryTypeName + Utils.BR();

                var toEmail = userEmailAddress;

                // The subject is the site name and the client name in upper case plus the entity
                // label, for example "SITE - CLIENT - label". The sender address comes from
                // CommonBusinessLogic.GetUserEmail and is awaited before SendMail runs.
                await Utils.SendMail(toEmail, await CommonBusinessLogic.GetUserEmail(), "", "", logMessage, MyCode.Resources.Resources.SiteName.ToUpper() + " - " + userName.ToUpper() + " - " + MyCode.Resources.Resources.BillDeliveryTypeName, true, "");
            }

            //If user wants to receive SMSs to his phone.
            if (userPhone != "")
            {
                // The SMS is a one-line summary with no record ID or field values.
                var smsMessage = MyCode.Resources.Resources.New2 + " " + MyCode.Resources.Resources.BillDeliveryTypeName + " - " + userName + " " + MyCode.Resources.Resources.On + " - " + MyCode.Resources.Resources.SiteName + ".";

                await Utils.SendSMS(userPhone, smsMessage, "", MyCode.Resources.Resources.SiteName, "", "");
            }
        }

        public async static Task NotifyAfterPost(BilledCustomerAttachment m, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// The attachment's own email address decides only whether to pass the notification on.
        /// This method never sends an email.
        /// </summary>
        public async static Task NotifyAfterPost(BilledCustomerAttachment m, Utils.CrudAction action, string extraInfo, bool extraFlag)
        {
            string userName = Utils.GetClientName();
            string userEmailAddress = "";
            string userPhone = "";

            (userEmailAddress, userPhone) = await Utils.GetEmailSmsAddress(m._TableName, m.EntryID, userEmailAddress, userPhone);

            if (userEmailAddress != "")
            {
                // A foreign key of zero or less is treated as having no parent, so nothing is
                // passed on. Otherwise the parent call receives the same action, extraInfo and
                // extraFlag.
                if (m.BilledCustomerFK > 0)
                {
                    // The overload is chosen by the compile-time type of this navigation property,
                    // so the parent type decides what gets sent.
                    await NotifyAfterPost(m.BilledCustomerBilledCustomerFK, action, extraInfo, extraFlag);
                }
            }

            //If user wants to receive SMSs to his phone.
            if (userPhone != "")
            {
                // Unlike the email path, the SMS names the attachment itself rather than its
                // parent.
                var smsMessage = MyCode.Resources.Resources.New2 + " " + MyCode.Resources.Resources.BilledCustomerAttachmentName + " - " + userName + " " + MyCode.Resources.Resources.On + " - " + MyCode.Resources.Resources.SiteName + ".";

                await Utils.SendSMS(userPhone, smsMessage, "", MyCode.Resources.Resources.SiteName, "", "");
            }
        }

        public async static Task NotifyAfterPost(BilledCustomerAttachmentType m, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Builds the same body layout as the delivery-type overload, with one extra IsRequired
        /// line.
        /// </summary>
        public async static Task NotifyAfterPost(BilledCustomerAttachmentType m, Utils.CrudAction action, string extraInfo, bool extraFlag)
        {
            string userName = Utils.GetClientName();
            string userEmailAddress = "";
            string userPhone = "";

            (userEmailAddress, userPhone) = await Utils.GetEmailSmsAddress(m._TableName, m.EntryID, userEmailAddress, userPhone);

            if (userEmailAddress != "")
            {
                string logMessage = "";

                logMessage = MyCode.Resources.Resources.Message + ": " + MyCode.Resources.Resources.New2 + " " + MyCode.Resources.Resources.BilledCustomerAttachmentTypeName;
                logMessage = logMessage + Utils.BR2() + MyCode.Resources.Resources.RecordID + ": " + m.EntryID.ToString() + Utils.BR();

                if (action == Utils.CrudAction.Create) logMessage = logMessage + MyCode.Resources.Resources.CreatedBy + ": " + m.CreatedBy.ToString() + Utils.BR();
                if (action == Utils.CrudAction.Edit) logMessage = logMessage + MyCode.Resources.Resources.UpdatedBy + ": " + m.UpdatedBy.ToString() + Utils.BR();
                if (action == Utils.CrudAction.Delete) logMessage = logMessage + MyCode.Resources.Resources.discardedBy + ": " + m.UpdatedBy.ToString() + Utils.BR();

                logMessage = logMessage + MyCode.Resources.Resources.BilledCustomerAttachmentTypeName + ": " + m.BilledCustomerAttachmentTypeName + Utils.BR();
                // IsRequired is written out with ToString, so its printed form depends on that
                // property's type.
                logMessage = logMessage + MyCode.Resources.Resources.IsRequired + ": " + m.IsRequired.ToString() + Utils.BR();

                var toEmail = userEmailAddress;

                // The subject ends with the attachment-type label, which sets it apart from the
                // other entities' mails.
                await Utils.SendMail(toEmail, await CommonBusinessLogic.GetUserEmail(), "", "", logMessage, MyCode.Resources.Resources.SiteName.ToUpper() + " - " + userName.ToUpper() + " - " + MyCode.Resources.Resources.BilledCustomerAttachmentTypeName, true, "");
            }

            //If user wants to receive SMSs to his phone.
            if (userPhone != "")
            {
                var smsMessage = MyCode.Resources.Resources.New2 + " " + MyCode.Resources.Resources.BilledCustomerAttachmentTypeName + " - " + userName + " " + MyCode.Resources.Resources.On + " - " + MyCode.Resources.Resources.SiteName + ".";

                await Utils.SendSMS(userPhone, smsMessage, "", MyCode.Resources.Resources.SiteName, "", "");
            }
        }

        public async static Task NotifyAfterPost(BilledPropertyAttachment m, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Mirrors the customer attachment overload: the email is gated by this record's address,
        /// but the content is sent only through the parent property record.
        /// </summary>
        public async static Task NotifyAfterPost(BilledPropertyAttachment m, Utils.CrudAction action, string extraInfo, bool extraFlag)
        {
            string userName = Utils.GetClientName();
            string userEmailAddress = "";
            string userPhone = "";

            (userEmailAddress, userPhone) = await Utils.GetEmailSmsAddress(m._TableName, m.EntryID, userEmailAddress, userPhone);

            if (userEmailAddress != "")
            {
                // A BilledPropertyFK of zero or less skips the parent call, and in that case no
                // email goes out for this save.
                if (m.BilledPropertyFK > 0)
                {
                    // The parent call repeats the address lookup for its own record, so its
                    // recipients can differ from the ones returned for this attachment.
                    await NotifyAfterPost(m.BilledPropertyBilledPropertyFK, action, extraInfo, extraFlag);
                }
            }

            //If user wants to receive SMSs to his phone.
            if (userPhone != "")
            {
                // This SMS is still sent when the parent call is skipped, as long as a phone
                // number was returned for the attachment.
                var smsMessage = MyCode.Resources.Resources.New2 + " " + MyCode.Resources.Resources.BilledPropertyAttachmentName + " - " + userName + " " + MyCode.Resources.Resources.On + " - " + MyCode.Resources.Resources.SiteName + ".";

                await Utils.SendSMS(userPhone, smsMessage, "", MyCode.Resources.Resources.SiteName, "", "");
            }
        }

        public async static Task NotifyAfterPost(BilledPropertyAttachmentType m, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Works like the customer attachment-type overload but uses the property labels. The name
        /// line and the IsRequired line are appended after the actor line.
        /// </summary>
        public async static Task NotifyAfterPost(BilledPropertyAttachmentType m, Utils.CrudAction action, string extraInfo, bool extraFlag)
        {
            string userName = Utils.GetClientName();
            string userEmailAddress = "";
            string userPhone = "";

            (userEmailAddress, userPhone) = await Utils.GetEmailSmsAddress(m._TableName, m.EntryID, userEmailAddress, userPhone);

            if (userEmailAddress != "")
            {
                string logMessage = "";

                logMessage = MyCode.Resources.Resources.Message + ": " + MyCode.Resources.Resources.New2 + " " + MyCode.Resources.Resources.BilledPropertyAttachmentTypeName;
                logMessage = logMessage + Utils.BR2() + MyCode.Resources.Resources.RecordID + ": " + m.EntryID.ToString() + Utils.BR();

                if (action == Utils.CrudAction.Create) logMessage = logMessage + MyCode.Resources.Resources.CreatedBy + ": " + m.CreatedBy.ToString() + Utils.BR();
                if (action == Utils.CrudAction.Edit) logMessage = logMessage + MyCode.Resources.Resources.UpdatedBy + ": " + m.UpdatedBy.ToString() + Utils.BR();
                if (action == Utils.CrudAction.Delete) logMessage = logMessage + MyCode.Resources.Resources.discardedBy + ": " + m.UpdatedBy.ToString() + Utils.BR();

                logMessage = logMessage + MyCode.Resources.Resources.BilledPropertyAttachmentTypeName + ": " + m.BilledPropertyAttachmentTypeName + Utils.BR();
                // This line is appended after the actor line, so it always sits last in the body.
                logMessage = logMessage + MyCode.Resources.Resources.IsRequired + ": " + m.IsRequired.ToString() + Utils.BR();

                var toEmail = userEmailAddress;

                // The email's Delete, Edit and Create bodies differ only in their actor line; all
                // other lines are the same.
                await Utils.SendMail(toEmail, await CommonBusinessLogic.GetUserEmail(), "", "", logMessage, MyCode.Resources.Resources.SiteName.ToUpper() + " - " + userName.ToUpper() + " - " + MyCode.Resources.Resources.BilledPropertyAttachmentTypeName, true, "");
            }

            //If user wants to receive SMSs to his phone.
            if (userPhone != "")
            {
                // The SMS contains neither the actor nor IsRequired, only the label, the client
                // name and the site name.
                var smsMessage = MyCode.Resources.Resources.New2 + " " + MyCode.Resources.Resources.BilledPropertyAttachmentTypeName + " - " + userName + " " + MyCode.Resources.Resources.On + " - " + MyCode.Resources.Resources.SiteName + ".";

                await Utils.SendSMS(userPhone, smsMessage, "", MyCode.Resources.Resources.SiteName, "", "");
            }
        }
    }
}
