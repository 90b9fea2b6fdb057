/*
 * Builds the same kind of quoted, comma-joined change set for a wedding registration fee payment
 * and mails it as an audit record with the current user's email. Keys follow a fixed order:
 * identifier, acting user, parent fee key, amount, dates, bank account, payer, then references.
 * Fields that may be absent are skipped rather than written empty, except PaymentRef. Client name
 * and email are looked up only after the text is complete.
 */
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task LogWeddingRegistrationFeePaymentAudit(WeddingRegistrationPayment WeddingRegistrationFeePayment, MyCode.Utils.CrudAction action, string WeddingRegistrationFeeSysRef, bool IsSettled)
        {
            if (action == MyCode.Utils.CrudAction.Create) { }
            if (action == MyCode.Utils.CrudAction.Edit) { }
            if (action == MyCode.Utils.CrudAction.Delete) { }

            var _changeSet = "{";
            _changeSet += @"""EntryID"":""" + WeddingRegistrationFeePayment.EntryID.ToString() + "\"";
            // As in the fee audit, Edit and Delete both write UpdatedBy, while Create writes
            // CreatedBy.
            if (action == MyCode.Utils.CrudAction.Create) _changeSet += @",""CreatedBy"":""" + WeddingRegistrationFeePayment.CreatedBy.ToString() + "\"";
            if (action == MyCode.Utils.CrudAction.Edit) _changeSet += @",""UpdatedBy"":""" + WeddingRegistrationFeePayment.UpdatedBy.ToString() + "\"";
            if (action == MyCode.Utils.CrudAction.Delete) _changeSet += @",""UpdatedBy"":""" + WeddingRegistrationFeePayment.UpdatedBy.ToString() + "\"";
            _changeSet += @",""WeddingRegistrationFeeFK"":""" + WeddingRegistrationFeePayment.WeddingRegistrationFeeFK.ToString() + "\"";
            // Formatted to two decimals, so 250.5 becomes "250.50".
            _changeSet += @",""Amount"":""" + WeddingRegistrationFeePayment.Amount.ToString("0.00") + "\"";
            // TransDate is always present and written as four-digit year, month and day, while
            // ValueDate below appears only when it has a value.
            _changeSet += @",""TransDate"":""" + WeddingRegistrationFeePayment.TransDate.ToString("yyyy-MM-dd") + "\"";
            if (WeddingRegistrationFeePayment.ValueDate.HasValue)
                _changeSet += @",""ValueDate"":""" + WeddingRegistrationFeePayment.ValueDate.Value.ToString("yyyy-MM-dd") + "\"";
            _changeSet += @",""BankAccountFK"":""" + WeddingRegistrationFeePayment.BankAccountFK.ToString() + "\"";
            // ToString on a nullable that has a value returns the underlying value's text, so
            // PaidBy appears as a plain value.
            if (WeddingRegistrationFeePayment.PaidBy.HasValue) _changeSet += @",""PaidBy"":""" + WeddingRegistrationFeePayment.PaidBy.ToString() + "\"";
            // PaymentRef is always written; a null reference becomes an empty string value.
            _changeSet += @",""PaymentRef"":""" + WeddingRegistrationFeePayment.PaymentRef + "\"";
            if (WeddingRegistrationFeePayment.ReceiptRef != null)
                _changeSet += @",""ReceiptRef"":""" + WeddingRegistrationFeePayment.ReceiptRef + "\"";
            // Unlike the fee audit, Notes is left out when null.
            if (WeddingRegistrationFeePayment.Notes != null)
                _changeSet += @",""Notes"":""" + WeddingRegistrationFeePayment.Notes + "\"";
            if (WeddingRegistrationFeePayment.SysRef != null)
                _changeSet += @",""SysRef"":""" + WeddingRegistrationFeePayment.SysRef + "\"";
            _changeSet += "}";

            var clientName = MyCode.Utils.GetClientName();
            string cEmail = await CommonBusinessLogic.GetUserEmail();

            // The subject starts with the upper-cased client name so records from different
            // clients can be told apart.
            await MyCode.Utils.SendMail("[ERPWEB BL Logger]", cEmail, "", "", _changeSet,
                $"{clientName.ToUpper()}-[ERPWEBAuditDB] WeddingRegistrationFeePayment            - Record", true, "", Array.Empty<string>());
        }
    }
}
