/*
 * Sends notifications after court filing records (attachments, attachment types, fees, fee
 * payments and filing types) are posted. The attachment, attachment type and filing type methods
 * first ask GetEmailSmsAddress for email and SMS recipients for the record's table and EntryID. An
 * empty result skips that channel. Attachments build no message of their own; they pass the email
 * step on to the notification for their related filing. Every email body is an HTML fragment of
 * bold labels and values separated by <br>, sent with the current user's email and a subject that
 * starts with the uppercased client name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
  public partial class BusinessLogic
  {
        /// <summary>
        /// When an email recipient exists and the attachment points to a filing, this re-enters
        /// NotifyAfterPost with CourtFilingCourtFilingFK, passing the same action and flags. The
        /// overload that runs is the one matching that property's type.
        /// </summary>
        public async static Task NotifyAfterPost(CourtFilingAttachment CourtFilingAttachment, CrudAction Action, string Email, bool IncludeClientEmail)
        {
            string cname = GetClientName();
            // The empty strings are the starting values passed to GetEmailSmsAddress. An empty
            // result means no recipient for that channel, and each branch below checks for that.
            string ToEmail = "";
            string ToSMS = "";

            (ToEmail, ToSMS) = await GetEmailSmsAddress(CourtFilingAttachment._TableName, CourtFilingAttachment.EntryID, ToEmail, ToSMS);

            if (ToEmail != "")
            {
                // A CourtFilingFK of zero or less means no email goes out for this attachment at
                // all, though the SMS below can still be sent.
                if (CourtFilingAttachment.CourtFilingFK > 0)
                {
                    await NotifyAfterPost(CourtFilingAttachment.CourtFilingCourtFilingFK, Action, Email, IncludeClientEmail);
                }
            }

            if (ToSMS != "")
            {
                // The SMS carries only the client name and record kind and points the reader to
                // the email, so it is worded the same whether or not an email went out.
                await SendSMS(ToSMS, $"{cname} CourtFilingAttachment. Please Check Email");
            }
        }
        public async static Task NotifyBeforePost(CourtFilingAttachmentType CourtFilingAttachmentType, CrudAction Action)
        {
        }
        public async static Task NotifyAfterPost(CourtFilingAttachmentType CourtFilingAttachmentType, CrudAction Action, string Email, bool IncludeClientEmail)
        {
            string BodyText;
            string cname = GetClientName();
            string ToEmail = "";
            string ToSMS = "";

            (ToEmail, ToSMS) = await GetEmailSmsAddress(CourtFilingAttachmentType._TableName, CourtFilingAttachmentType.EntryID, ToEmail, ToSMS);

            if (ToEmail != "")
            {
                BodyText = "<p>";
                BodyText += $"<b>EntryID:</b> {CourtFilingAttachmentType.EntryID.ToString()}<br>";
                // Create adds a CreatedBy line, while Edit and Delete both add UpdatedBy. Any
                // other action adds no audit line.
                if (Action == CrudAction.Create) BodyText += $"<b>CreatedBy:</b> {CourtFilingAttachmentType.CreatedBy.ToString()}<br>";
                if (Action == CrudAction.Edit) BodyText += $"<b>UpdatedBy:</b> {CourtFilingAttachmentType.UpdatedBy.ToString()}<br>";
                if (Action == CrudAction.Delete) BodyText += $"<b>UpdatedBy:</b> {CourtFilingAttachmentType.UpdatedBy.ToString()}<br>";
                BodyText += $"<b>AttachmentType</b> {CourtFilingAttachmentType.CourtFilingAttachmentTypeName}<br>";
                BodyText += $"<b>IsRequired</b> {CourtFilingAttachmentType.IsRequired.ToString()}<br>";

                string ToEmail1 = ToEmail;
                // The resolved recipient goes first and the current user's email second in the
                // SendMail call.
                string email = await CommonBusinessLogic.GetUserEmail();

                // With a client name of "abc", the subject becomes "ABC CourtFilingAttachmentType
                // Notification".
                await SendMail(ToEmail1, email, "", "", BodyText, $"{cname.ToUpper()} CourtFilingAttachmentType Notification", true, "");
                ToEmail1 = null;
                email = null;
            }

            if (ToSMS != "")
            {
                await SendSMS(ToSMS, $"{cname} CourtFilingAttachmentType. Please Check Email");
            }
        }
        public async static Task NotifyBeforePost(CourtFilingFee CourtFilingFee, CrudAction Action)
        {
        }

        /// <summary>
        /// Unlike the looked-up recipients above, fee notifications skip GetEmailSmsAddress. They
        /// always mail the same fixed recipient for every action, and no SMS is sent.
        /// </summary>
        public async static Task NotifyAfterPost(CourtFilingFee CourtFilingFee, CrudAction Action, string Email, bool IncludeClientEmail)
        {
            string BodyText;
            string cname = GetClientName();

            BodyText = "<p>";
            BodyText += $"<b>EntryID:</b> {CourtFilingFee.EntryID.ToString()}<br>";
            if (Action == CrudAction.Create) BodyText += $"<b>CreatedBy:</b> {CourtFilingFee.CreatedBy.ToString()}<br>";
            if (Action == CrudAction.Edit) BodyText += $"<b>UpdatedBy:</b> {CourtFilingFee.UpdatedBy.ToString()}<br>";
            if (Action == CrudAction.Delete) BodyText += $"<b>UpdatedBy:</b> {CourtFilingFee.UpdatedBy.ToString()}<br>";
            BodyText += $"<b>CourtFilingFK</b> {CourtFilingFee.CourtFilingFK.ToString()}<br>";
            // The "0.########" format prints up to eight decimals and drops trailing zeros, so
            // 125.50 prints as "125.5" and 100 prints as "100".
            BodyText += $"<b>AmountDue</b> {CourtFilingFee.AmountDue.ToString("0.########")}<br>";
            // The month abbreviation in "dd-MMM-yyyy" follows the current culture, because no
            // format provider is passed.
            BodyText += $"<b>DueDate</b> {CourtFilingFee.DueDate.ToString("dd-MMM-yyyy")}<br>";
            // Optional reference fields are appended only when set, so a missing value leaves out
            // the whole line rather than showing an empty label.
            if (CourtFilingFee.WebGUID != null) BodyText += $"<b>WebGUID</b> {CourtFilingFee.WebGUID}<br>";
            BodyText += $"<b>IsFullyPaid</b> {CourtFilingFee.IsFullyPaid.ToString()}<br>";
            if (CourtFilingFee.SysRef != null) BodyText += $"<b>SysRef</b> {CourtFilingFee.SysRef}<br>";

            string email = await CommonBusinessLogic.GetUserEmail();
            await SendMail("templategenerator@notify.example", email, "", "", BodyText, $"{cname.ToUpper()} CourtFilingFee Notification", true, "");
            email = null;
        }
        public async static Task NotifyBeforePost(CourtFilingFeePayments CourtFilingFeePayments, CrudAction Action)
        {
        }

        /// <summary>
        /// Fee payments follow the fee pattern: a fixed recipient, no address lookup and no SMS.
        /// </summary>
        public async static Task NotifyAfterPost(CourtFilingFeePayments CourtFilingFeePayments, CrudAction Action, string Email, bool IncludeClientEmail)
        {
            string BodyText;
            string cname = GetClientName();

            BodyText = "<p>";
            BodyText += $"<b>EntryID:</b> {CourtFilingFeePayments.EntryID.ToString()}<br>";
            if (Action == CrudAction.Create) BodyText += $"<b>CreatedBy:</b> {CourtFilingFeePayments.CreatedBy.ToString()}<br>";
            if (Action == CrudAction.Edit) BodyText += $"<b>UpdatedBy:</b> {CourtFilingFeePayments.UpdatedBy.ToString()}<br>";
            if (Action == CrudAction.Delete) BodyText += $"<b>UpdatedBy:</b> {CourtFilingFeePayments.UpdatedBy.ToString()}<br>";
            BodyText += $"<b>CourtFilingFeeFK</b> {CourtFilingFeePayments.CourtFilingFeeFK.ToString()}<br>";
            BodyText += $"<b>TransDate</b> {CourtFilingFeePayments.TransDate.ToString("dd-MMM-yyyy")}<br>";
            // ValueDate appears under the label VDate and only when it has a value, while
            // TransDate is always written.
            if (CourtFilingFeePayments.ValueDate.HasValue) BodyText += $"<b>VDate</b> {CourtFilingFeePayments.ValueDate.Value.ToString("dd-MMM-yyyy")}<br>";
            BodyText += $"<b>BankAccountFK</b> {CourtFilingFeePayments.BankAccountFK.ToString()}<br>";
            BodyText += $"<b>Amount</b> {CourtFilingFeePayments.Amount.ToString("0.########")}<br>";
            // PaymentRef is always written. If it is null, interpolation renders it as an empty
            // string, leaving the label with no value.
            BodyText += $"<b>PaymentRef</b> {CourtFilingFeePayments.PaymentRef}<br>";
            if (CourtFilingFeePayments.ReceiptRef != null) BodyText += $"<b>ReceiptRef</b> {CourtFilingFeePayments.ReceiptRef}<br>";
            // Calling ToString on a nullable that has a value prints the underlying number, for
            // example "3".
            if (CourtFilingFeePayments.CurrencyFK.HasValue) BodyText += $"<b>CurrencyFK</b> {CourtFilingFeePayments.CurrencyFK.ToString()}<br>";
            if (CourtFilingFeePayments.PaidBy.HasValue) BodyText += $"<b>PaidBy</b> {CourtFilingFeePayments.PaidBy.ToString()}<br>";
            if (CourtFilingFeePayments.SysRef != null) BodyText += $"<b>SysRef</b> {CourtFilingFeePayments.SysRef}<br>";

            string email = await CommonBusinessLogic.GetUserEmail();
            await SendMail("templategenerator@notify.example", email, "", "", BodyText, $"{cname.ToUpper()} CourtFilingFeePayments Notification", true, "");
            email = null;
        }
        public async static Task NotifyBeforePost(CourtFilingType CourtFilingType, CrudAction Action)
        {
        }

        /// <summary>
        /// Filing types use the same lookup-then-send pattern as attachment types, with more
        /// optional fields.
        /// </summary>
        public async static Task NotifyAfterPost(CourtFilingType CourtFilingType, CrudAction Action, string Email, bool IncludeClientEmail)
        {
            string BodyText;
            string cname = GetClientName();
            string ToEmail = "";
            string ToSMS = "";

            (ToEmail, ToSMS) = await GetEmailSmsAddress(CourtFilingType._TableName, CourtFilingType.EntryID, ToEmail, ToSMS);

            if (ToEmail != "")
            {
                BodyText = "<p>";
                BodyText += $"<b>EntryID:</b> {CourtFilingType.EntryID.ToString()}<br>";
                if (Action == CrudAction.Create) BodyText += $"<b>CreatedBy:</b> {CourtFilingType.CreatedBy.ToString()}<br>";
                if (Action == CrudAction.Edit) BodyText += $"<b>UpdatedBy:</b> {CourtFilingType.UpdatedBy.ToString()}<br>";
                if (Action == CrudAction.Delete) BodyText += $"<b>UpdatedBy:</b> {CourtFilingType.UpdatedBy.ToString()}<br>";
                // Nullable keys and text fields are shown only when populated, while TransDate and
                // Filed are always present in the body.
                if (CourtFilingType.LegalCaseFK.HasValue) BodyText += $"<b>LegalCaseFK</b> {CourtFilingType.LegalCaseFK.ToString()}<br>";
                if (CourtFilingType.AdvisorFK.HasValue) BodyText += $"<b>AdvisorFK</b> {CourtFilingType.AdvisorFK.ToString()}<br>";
                BodyText += $"<b>TransDate</b> {CourtFilingType.TransDate.ToString("dd-MMM-yyyy")}<br>";
                if (CourtFilingType.FilingTypeName != null) BodyText += $"<b>FilingTypeName</b> {CourtFilingType.FilingTypeName}<br>";
                if (CourtFilingType.FilingNumber != null) BodyText += $"<b>FilingNumber</b> {CourtFilingType.FilingNumber}<br>";
                BodyText += $"<b>Filed</b> {CourtFilingType.Filed.ToString()}<br>";
                if (CourtFilingType.WebGUID != null) BodyText += $"<b>WebGUID</b> {CourtFilingType.WebGUID}<br>";
                if (CourtFilingType.SysRef != null) BodyText += $"<b>SysRef</b> {CourtFilingType.SysRef}<br>";
                if (CourtFilingType.IsActive.HasValue) BodyText += $"<b>IsActive</b> {CourtFilingType.IsActive.ToString()}<br>";

                string ToEmail1 = ToEmail;
                string email = await CommonBusinessLogic.GetUserEmail();

                await SendMail(ToEmail1, email, "", "", BodyText, $"{cname.ToUpper()} CourtFilingType Notification", true, "");
                ToEmail1 = null;
                email = null;
            }

            // The SMS check does not depend on the email branch, so a text can be sent even when
            // no email address was resolved.
            if (ToSMS != "")
            {
                await SendSMS(ToSMS, $"{cname} CourtFilingType. Please Check Email");
            }
        }
    }
};
