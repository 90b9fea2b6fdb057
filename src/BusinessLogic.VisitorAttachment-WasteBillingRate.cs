/*
 * Sends change notifications for visitor attachments, visitor attachment types, waste bills, waste
 * bill payments and waste billing rates. Each overload receives a record and a Utils.CrudAction
 * and builds its text from the record's fields. The visitor overloads look up email and SMS
 * recipients for the record's table and entry. The waste overloads always mail one fixed support
 * recipient and copy the current user. Each overload awaits its sends one after another, so a
 * failed send leaves any later send unsent.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Unlike the attachment type overload, the email address found here only decides whether
        /// NotifyAfterPost runs; nothing is mailed to it directly from this method.
        /// </summary>
        public static async Task LogAlterData(VisitorAttachment visitorAttachment, Utils.CrudAction action, string remarks = "", bool isNotifyAfterPost = true)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(visitorAttachment._TableName, visitorAttachment.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                // Only attachments with a positive VisitorFK trigger it, and it receives
                // VisitorVisitorFK with the caller's remarks and isNotifyAfterPost.
                if (visitorAttachment.VisitorFK > 0) await NotifyAfterPost(visitorAttachment.VisitorVisitorFK, action, remarks, isNotifyAfterPost);
            }

            if (smsAddress != "")
            {
                // The SMS text holds only the client name, not any field of the attachment.
                await Utils.SendSMS(smsAddress, $"Notice: A Visitor Registration for {clientName} has been succesfully submitted", "", "OTP", "", "");
            }
        }


        public static async Task LogAlterData(VisitorAttachmentType visitorAttachmentType, Utils.CrudAction action)
        {
        }


        /// <summary>
        /// C# overload resolution prefers the two-parameter overload above when a caller passes
        /// only the record and action, so this one runs only when remarks or isNotifyAfterPost is
        /// given.
        /// </summary>
        public static async Task LogAlterData(VisitorAttachmentType visitorAttachmentType, Utils.CrudAction action, string remarks = "", bool isNotifyAfterPost = true)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(visitorAttachmentType._TableName, visitorAttachmentType.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                // Fields are joined without separators, e.g. EntryID 42 created by 7 with type
                // Passport gives "Visitor Document Record Id : 42 Created By : 7Visitor Document
                // Type : Passport…".
                string mailBody = "Visitor Document ";
                mailBody = mailBody + "Record Id : " + visitorAttachmentType.EntryID.ToString() + "";
                if (action == Utils.CrudAction.Create) mailBody = mailBody + " Created By : " + visitorAttachmentType.CreatedBy.ToString() + "";
                if (action == Utils.CrudAction.Edit) mailBody = mailBody + " Updated By : " + visitorAttachmentType.UpdatedBy.ToString() + "";
                // A delete reports UpdatedBy, because the record has no separate field for who
                // deleted it.
                if (action == Utils.CrudAction.Delete) mailBody = mailBody + " Deleted By : " + visitorAttachmentType.UpdatedBy.ToString() + "";

                mailBody = mailBody + "Visitor Document Type : " + visitorAttachmentType.VisitorAttachmentTypeName + "";
                mailBody = mailBody + "Requirement : " + visitorAttachmentType.IsRequired.ToString() + "";

                string msg = emailAddress;
                // The current user's email fills the second SendMail argument, beside the
                // looked-up recipients.
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, e.g. "Site : ACME | Visitor Document".
                await Utils.SendMail(msg, userEmail, "", "", mailBody, "Site : " + clientName.ToUpper() + " | Visitor Document", true);

                msg = null;
                userEmail = null;
                mailBody = null;
            }

            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, $"Notice: A Visitor Document for {clientName} has been succesfully submitted", "", "OTP", "", "");
            }
        }


        public static async Task LogAlterData(WasteBilling wasteBilling, Utils.CrudAction action)
        {
        }


        /// <summary>
        /// The body is built and mailed on every call, with no recipient lookup. This differs from
        /// the visitor overloads.
        /// </summary>
        public static async Task LogAlterData(WasteBilling wasteBilling, Utils.CrudAction action, string remarks = "", bool isNotifyAfterPost = true)
        {
            if (true)
            {
                string messageBody = "Wastebilling ";
                messageBody = messageBody + "Record Id : " + wasteBilling.EntryID.ToString() + "";
                if (action == Utils.CrudAction.Create) messageBody = messageBody + " Created By : " + wasteBilling.CreatedBy.ToString() + "";
                if (action == Utils.CrudAction.Edit) messageBody = messageBody + " Updated By : " + wasteBilling.UpdatedBy.ToString() + "";
                if (action == Utils.CrudAction.Delete) messageBody = messageBody + " Deleted By : " + wasteBilling.UpdatedBy.ToString() + "";

                // Only the foreign key value of the waste charge is shown, not a looked-up name.
                messageBody = messageBody + "Wastecharge : " + wasteBilling.WasteChargeFK.ToString() + "";

                // "N0" rounds to whole units with group separators; 1234567 becomes "1,234,567"
                // under a culture that groups with commas.
                messageBody = messageBody + "Amount Due : " + wasteBilling.AmountDue.ToString("N0") + "";
                // In a custom format, "/" is replaced by the current culture's date separator, so
                // the output is not always slash-separated.
                messageBody = messageBody + "Due Date : " + wasteBilling.DueDate.ToString("dd/MM/yyyy") + "";
                // WebGUID and SysRef are appended only when they are not null; a missing value
                // drops the whole label instead of printing an empty one.
                if (wasteBilling.WebGUID != null) messageBody = messageBody + "GUID : " + wasteBilling.WebGUID + "";
                messageBody = messageBody + "IsFullyPaid : " + wasteBilling.IsFullyPaid.ToString() + "";
                if (wasteBilling.SysRef != null) messageBody = messageBody + "Sysref. : " + wasteBilling.SysRef + "";

                string clientName = Utils.GetClientName();

                string toMail = "";

                // The acting user's email is copied on the mail, so the cc varies with who made
                // the change.
                string AssignedUserOperatedBy = await CommonBusinessLogic.GetUserEmail();


                toMail = "itsupport@mail-desk.example";
                string cc = AssignedUserOperatedBy;
                // The subject has a fixed record label, so different waste bills are told apart
                // only by the Record Id in the body.
                await Utils.SendMail(toMail, cc, "", "", messageBody, "Site : " + clientName.ToUpper() + " | Wastebilling Record");

                toMail = null;
                messageBody = null;
            }
        }

        public static async Task LogAlterData(WasteBillingPayments wasteBillingPayments, Utils.CrudAction action)
        {
        }


        /// <summary>
        /// The body follows the same pattern as the waste bill mail, with payment fields in place
        /// of bill fields.
        /// </summary>
        public static async Task LogAlterData(WasteBillingPayments wasteBillingPayments, Utils.CrudAction action, string remarks = "", bool isNotifyAfterPost = true)
        {
            if (true)
            {
                string messageBody = "Wastebillingpayment ";
                messageBody = messageBody + "Record Id : " + wasteBillingPayments.EntryID.ToString() + "";
                if (action == Utils.CrudAction.Create) messageBody = messageBody + " Created By : " + wasteBillingPayments.CreatedBy.ToString() + "";
                if (action == Utils.CrudAction.Edit) messageBody = messageBody + " Updated By : " + wasteBillingPayments.UpdatedBy.ToString() + "";
                if (action == Utils.CrudAction.Delete) messageBody = messageBody + " Deleted By : " + wasteBillingPayments.UpdatedBy.ToString() + "";

                messageBody = messageBody + "Wastebilling : " + wasteBillingPayments.WasteBillingFK.ToString() + "";

                messageBody = messageBody + "Trans. Date : " + wasteBillingPayments.TransDate.ToString("dd/MM/yyyy") + "";
                // ValueDate is nullable and is included only when set; TransDate is always
                // printed.
                if (wasteBillingPayments.ValueDate.HasValue) messageBody = messageBody + "Value Date : " + wasteBillingPayments.ValueDate.Value.ToString("dd/MM/yyyy") + "";
                messageBody = messageBody + "Bank Account : " + wasteBillingPayments.BankAccountFK.ToString() + "";
                messageBody = messageBody + "Amount : " + wasteBillingPayments.Amount.ToString("N0") + "";
                // PaymentRef is appended without a null check, so a null value leaves only the
                // label.
                messageBody = messageBody + "Payement Ref. : " + wasteBillingPayments.PaymentRef + "";
                if (wasteBillingPayments.ReceiptRef != null) messageBody = messageBody + "Receipt Ref. : " + wasteBillingPayments.ReceiptRef + "";
                // CurrencyFK and PaidBy are compared with null, so both are optional; their raw
                // key values are printed.
                if (wasteBillingPayments.CurrencyFK != null) messageBody = messageBody + "Currency : " + wasteBillingPayments.CurrencyFK.ToString() + "";
                if (wasteBillingPayments.PaidBy != null) messageBody = messageBody + "Paid By : " + wasteBillingPayments.PaidBy.ToString() + "";
                if (wasteBillingPayments.SysRef != null) messageBody = messageBody + "Sysref. : " + wasteBillingPayments.SysRef + "";

                string clientName = Utils.GetClientName();

                string toMail = "";

                string AssignedUserOperatedBy = await CommonBusinessLogic.GetUserEmail();


                toMail = "itsupport@mail-desk.example";
                string cc = AssignedUserOperatedBy;
                await Utils.SendMail(toMail, cc, "", "", messageBody, "Site : " + clientName.ToUpper() + " | Wastebillingpayment Record");

                toMail = null;
                messageBody = null;
            }
        }

        public static async Task LogAlterData(WasteBillingRate wasteBillingRate, Utils.CrudAction action)
        {
        }


        /// <summary>
        /// Unlike the other waste overloads, this one builds a per-action subject as well as the
        /// body.
        /// </summary>
        public static async Task LogAlterData(WasteBillingRate wasteBillingRate, Utils.CrudAction action, string remarks = "", bool isNotifyAfterPost = true)
        {
            if (true)
            {
                string subject = "";
                string messageBody = "";
                // For Create the subject becomes, e.g., "New Wastebillingrate Record : 9 Created
                // By  : 3". For Edit or Delete it stays empty up to here, so it begins " Updated
                // By  : …" with no record id.
                if (action == Utils.CrudAction.Create) subject = "New Wastebillingrate Record : " + wasteBillingRate.EntryID.ToString() + "";
                if (action == Utils.CrudAction.Create) subject = subject + " Created By  : " + wasteBillingRate.CreatedBy.ToString() + "";
                if (action == Utils.CrudAction.Edit) subject = subject + " Updated By  : " + wasteBillingRate.UpdatedBy.ToString() + "";
                if (action == Utils.CrudAction.Delete) subject = subject + " Deleted By  : " + wasteBillingRate.UpdatedBy.ToString() + "";

                // The body repeats the action line from the subject, so the actor appears in both.
                messageBody = messageBody + "Wastebillingrate Record Id : " + wasteBillingRate.EntryID.ToString() + "";
                if (action == Utils.CrudAction.Create) messageBody = messageBody + " Created By : " + wasteBillingRate.CreatedBy.ToString() + "";
                if (action == Utils.CrudAction.Edit) messageBody = messageBody + " Updated By : " + wasteBillingRate.UpdatedBy.ToString() + "";
                if (action == Utils.CrudAction.Delete) messageBody = messageBody + " Deleted By : " + wasteBillingRate.UpdatedBy.ToString() + "";

                messageBody = messageBody + "Waste Charge Type : " + wasteBillingRate.WasteBillTypeFK.ToString() + "";
                messageBody = messageBody + "Effective Date : " + wasteBillingRate.EffectiveValueDate.ToString("dd/MM/yyyy") + "";
                // ExpireValueDate is optional; a rate without one shows only its Effective Date.
                if (wasteBillingRate.ExpireValueDate.HasValue) messageBody = messageBody + "Expire Date : " + wasteBillingRate.ExpireValueDate.Value.ToString("dd/MM/yyyy") + "";
                // MeasureFK and WasteBillTypeFK are printed as raw key values.
                messageBody = messageBody + "Measure : " + wasteBillingRate.MeasureFK.ToString() + "";
                messageBody = messageBody + "Amount : " + wasteBillingRate.Amount.ToString("N0") + "";
                if (wasteBillingRate.WebGUID != null) messageBody = messageBody + "GUID : " + wasteBillingRate.WebGUID + "";
                if (wasteBillingRate.SysRef != null) messageBody = messageBody + "Sysref. : " + wasteBillingRate.SysRef + "";

                string clientName = Utils.GetClientName();

                string toMail = "";

                string AssignedUserOperatedBy = await CommonBusinessLogic.GetUserEmail();


                toMail = "itsupport@mail-desk.example";
                string cc = AssignedUserOperatedBy;
                // The site suffix is added after the action subject, e.g. "New Wastebillingrate
                // Record : 9 Created By  : 3 | Site : ACME".
                await Utils.SendMail(toMail, cc, "", "", messageBody, subject + " | Site : " + clientName.ToUpper() + "");

                toMail = null;
                subject = null;
                messageBody = null;
            }
        }
    }
}
