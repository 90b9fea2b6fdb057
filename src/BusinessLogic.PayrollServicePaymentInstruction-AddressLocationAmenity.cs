/*
 * Sends e-mail and SMS notices after a record of one of several kinds is created, edited or
 * deleted. Each method first calls GetEmailSmsAddress with the model's table name and EntryID to
 * get a sender e-mail address and a mobile number. It then builds an HTML body joined with <BR>
 * breaks and mails it through SendMail from that address to the current user's address, which
 * CommonBusinessLogic.GetUserEmail supplies. A non-empty mobile number gets a short fixed-text SMS
 * through SendSMS. The two channels are checked separately, so a record can produce both notices,
 * one, or none.
 */
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Data.SqlClient;
using System.Linq.Dynamic;
using System.Data.Entity;
using System.IO;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.Web.Hosting;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task Create_UpdatePayrollServicePaymentInstruction(PayrollServicePaymentInstruction model, CrudAction crudAction)
        {
            // The client name appears upper-cased in the e-mail subject and unchanged in the SMS
            // text.
            string ClientName = GetClientName(); // for SMS
            string mailAddress = "";
            string mobileNo = "";

            (mailAddress, mobileNo) = await GetEmailSmsAddress(model._TableName, model.EntryID, mailAddress, mobileNo);

            // An empty address from the lookup means no e-mail is sent; the body is built only
            // when it will be mailed.
            if (mailAddress != "")
            {
                // Each field is added as its own <BR>-wrapped line, so the body reads as one field
                // per line in an HTML mail.
                string mailBody = "<BR>PAYROLL SERVICE PAYMENT INSTRUCTION";
                mailBody = mailBody + "<BR>EntryID = " + model.EntryID + "<BR>";
                // At most one of these three lines matches, depending on crudAction. A delete
                // reports model.UpdatedBy as the one who deleted the record, so that field must
                // hold the deleting user. Any other crudAction value adds no audit line.
                if (crudAction == CrudAction.Create) mailBody = mailBody + "<BR>CreatedBy = " + model.CreatedBy + "<BR>";
                if (crudAction == CrudAction.Edit) mailBody = mailBody + "<BR>UpdatedBy = " + model.UpdatedBy + "<BR>";
                if (crudAction == CrudAction.Delete) mailBody = mailBody + "<BR>DeletedBy = " + model.UpdatedBy + "<BR>";
                // The employee key is resolved to a full name instead of printing the raw key.
                mailBody = mailBody + "<BR>SERVICE MEMBER ... " + CommonBusinessLogic.CustomerFullName(model.CustomerEmployeeFK) + "<BR>";
                // Nullable fields are written only when they hold a value, so a missing field
                // drops out of the mail rather than showing a blank. "N2" formats in the current
                // culture with two decimals and group separators; in an en-US culture, 1234
                // becomes "1,234.00".
                if (model.PayrollServiceFK != null) mailBody = mailBody + "<BR>PayrollServiceFK = " + model.PayrollServiceFK.Value.ToString("N2") + "<BR>";
                if (model.EmployerBankFK != null) mailBody = mailBody + "<BR>EmployerBankFK = " + model.EmployerBankFK.Value.ToString("N2") + "<BR>";
                // Non-nullable keys are concatenated directly, with no numeric formatting.
                mailBody = mailBody + "<BR>PayeeBankAccountFK = " + model.PayeeBankAccountFK + "<BR>";

                // "dddd MMMM yyyy" gives the weekday name, the month name and the four-digit year,
                // with no day-of-month number.
                mailBody = mailBody + "<BR>PaymentStartDate = " + model.PaymentStartDate.ToString("dddd MMMM yyyy") + "<BR>";
                if (model.PaymentEndDate != null) mailBody = mailBody + "<BR>PaymentEndDate = " + model.PaymentEndDate.Value.ToString("dddd MMMM yyyy") + "<BR>";
                if (model.PayItemFK != null) mailBody = mailBody + "<BR>PayItemFK = " + model.PayItemFK.Value.ToString("N2") + "<BR>";
                // SysRef is appended as text, unformatted.
                if(model.SysRef != null) mailBody = mailBody + "<BR>SysRef = " + model.SysRef + "<BR>";
                if (model.ProcessingFeePercent != null) mailBody = mailBody + "<BR>ProcessingFeePercent = " + model.ProcessingFeePercent.Value.ToString("N2") + "<BR>";
                if (model.ProcessingFeeMinAmount != null) mailBody = mailBody + "<BR>ProcessingFeeMinAmount = " + model.ProcessingFeeMinAmount.Value.ToString("N2") + "<BR>";
                if (model.ProcessingFeeFixedAmount != null) mailBody = mailBody + "<BR>ProcessingFeeFixedAmount = " + model.ProcessingFeeFixedAmount.Value.ToString("N2") + "<BR>";
                if (model.ProcessingFeeMaxAmount != null) mailBody = mailBody + "<BR>ProcessingFeeMaxAmount = " + model.ProcessingFeeMaxAmount.Value.ToString("N2") + "<BR>";
                if (model.PayeeAmountPercent != null) mailBody = mailBody + "<BR>PayeeAmountPercent = " + model.PayeeAmountPercent.Value.ToString("N2") + "<BR>";
                if (model.PayeeAmountFixed != null) mailBody = mailBody + "<BR>PayeeAmountFixed = " + model.PayeeAmountFixed.Value.ToString("N2") + "<BR>";

                // The address from the lookup is the sender and the signed-in user's address is
                // the recipient. GetUserEmail is awaited only when a mail will actually be sent.
                string fromMailAddress = mailAddress;
                string CustomerEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject names the client and the kind of record.
                await SendMail(fromMailAddress, CustomerEmail, "", "", mailBody,
                    "LanriTo " + ClientName.ToUpper() + " FOR PAYROLL SERVICE PAYMENT INSTRUCTION", true, "");
            }

            // The SMS carries fixed text and the client name only, with no field values from the
            // record.
            if (mobileNo != "")
            {
                // The same literal code is passed as the last argument in every SendSMS call in
                // these methods.
                await SendSMS(mobileNo, "LanriTo PAYROLL SERVICE PAYMENT INSTRUCTION UPD BY " + ClientName + " IN COB", "", "9421");
            }
        }

        /// <summary>
        /// Follows the same lookup, body-building and send sequence as the payment instruction
        /// notice, applied to a recurring payroll member.
        /// </summary>
        public async Task Create_UpdatePayrollServiceRecurringMembers(PayrollServiceRecurringMembers model, CrudAction crudAction, string remarks, bool sendEmail)
        {
            string ClientName = GetClientName(); // for SMS
            string mailAddress = "";
            string mobileNo = "";

            (mailAddress, mobileNo) = await GetEmailSmsAddress(model._TableName, model.EntryID, mailAddress, mobileNo);

            if (mailAddress != "")
            {
                string mailBody = "<BR>PAYROLL SERVICE RECURRING MEMBER";
                mailBody = mailBody + "<BR>EntryID = " + model.EntryID + "<BR>";
                if (crudAction == CrudAction.Create) mailBody = mailBody + "<BR>CreatedBy = " + model.CreatedBy + "<BR>";
                if (crudAction == CrudAction.Edit) mailBody = mailBody + "<BR>UpdatedBy = " + model.UpdatedBy + "<BR>";
                if (crudAction == CrudAction.Delete) mailBody = mailBody + "<BR>DeletedBy = " + model.UpdatedBy + "<BR>";
                // The recurring-schedule key is printed as a raw value, while the employee key on
                // the next line is resolved to a name.
                mailBody = mailBody + "<BR>PAYROLL SERVICE RECURRING FK ... " + model.PayrollServiceRecurringFK + "<BR>";
                mailBody = mailBody + "<BR>SERVICE MEMBER ... " + CommonBusinessLogic.CustomerFullName(model.CustomerEmployeeFK) + "<BR>";
                if(model.PayItemFK != null) mailBody = mailBody + "<BR>PayItemFK = " + model.PayItemFK.Value.ToString("N2") + "<BR>";
                // Booleans concatenate as "True" or "False".
                mailBody = mailBody + "<BR>IsDeduction = " + model.IsDeduction + "<BR>";
                if(model.ItemAmount != null) mailBody = mailBody + "<BR>ItemAmount = " + model.ItemAmount.Value.ToString("N2") + "<BR>";
                if (model.ItemRate != null) mailBody = mailBody + "<BR>ItemRate = " + model.ItemRate.Value.ToString("N2") + "<BR>";
                mailBody = mailBody + "<BR>PayrollStartDate = " + model.PayrollStartDate.ToString("dddd MMMM yyyy") + "<BR>";
                if(model.PayrollEndDate != null) mailBody = mailBody + "<BR>PayrollEndDate = " + model.PayrollEndDate.Value.ToString("dddd MMMM yyyy") + "<BR>";
                // Every frequency flag is listed on its own line, whatever its value, so the
                // reader sees the whole set.
                mailBody = mailBody + "<BR>IsDaily = " + model.IsDaily + "<BR>";
                mailBody = mailBody + "<BR>IsWeekly = " + model.IsWeekly + "<BR>";
                mailBody = mailBody + "<BR>IsMonthly = " + model.IsMonthly + "<BR>";
                mailBody = mailBody + "<BR>IsQuarterly = " + model.IsQuarterly + "<BR>";
                mailBody = mailBody + "<BR>IsAnnual = " + model.IsAnnual + "<BR>";
                if(model.LastPaidDate != null) mailBody = mailBody + "<BR>LastPaidDate = " + model.LastPaidDate.Value.ToString("dddd MMMM yyyy") + "<BR>";
                if (model.DeductionBeneficiaryFK != null) mailBody = mailBody + "<BR>DeductionBeneficiaryFK = " + model.DeductionBeneficiaryFK.Value.ToString("N2") + "<BR>";
                // Client notes go into the HTML body unchanged.
                if (model.Notes != null) mailBody = mailBody + "<BR>Client Notes = " + model.Notes + "<BR>";
                if (model.SysRef != null) mailBody = mailBody + "<BR>SysRef = " + model.SysRef + "<BR>";
                if (model.DeductionBeneficiaryAccountFK != null) mailBody = mailBody + "<BR>DeductionBeneficiaryAccountFK = " + model.DeductionBeneficiaryAccountFK.Value.ToString("N2") + "<BR>";

                string fromMailAddress = mailAddress;
                string CustomerEmail = await CommonBusinessLogic.GetUserEmail();

                await SendMail(fromMailAddress, CustomerEmail, "", "", mailBody,
                    "LanriTo " + ClientName.ToUpper() + " FOR PAYROLL SERVICE RECURRING MEMBER", true, "");
            }

            if (mobileNo != "")
            {
                await SendSMS(mobileNo, "LanriTo PAYROLL SERVICE RECURRING MEMBER UPD BY " + ClientName + " IN COB", "", "9421");
            }
        }

        /// <summary>
        /// Follows the same lookup and send sequence for a bill payment instruction.
        /// </summary>
        public async Task Create_UpdateBillPaymentInstruction(BillPaymentInstruction model, CrudAction crudAction, string remarks, bool sendEmail)
        {
            string ClientName = GetClientName(); // for SMS
            string mailAddress = "";
            string mobileNo = "";

            (mailAddress, mobileNo) = await GetEmailSmsAddress(model._TableName, model.EntryID, mailAddress, mobileNo);

            if (mailAddress != "")
            {
                string mailBody = "<BR>BILL PAYMENT INSTRUCTION";
                mailBody = mailBody + "<BR>EntryID = " + model.EntryID + "<BR>";
                if (crudAction == CrudAction.Create) mailBody = mailBody + "<BR>CreatedBy = " + model.CreatedBy + "<BR>";
                if (crudAction == CrudAction.Edit) mailBody = mailBody + "<BR>UpdatedBy = " + model.UpdatedBy + "<BR>";
                if (crudAction == CrudAction.Delete) mailBody = mailBody + "<BR>DeletedBy = " + model.UpdatedBy + "<BR>";
                // The biller is shown as its raw key, not a resolved name.
                mailBody = mailBody + "<BR>BILLER ... " + model.BillerFK + "<BR>";
                if (model.BillHeaderFK != null) mailBody = mailBody + "<BR>BillHeaderFK = " + model.BillHeaderFK.Value.ToString("N2") + "<BR>";
                if (model.PayerBankFK != null) mailBody = mailBody + "<BR>PayerBankFK = " + model.PayerBankFK.Value.ToString("N2") + "<BR>";
                mailBody = mailBody + "<BR>PayeeBankAccountFK = " + model.PayeeBankAccountFK + "<BR>";

                // PaymentStartDate is nullable here. When it is null, ?. yields null and string
                // concatenation treats that as empty, so the line still appears with no date after
                // the equals sign.
                mailBody = mailBody + "<BR>PaymentStartDate = " + model.PaymentStartDate?.ToString("dddd MMMM yyyy") + "<BR>";
                if (model.PaymentEndDate != null) mailBody = mailBody + "<BR>PaymentEndDate = " + model.PaymentEndDate.Value.ToString("dddd MMMM yyyy") + "<BR>";
                if (model.SysRef != null) mailBody = mailBody + "<BR>SysRef = " + model.SysRef + "<BR>";
                if (model.BillItemFK != null) mailBody = mailBody + "<BR>BillItemFK = " + model.BillItemFK.Value.ToString("N2") + "<BR>";
                if (model.ProcessingFeePercent != null) mailBody = mailBody + "<BR>ProcessingFeePercent = " + model.ProcessingFeePercent.Value.ToString("N2") + "<BR>";
                if (model.ProcessingFeeMinAmount != null) mailBody = mailBody + "<BR>ProcessingFeeMinAmount = " + model.ProcessingFeeMinAmount.Value.ToString("N2") + "<BR>";
                if (model.ProcessingFeeFixedAmount != null) mailBody = mailBody + "<BR>ProcessingFeeFixedAmount = " + model.ProcessingFeeFixedAmount.Value.ToString("N2") + "<BR>";
                if (model.ProcessingFeeMaxAmount != null) mailBody = mailBody + "<BR>ProcessingFeeMaxAmount = " + model.ProcessingFeeMaxAmount.Value.ToString("N2") + "<BR>";
                if (model.PayeeAmountPercent != null) mailBody = mailBody + "<BR>PayeeAmountPercent = " + model.PayeeAmountPercent.Value.ToString("N2") + "<BR>";
                if (model.PayeeAmountFixed != null) mailBody = mailBody + "<BR>PayeeAmountFixed = " + model.PayeeAmountFixed.Value.ToString("N2") + "<BR>";
                
                string fromMailAddress = mailAddress;
                string CustomerEmail = await CommonBusinessLogic.GetUserEmail();

                await SendMail(fromMailAddress, CustomerEmail, "", "", mailBody,
                    "LanriTo " + ClientName.ToUpper() + " FOR BILL PAYMENT INSTRUCTION", true, "");
            }

            if (mobileNo != "")
            {
                // This SMS text says ADDED for every crudAction, including edits and deletes.
                await SendSMS(mobileNo, "LanriTo BILL PAYMENT INSTRUCTION ADDED BY " + ClientName + " IN COB", "", "9421");
            }

        }

        /// <summary>
        /// Looks up addresses the same way, then composes a change note and a short plain-text body
        /// from the entry, its address key and the supplied UserName.
        /// </summary>
        public async Task Create_UpdateAddressLocationAmenity(AddressLocationAmenity model, CrudAction crudAction, string UserName, bool sendEmail)
        {
            string ClientName = GetClientName(); // for SMS
            string mailAddress = "";
            string mobileNo = "";

            (mailAddress, mobileNo) = await GetEmailSmsAddress(model._TableName, model.EntryID, mailAddress, mobileNo);

            if (mailAddress != "")
            {
                // Notes receives a value only when crudAction is Create, Edit or Delete.
                string Notes;
                if (crudAction == CrudAction.Create) Notes = "NEW ADDRESS LOCATION AMENITY ADDED";
                if (crudAction == CrudAction.Edit) Notes = "ADDRESS LOCATION AMENITY UPDATED";
                if (crudAction == CrudAction.Delete) Notes = "ADDRESS LOCATION AMENITY DELETED";

                // The body uses "\n" rather than <BR> and fits on one line apart from that break.
                var mailBody = "ENTRY ID = " + model.EntryID.ToString() + ", MasterEntryID OF ADDRESS LOCATION AMENITY = " +
                    model.AddressFK.ToString() + ", \n COMPLETED BY " + UserName;
            }
        }

        /// <summary>
        /// Returns a completed task and sends no notices for outlet counter cash flows.
        /// </summary>
        public async Task Create_UpdateOutletCounterCashFlows(OutletCounterCashFlows model, CrudAction crudAction)
        {
            // Awaiting a zero-length delay finishes at once and gives the async method an await.
            await Task.Delay(0);
        }

        /// <summary>
        /// Notifies about a health insurance policy holder intimation with a fixed body and an
        /// action-specific subject, plus an SMS.
        /// </summary>
        public async Task Create_UpdateHealthInsurancePolicyHolderIntimation(HealthInsurancePolicyHolderIntimation model, CrudAction crudAction)
        {
            string ClientName = GetClientName(); // for SMS
            string mailAddress = "";
            string mobileNo = "";

            // Created, edited and deleted records are all looked up with GetEmailSmsAddress
            // (there is no separate lookup for updates).
            if (crudAction == CrudAction.Create)
            {
                (mailAddress, mobileNo) = await GetEmailSmsAddress(model._TableName, model.EntryID, mailAddress, mobileNo);
            }
            else
            {
                (mailAddress, mobileNo) = await GetEmailSmsAddress(model._TableName, model.EntryID, mailAddress, mobileNo);
            }

            // The body holds no field values from the model, only a fixed phrase and the client
            // name.
            if (mailAddress != "")
            {
                string mailBody = "SECURITY FEES POLICY HOLDER INTIMATION BY " + ClientName + " IN COB";
                // The plain subject is the fallback when crudAction matches none of the three
                // cases below; otherwise one of them replaces it.
                string mailSubject = "HEALTH INSURANCE POLICY HOLDER INTIMATION";
                if (crudAction == CrudAction.Create) mailSubject = "HEALTH INSURANCE POLICY HOLDER INTIMATION ADDED";
                if (crudAction == CrudAction.Edit) mailSubject = "HEALTH INSURANCE POLICY HOLDER INTIMATION UPDATED";
                if (crudAction == CrudAction.Delete) mailSubject = "HEALTH INSURANCE POLICY HOLDER INTIMATION DELETED";

                string fromMailAddress = mailAddress;
                string CustomerEmail = await CommonBusinessLogic.GetUserEmail();

                // The single-line body is wrapped in <BR> here instead of at construction.
                await SendMail(fromMailAddress, CustomerEmail, "", "", "<BR>" + mailBody + "<BR>", mailSubject, true, "");
            }

            // The SMS text is the same for create, edit and delete.
            if (mobileNo != "")
            {
                await SendSMS(mobileNo, "HEALTH INSURANCE POLICY HOLDER INTIMATION BY " + ClientName + " IN COB", "", "9421");
            }

        }

    }
}
