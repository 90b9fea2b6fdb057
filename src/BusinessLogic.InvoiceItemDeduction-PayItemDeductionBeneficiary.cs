/*
 * Builds and sends change notifications for four record types after a create, edit or delete. Each
 * of the four methods looks up an email list and an SMS number for the record's table name and
 * EntryID. When the email list is non-empty, it builds a body of right-aligned "Label: value"
 * lines joined by "<br>" and mails it under a subject built from the type and client names. When
 * the SMS number is non-empty, it separately sends a short text that holds only those two names.
 * The methods share no state; the first three await their sends, while
 * LogPayItemDeductionBeneficiary starts them without waiting.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Notifies about an InvoiceItemDeduction change. Email and SMS are decided independently,
        /// so a call can send both, one or neither. Unlike the beneficiary variants, it always
        /// writes DeductionBeneficiaryAccountFK and ParentInvoiceItem, with no HasValue check.
        /// </summary>
        public async Task LogInvoiceItemDeduction(InvoiceItemDeduction tbl, Utils.CrudAction action)
        {
            var ClientName = Utils.GetClientName();
            var eMailAddresses = "";
            var SmsNumber = "";
            (eMailAddresses, SmsNumber) = await Utils.GetEmailSmsAddress(tbl._TableName, tbl.EntryID, eMailAddresses, SmsNumber);
            if (eMailAddresses != "")
            {
                // Header line: the type name is padded to 25 characters, then a tag is added for
                // the action. "InvoiceItemDeduction" has 20 characters, so an edit gives the name,
                // 5 spaces and "-->EDIT". An action other than Create, Edit or Delete gets no tag.
                var InvoiceItemDeductionEntryLogHtml = Environment.NewLine + nameof(InvoiceItemDeduction).PadRight(25)
                + (action == Utils.CrudAction.Create ? "-->CREATE" : "") + (action == Utils.CrudAction.Edit ? "-->EDIT" : "") + (action == Utils.CrudAction.Delete ? "-->DELETE" : "")
                ;
                // The header has no "<br>", so this EntryID line follows it directly. PadLeft(25)
                // right-aligns each label: "EntryID" (7 characters) gets 18 leading spaces. Longer
                // labels such as "DeductionBeneficiaryAccountFK" (29 characters) are left as they
                // are, not cut.
                InvoiceItemDeductionEntryLogHtml += nameof(tbl.EntryID).PadLeft(25) + ": " + tbl.EntryID.ToString() + "<br>";
                // Create reports CreatedBy, while Edit and Delete both report UpdatedBy. Any other
                // action writes neither user line.
                if (action == Utils.CrudAction.Create) InvoiceItemDeductionEntryLogHtml += nameof(tbl.CreatedBy).PadLeft(25) + ": " + tbl.CreatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Edit) InvoiceItemDeductionEntryLogHtml += nameof(tbl.UpdatedBy).PadLeft(25) + ": " + tbl.UpdatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Delete) InvoiceItemDeductionEntryLogHtml += nameof(tbl.UpdatedBy).PadLeft(25) + ": " + tbl.UpdatedBy.ToString() + "<br>";
                InvoiceItemDeductionEntryLogHtml += nameof(tbl.InvoiceItemFK).PadLeft(25) + ": " + tbl.InvoiceItemFK.ToString() + "<br>";
                InvoiceItemDeductionEntryLogHtml += nameof(tbl.DeductionBeneficiaryFK).PadLeft(25) + ": " + tbl.DeductionBeneficiaryFK.ToString() + "<br>";
                // "dd-MMM-yyyy HH:mm" gives a two-digit day, the month abbreviation of the current
                // culture, a four-digit year and a 24-hour time. No seconds are shown.
                InvoiceItemDeductionEntryLogHtml += nameof(tbl.DateStarted).PadLeft(25) + ": " + tbl.DateStarted.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                // Optional fields add a line only when they hold a value. The number and order of
                // lines therefore changes from record to record.
                if (tbl.DateStopped.HasValue) InvoiceItemDeductionEntryLogHtml += nameof(tbl.DateStopped).PadLeft(25) + ": " + tbl.DateStopped.Value.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                if (tbl.DeductionID != null) InvoiceItemDeductionEntryLogHtml += nameof(tbl.DeductionID).PadLeft(25) + ": " + tbl.DeductionID + "<br>";
                InvoiceItemDeductionEntryLogHtml += nameof(tbl.DeductionBeneficiaryAccountFK).PadLeft(25) + ": " + tbl.DeductionBeneficiaryAccountFK.ToString() + "<br>";
                // "#,##0.####" adds group separators and keeps at most four decimals with no
                // trailing zeros. For example, 1234.5 becomes "1,234.5", 1234 becomes "1,234" and
                // 0.123456 becomes "0.1235".
                if (tbl.FixedAmount.HasValue) InvoiceItemDeductionEntryLogHtml += nameof(tbl.FixedAmount).PadLeft(25) + ": " + tbl.FixedAmount.Value.ToString("#,##0.####") + "<br>";
                if (tbl.ParentPercent.HasValue) InvoiceItemDeductionEntryLogHtml += nameof(tbl.ParentPercent).PadLeft(25) + ": " + tbl.ParentPercent.Value.ToString("#,##0.####") + "<br>";
                InvoiceItemDeductionEntryLogHtml += nameof(tbl.ParentInvoiceItem).PadLeft(25) + ": " + tbl.ParentInvoiceItem.ToString() + "<br>";
                if (tbl.Notes != null) InvoiceItemDeductionEntryLogHtml += nameof(tbl.Notes).PadLeft(25) + ": " + tbl.Notes + "<br>";
                if (tbl.SysRef != null) InvoiceItemDeductionEntryLogHtml += nameof(tbl.SysRef).PadLeft(25) + ": " + tbl.SysRef + "<br>";
                var mail_to_emailaddress = eMailAddresses;
                // The sender is whatever GetUserEmail returns. It is only fetched inside this
                // branch, so no lookup happens when there is no email recipient.
                var mail_from_emailaddress = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased type name, a hyphen, the upper-cased client name
                // and "-LOG", for example "INVOICEITEMDEDUCTION-" + client + "-LOG".
                await Utils.SendMail(mail_to_emailaddress, mail_from_emailaddress, "", "", InvoiceItemDeductionEntryLogHtml, $"{nameof(InvoiceItemDeduction).ToUpper()}-{ClientName.ToUpper()}-LOG", true, "");
            }
            // This check does not depend on the email branch. The text carries only the type and
            // client names and no field values.
            if (SmsNumber != "")
            {
                await Utils.SendSMS(SmsNumber, $"--{nameof(InvoiceItemDeduction)} {ClientName}"
                , "", "5550000000", "", "");
            }
        } 
        

        /// <summary>
        /// Same layout as LogInvoiceItemDeduction, plus the customer's display name.
        /// tbl.CustomerDeductionBeneficiaryFK must be loaded, because it is dereferenced without a null check.
        /// </summary>
        public async Task LogInvoiceItemDeductionBeneficiary(InvoiceItemDeductionBeneficiary tbl, Utils.CrudAction action, string eMailAddresses = "", bool MessagingDisabled = false)
        {
            var ClientName = Utils.GetClientName();
            var mailAddresses = "";
            var SmsNumber = "";
            (mailAddresses, SmsNumber) = await Utils.GetEmailSmsAddress(tbl._TableName, tbl.EntryID, mailAddresses, SmsNumber);
            if (mailAddresses != "")
            {
                var InvoiceItemDeductionBeneficiaryEntryLogHtml = Environment.NewLine + nameof(InvoiceItemDeductionBeneficiary).PadRight(25)
                + (action == Utils.CrudAction.Create ? "-->CREATE" : "") + (action == Utils.CrudAction.Edit ? "-->EDIT" : "") + (action == Utils.CrudAction.Delete ? "-->DELETE" : "")
                ;
                InvoiceItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.EntryID).PadLeft(25) + ": " + tbl.EntryID.ToString() + "<br>";
                if (action == Utils.CrudAction.Create) InvoiceItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.CreatedBy).PadLeft(25) + ": " + tbl.CreatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Edit) InvoiceItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.UpdatedBy).PadLeft(25) + ": " + tbl.UpdatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Delete) InvoiceItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.UpdatedBy).PadLeft(25) + ": " + tbl.UpdatedBy.ToString() + "<br>";
                InvoiceItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.InvoiceItemFK).PadLeft(25) + ": " + tbl.InvoiceItemFK.ToString() + "<br>";
                // The name lines read the nested objects CorporateCorporateFK and
                // NoncorporateNoncorporateFK, so each must be loaded whenever its key has a value.
                // If both keys are set, both lines are written; if neither is set, no name line
                // appears.
                if (tbl.CustomerDeductionBeneficiaryFK.CorporateFK.HasValue) InvoiceItemDeductionBeneficiaryEntryLogHtml += "".PadLeft((25 - nameof(tbl.CustomerDeductionBeneficiaryFK).Length)) + "-->" + "Corperate: " + tbl.CustomerDeductionBeneficiaryFK.CorporateCorporateFK.CorporateFullName + "<br>";
                if (tbl.CustomerDeductionBeneficiaryFK.NoncorporateFK.HasValue) InvoiceItemDeductionBeneficiaryEntryLogHtml += "".PadLeft((25 - nameof(tbl.CustomerDeductionBeneficiaryFK).Length)) + "-->" + "Non-Cop: " + tbl.CustomerDeductionBeneficiaryFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br>";
                InvoiceItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.DeductionBeneficiaryFK).PadLeft(25) + ": " + tbl.DeductionBeneficiaryFK.ToString() + "<br>";
                InvoiceItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.DateStarted).PadLeft(25) + ": " + tbl.DateStarted.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                if (tbl.DateStopped.HasValue) InvoiceItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.DateStopped).PadLeft(25) + ": " + tbl.DateStopped.Value.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                // Here SysRef comes before DeductionID, the reverse of the order in
                // LogInvoiceItemDeduction.
                if (tbl.SysRef != null) InvoiceItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.SysRef).PadLeft(25) + ": " + tbl.SysRef + "<br>";
                if (tbl.DeductionID != null) InvoiceItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.DeductionID).PadLeft(25) + ": " + tbl.DeductionID + "<br>";
                // This key goes through the amount format, so it gets group separators: 12345 is
                // written as "12,345".
                if (tbl.DeductionBeneficiaryAccountFK.HasValue) InvoiceItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.DeductionBeneficiaryAccountFK).PadLeft(25) + ": " + tbl.DeductionBeneficiaryAccountFK.Value.ToString("#,##0.####") + "<br>";
                if (tbl.FixedAmount.HasValue) InvoiceItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.FixedAmount).PadLeft(25) + ": " + tbl.FixedAmount.Value.ToString("#,##0.####") + "<br>";
                if (tbl.ParentPercent.HasValue) InvoiceItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.ParentPercent).PadLeft(25) + ": " + tbl.ParentPercent.Value.ToString("#,##0.####") + "<br>";
                // ParentInvoiceItemFK is optional here. It uses the same separator format, so 1500
                // appears as "1,500".
                if (tbl.ParentInvoiceItemFK.HasValue) InvoiceItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.ParentInvoiceItemFK).PadLeft(25) + ": " + tbl.ParentInvoiceItemFK.Value.ToString("#,##0.####") + "<br>";
                if (tbl.Notes != null) InvoiceItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.Notes).PadLeft(25) + ": " + tbl.Notes + "<br>";
                var mail_to_emailaddress = mailAddresses;
                var mail_from_emailaddress = await CommonBusinessLogic.GetUserEmail();
                // The subject follows the same pattern: "INVOICEITEMDEDUCTIONBENEFICIARY-" +
                // upper-cased client + "-LOG".
                await Utils.SendMail(mail_to_emailaddress, mail_from_emailaddress, "", "", InvoiceItemDeductionBeneficiaryEntryLogHtml, $"{nameof(InvoiceItemDeductionBeneficiary).ToUpper()}-{ClientName.ToUpper()}-LOG", true, "");
            }
            if (SmsNumber != "")
            {
                await Utils.SendSMS(SmsNumber, $"--{nameof(InvoiceItemDeductionBeneficiary)} {ClientName}"
                , "", "5550000000", "", "");
            }
        }

        /// <summary>
        /// Notifies about an InvoicePaymentInstruction change, in the same layout as the other
        /// methods. PayeeFK, PayeeBankAccountFK and PaymentStartDate are always written; every
        /// other data field appears only when set.
        /// </summary>
        public async Task LogInvoicePaymentInstruction(InvoicePaymentInstruction tbl, Utils.CrudAction action, string eMailAddresses = "", bool MessagingDisabled = false)
        {
            var ClientName = Utils.GetClientName();
            var mailAddresses = "";
            var SmsNumber = "";
            (mailAddresses, SmsNumber) = await Utils.GetEmailSmsAddress(tbl._TableName, tbl.EntryID, mailAddresses, SmsNumber);
            if (mailAddresses != "")
            {
                var InvoicePaymentInstructionEntryLogHtml = Environment.NewLine + nameof(InvoicePaymentInstruction).PadRight(25)
                + (action == Utils.CrudAction.Create ? "-->CREATE" : "") + (action == Utils.CrudAction.Edit ? "-->EDIT" : "") + (action == Utils.CrudAction.Delete ? "-->DELETE" : "")
                ;
                InvoicePaymentInstructionEntryLogHtml += nameof(tbl.EntryID).PadLeft(25) + ": " + tbl.EntryID.ToString() + "<br>";
                if (action == Utils.CrudAction.Create) InvoicePaymentInstructionEntryLogHtml += nameof(tbl.CreatedBy).PadLeft(25) + ": " + tbl.CreatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Edit) InvoicePaymentInstructionEntryLogHtml += nameof(tbl.UpdatedBy).PadLeft(25) + ": " + tbl.UpdatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Delete) InvoicePaymentInstructionEntryLogHtml += nameof(tbl.UpdatedBy).PadLeft(25) + ": " + tbl.UpdatedBy.ToString() + "<br>";
                // PayeeFK is written with plain ToString, with no group separators. The optional
                // keys below use the separator format instead.
                InvoicePaymentInstructionEntryLogHtml += nameof(tbl.PayeeFK).PadLeft(25) + ": " + tbl.PayeeFK.ToString() + "<br>";
                // InvoiceItemFK is optional on a payment instruction, so an instruction with no
                // invoice item simply has no line for it.
                if (tbl.InvoiceItemFK.HasValue) InvoicePaymentInstructionEntryLogHtml += nameof(tbl.InvoiceItemFK).PadLeft(25) + ": " + tbl.InvoiceItemFK.Value.ToString("#,##0.####") + "<br>";
                if (tbl.PayerBankFK.HasValue) InvoicePaymentInstructionEntryLogHtml += nameof(tbl.PayerBankFK).PadLeft(25) + ": " + tbl.PayerBankFK.Value.ToString("#,##0.####") + "<br>";
                InvoicePaymentInstructionEntryLogHtml += nameof(tbl.PayeeBankAccountFK).PadLeft(25) + ": " + tbl.PayeeBankAccountFK.ToString() + "<br>";
                // The start date is always shown in the shared date format. The end date below is
                // added only when it has a value.
                InvoicePaymentInstructionEntryLogHtml += nameof(tbl.PaymentStartDate).PadLeft(25) + ": " + tbl.PaymentStartDate.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                if (tbl.PaymentEndDate.HasValue) InvoicePaymentInstructionEntryLogHtml += nameof(tbl.PaymentEndDate).PadLeft(25) + ": " + tbl.PaymentEndDate.Value.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                if (tbl.SysRef != null) InvoicePaymentInstructionEntryLogHtml += nameof(tbl.SysRef).PadLeft(25) + ": " + tbl.SysRef + "<br>";
                // Each fee and payee setting is written on its own only when set; nothing is
                // calculated here. For example, a record with only ProcessingFeePercent = 2.5
                // shows one line, "2.5", and no min, max or fixed lines.
                if (tbl.ProcessingFeePercent.HasValue) InvoicePaymentInstructionEntryLogHtml += nameof(tbl.ProcessingFeePercent).PadLeft(25) + ": " + tbl.ProcessingFeePercent.Value.ToString("#,##0.####") + "<br>";
                if (tbl.ProcessingFeeMinAmount.HasValue) InvoicePaymentInstructionEntryLogHtml += nameof(tbl.ProcessingFeeMinAmount).PadLeft(25) + ": " + tbl.ProcessingFeeMinAmount.Value.ToString("#,##0.####") + "<br>";
                if (tbl.ProcessingFeeFixedAmount.HasValue) InvoicePaymentInstructionEntryLogHtml += nameof(tbl.ProcessingFeeFixedAmount).PadLeft(25) + ": " + tbl.ProcessingFeeFixedAmount.Value.ToString("#,##0.####") + "<br>";
                if (tbl.ProcessingFeeMaxAmount.HasValue) InvoicePaymentInstructionEntryLogHtml += nameof(tbl.ProcessingFeeMaxAmount).PadLeft(25) + ": " + tbl.ProcessingFeeMaxAmount.Value.ToString("#,##0.####") + "<br>";
                if (tbl.PayeeAmountPercent.HasValue) InvoicePaymentInstructionEntryLogHtml += nameof(tbl.PayeeAmountPercent).PadLeft(25) + ": " + tbl.PayeeAmountPercent.Value.ToString("#,##0.####") + "<br>";
                if (tbl.PayeeAmountFixed.HasValue) InvoicePaymentInstructionEntryLogHtml += nameof(tbl.PayeeAmountFixed).PadLeft(25) + ": " + tbl.PayeeAmountFixed.Value.ToString("#,##0.####") + "<br>";
                var mail_to_emailaddress = mailAddresses;
                var mail_from_emailaddress = await CommonBusinessLogic.GetUserEmail();
                // This is the same awaited send as the other methods, so a failure in SendMail
                // reaches this method's caller through the returned task.
                await Utils.SendMail(mail_to_emailaddress, mail_from_emailaddress, "", "", InvoicePaymentInstructionEntryLogHtml, $"{nameof(InvoicePaymentInstruction).ToUpper()}-{ClientName.ToUpper()}-LOG", true, "");
            }
            // The SMS text is "--InvoicePaymentInstruction " followed by the client name.
            if (SmsNumber != "")
            {
                await Utils.SendSMS(SmsNumber, $"--{nameof(InvoicePaymentInstruction)} {ClientName}"
                , "", "5550000000", "", "");
            }
        } 
    
        /// <summary>
        /// Notifies about a PayItemDeductionBeneficiary change. Unlike the other three methods, it
        /// starts the mail and SMS sends without awaiting them, so the returned task can complete
        /// before delivery finishes.
        /// </summary>
        public async Task LogPayItemDeductionBeneficiary(PayItemDeductionBeneficiary tbl, Utils.CrudAction action, string eMailAddresses = "", bool MessagingDisabled = false)
        {
            var ClientName = Utils.GetClientName();
            var mailAddresses = "";
            var SmsNumber = "";
            (mailAddresses, SmsNumber) = await Utils.GetEmailSmsAddress(tbl._TableName, tbl.EntryID, mailAddresses, SmsNumber);
            if (mailAddresses != "")
            {
                var PayItemDeductionBeneficiaryEntryLogHtml = Environment.NewLine + nameof(PayItemDeductionBeneficiary).PadRight(25)
                + (action == Utils.CrudAction.Create ? "-->CREATE" : "") + (action == Utils.CrudAction.Edit ? "-->EDIT" : "") + (action == Utils.CrudAction.Delete ? "-->DELETE" : "")
                ;
                PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.EntryID).PadLeft(25) + ": " + tbl.EntryID.ToString() + "<br>";
                if (action == Utils.CrudAction.Create) PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.CreatedBy).PadLeft(25) + ": " + tbl.CreatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Edit) PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.UpdatedBy).PadLeft(25) + ": " + tbl.UpdatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Delete) PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.UpdatedBy).PadLeft(25) + ": " + tbl.UpdatedBy.ToString() + "<br>";
                // PayItemFK is always written, taking the place of InvoiceItemFK in the invoice
                // variants.
                PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.PayItemFK).PadLeft(25) + ": " + tbl.PayItemFK.ToString() + "<br>";
                // CustomerDeductionBeneficiaryFK is an object here, not a number. This line shows
                // whatever its ToString gives, and the lines below read CorporateFK and
                // NoncorporateFK from it, so it must be loaded.
                PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.CustomerDeductionBeneficiaryFK).PadLeft(25) + ": " + tbl.CustomerDeductionBeneficiaryFK.ToString() + "<br>";
                // If both the corporate and the non-corporate key are set, both name lines are
                // written, each reading its own nested object.
                if (tbl.CustomerDeductionBeneficiaryFK.CorporateFK.HasValue) PayItemDeductionBeneficiaryEntryLogHtml += "".PadLeft((25 - nameof(tbl.CustomerDeductionBeneficiaryFK).Length)) + "-->" + "Corperate: " + tbl.CustomerDeductionBeneficiaryFK.CorporateCorporateFK.CorporateFullName + "<br>";
                if (tbl.CustomerDeductionBeneficiaryFK.NoncorporateFK.HasValue) PayItemDeductionBeneficiaryEntryLogHtml += "".PadLeft((25 - nameof(tbl.CustomerDeductionBeneficiaryFK).Length)) + "-->" + "Non-Cop: " + tbl.CustomerDeductionBeneficiaryFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br>";
                PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.DeductionBeneficiaryFK).PadLeft(25) + ": " + tbl.DeductionBeneficiaryFK.ToString() + "<br>";
                PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.DateStarted).PadLeft(25) + ": " + tbl.DateStarted.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                if (tbl.DateStopped.HasValue) PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.DateStopped).PadLeft(25) + ": " + tbl.DateStopped.Value.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                if (tbl.SysRef != null) PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.SysRef).PadLeft(25) + ": " + tbl.SysRef + "<br>";
                if (tbl.DeductionID != null) PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.DeductionID).PadLeft(25) + ": " + tbl.DeductionID + "<br>";
                // Unlike LogInvoiceItemDeductionBeneficiary, this key uses plain ToString, so
                // 12345 appears as "12345" rather than "12,345".
                if (tbl.DeductionBeneficiaryAccountFK.HasValue) PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.DeductionBeneficiaryAccountFK).PadLeft(25) + ": " + tbl.DeductionBeneficiaryAccountFK.Value.ToString() + "<br>";
                if (tbl.FixedAmount.HasValue) PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.FixedAmount).PadLeft(25) + ": " + tbl.FixedAmount.Value.ToString("#,##0.####") + "<br>";
                if (tbl.ParentPercent.HasValue) PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.ParentPercent).PadLeft(25) + ": " + tbl.ParentPercent.Value.ToString("#,##0.####") + "<br>";
                // ParentPayItemFK keeps the separator format, so 1500 appears as "1,500".
                if (tbl.ParentPayItemFK.HasValue) PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.ParentPayItemFK).PadLeft(25) + ": " + tbl.ParentPayItemFK.Value.ToString("#,##0.####") + "<br>";
                if (tbl.Notes != null) PayItemDeductionBeneficiaryEntryLogHtml += nameof(tbl.Notes).PadLeft(25) + ": " + tbl.Notes + "<br>";
                var mail_to_emailaddress = mailAddresses;
                var mail_from_emailaddress = await CommonBusinessLogic.GetUserEmail();
                // The discard starts SendMail without awaiting it. This method goes on at once,
                // and an exception from the send is not passed to this method's caller.
                _ = Utils.SendMail(mail_to_emailaddress, mail_from_emailaddress, "", "", PayItemDeductionBeneficiaryEntryLogHtml, $"{nameof(PayItemDeductionBeneficiary).ToUpper()}-{ClientName.ToUpper()}-LOG", true, "");
            }
            if (SmsNumber != "")
            {
                // The SMS send is also started without awaiting. When both channels are set, the
                // mail and SMS sends can therefore be running at the same time.
                _ = Utils.SendSMS(SmsNumber, $"--{nameof(PayItemDeductionBeneficiary)} {ClientName}"
                , "", "5550000000", "", "");
            }
        } 
    }
}
