/*
 * Builds and emails plain activity reports for civil-registration records: death registration
 * payments, divorce registration fees and payments, probate application fees and probate
 * beneficiaries. Each Notify method takes one record and the CRUD action and appends "Field =
 * value" pairs, each ended by an HTML line break, into one string. It then gets the client name
 * and the current user's email and awaits SendMail with that string as the body. The subject names
 * the client in upper case and the kind of record. The methods share no state, are static and can
 * be called in any order; each awaits its mail before its task completes.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Reports a death registration payment. Fields go in a fixed order: EntryID, then the user
        /// line for the action, then the fee link, amount, dates, bank account, payer and
        /// references, so every report for this kind of record reads the same way.
        /// </summary>
        public async static Task NotifyDeathRegistrationPaymentActivity(DeathRegistrationPayment M_CivilRegistrationFee, CrudAction action)
        {
            // The body grows by string concatenation, one field per step. A field that is skipped
            // leaves no empty line behind.
            string TransactionHistory = "";
            
            TransactionHistory = TransactionHistory + "EntryID = " + M_CivilRegistrationFee.EntryID.ToString() + "<br />";
            // Only one of these three checks can match, because action holds one value. Create
            // reports CreatedBy, while Edit and Delete both report UpdatedBy. Any other action
            // adds no user line at all.
            if (action == CrudAction.Create) TransactionHistory += "CreatedBy = " + M_CivilRegistrationFee.CreatedBy.ToString() + "<br />";
            if (action == CrudAction.Edit) TransactionHistory += "UpdatedBy = " + M_CivilRegistrationFee.UpdatedBy.ToString() + "<br />";
            if (action == CrudAction.Delete) TransactionHistory += "UpdatedBy = " + M_CivilRegistrationFee.UpdatedBy.ToString() + "<br />";
            TransactionHistory = TransactionHistory + "DeathRegistrationFeeFK = " + M_CivilRegistrationFee.DeathRegistrationFeeFK.ToString() + "<br />";
            // The custom format always shows two decimals and groups thousands. For example,
            // 1234.5 becomes "1,234.50" and 0 becomes "0.00", with separators taken from the
            // current culture.
            TransactionHistory = TransactionHistory + "Amount = " + M_CivilRegistrationFee.Amount.ToString("#,##0.00") + "<br />";
            // TransDate is always written. It uses the shared Constants.DateFormat, so all dates
            // in these mails look alike.
            TransactionHistory = TransactionHistory + "TransDate = " + M_CivilRegistrationFee.TransDate.ToString(Constants.DateFormat) + "<br />";
            // ValueDate and PaidBy are nullable. When either has no value, its whole line is left
            // out instead of printing an empty value.
            if (M_CivilRegistrationFee.ValueDate.HasValue) TransactionHistory = TransactionHistory + "ValueDate = " + M_CivilRegistrationFee.ValueDate.Value.ToString(Constants.DateFormat) + "<br />";
            TransactionHistory = TransactionHistory + "BankAccountFK = " + M_CivilRegistrationFee.BankAccountFK.ToString() + "<br />";
            if (M_CivilRegistrationFee.PaidBy.HasValue) TransactionHistory = TransactionHistory + "PaidBy = " + M_CivilRegistrationFee.PaidBy.ToString() + "<br />";
            // PaymentRef is appended with no null check. In C# a null string concatenates as
            // empty, so the line then reads "PaymentRef = " with nothing after it.
            TransactionHistory = TransactionHistory + "PaymentRef = " + M_CivilRegistrationFee.PaymentRef + "<br />";
            // ReceiptRef, Notes and SysRef appear only when they are non-null. An empty string
            // still passes these checks and prints an empty value.
            if (M_CivilRegistrationFee.ReceiptRef!=null) TransactionHistory = TransactionHistory + "ReceiptRef = " + M_CivilRegistrationFee.ReceiptRef + "<br />";
            if (M_CivilRegistrationFee.Notes != null) TransactionHistory = TransactionHistory + "Notes = " + M_CivilRegistrationFee.Notes + "<br />";
            if (M_CivilRegistrationFee.SysRef != null) TransactionHistory = TransactionHistory + "SysRef = " + M_CivilRegistrationFee.SysRef + "<br />";
            // The client name is upper-cased for the subject. A client named "acme" gives a
            // subject of "[ERP  -  ACME] Death Registration Payment Activity", keeping the doubled
            // spaces around the dash.
            string ClientName = GetClientName();
            // The recipient is the email looked up for the current user, and it is awaited before
            // sending. The mail therefore goes to whoever triggered the activity, not to a fixed
            // list.
            string GetEmail = await CommonBusinessLogic.GetUserEmail();
            await SendMail("support@erp-mailer.example", GetEmail, "", "", TransactionHistory, "[ERP  -  " + ClientName.ToUpper() + "] Death Registration Payment Activity", true);
            
        }
        public async static Task AuditDivorceRegistrationFee(DivorceRegistrationFee M_CivilRegistrationFee, CrudAction action)
        {
        }
        /// <summary>
        /// Reports a divorce registration fee. Unlike the payment reports, it has no transaction
        /// date, bank or payer lines; instead it has an optional DueDate and WebGUID after the
        /// amount.
        /// </summary>
        public async static Task NotifyDivorceRegistrationFeeActivity(DivorceRegistrationFee M_CivilRegistrationFee, CrudAction action)
        {
            string TransactionHistory = "";
            

                TransactionHistory = TransactionHistory + "EntryID = " + M_CivilRegistrationFee.EntryID.ToString() + "<br />";
                if (action == CrudAction.Create) TransactionHistory += "CreatedBy = " + M_CivilRegistrationFee.CreatedBy.ToString() + "<br />";
                if (action == CrudAction.Edit) TransactionHistory += "UpdatedBy = " + M_CivilRegistrationFee.UpdatedBy.ToString() + "<br />";
                if (action == CrudAction.Delete) TransactionHistory += "UpdatedBy = " + M_CivilRegistrationFee.UpdatedBy.ToString() + "<br />";
                // DivorceFK links the fee to the divorce record itself. The payment report instead
                // links to the fee through DivorceRegistrationFeeFK.
                TransactionHistory = TransactionHistory + "DivorceFK = " + M_CivilRegistrationFee.DivorceFK.ToString() + "<br />";
                TransactionHistory = TransactionHistory + "Amount = " + M_CivilRegistrationFee.Amount.ToString("#,##0.00") + "<br />";
                if (M_CivilRegistrationFee.DueDate.HasValue) TransactionHistory = TransactionHistory + "DueDate = " + M_CivilRegistrationFee.DueDate.Value.ToString(Constants.DateFormat) + "<br />";
                if (M_CivilRegistrationFee.WebGUID != null) TransactionHistory = TransactionHistory + "WebGUID = " + M_CivilRegistrationFee.WebGUID + "<br />";
                // In the fee reports, Notes is written unconditionally. A null value therefore
                // still produces a "Notes = " line, unlike the payment reports, which leave the
                // line out.
                TransactionHistory = TransactionHistory + "Notes = " + M_CivilRegistrationFee.Notes + "<br />";
                if (M_CivilRegistrationFee.SysRef != null) TransactionHistory = TransactionHistory + "SysRef = " + M_CivilRegistrationFee.SysRef + "<br />";
                string ClientName = GetClientName();
                string GetEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail("support@erp-mailer.example", GetEmail, "", "", TransactionHistory, "[ERP  -  " + ClientName.ToUpper() + "] Divorce Registration Fee Activity", true);
            
        }
        public async static Task AuditDivorceRegistrationPayment(DivorceRegistrationPayment M_CivilRegistrationFee, CrudAction action)
        {
        }
        /// <summary>
        /// Reports a divorce registration payment. It follows the death registration payment report
        /// field for field, except that the parent link is DivorceRegistrationFeeFK.
        /// </summary>
        public async static Task NotifyDivorceRegistrationPaymentActivity(DivorceRegistrationPayment M_CivilRegistrationFee, CrudAction action)
        {
            string TransactionHistory = "";


            TransactionHistory = TransactionHistory + "EntryID = " + M_CivilRegistrationFee.EntryID.ToString() + "<br />";
            if (action == CrudAction.Create) TransactionHistory += "CreatedBy = " + M_CivilRegistrationFee.CreatedBy.ToString() + "<br />";
            if (action == CrudAction.Edit) TransactionHistory += "UpdatedBy = " + M_CivilRegistrationFee.UpdatedBy.ToString() + "<br />";
            if (action == CrudAction.Delete) TransactionHistory += "UpdatedBy = " + M_CivilRegistrationFee.UpdatedBy.ToString() + "<br />";
            TransactionHistory = TransactionHistory + "DivorceRegistrationFeeFK = " + M_CivilRegistrationFee.DivorceRegistrationFeeFK.ToString() + "<br />";
            TransactionHistory = TransactionHistory + "Amount = " + M_CivilRegistrationFee.Amount.ToString("#,##0.00") + "<br />";
            // TransDate is required here, while ValueDate on the next line may be absent. Only
            // TransDate is guaranteed to appear in every payment mail.
            TransactionHistory = TransactionHistory + "TransDate = " + M_CivilRegistrationFee.TransDate.ToString(Constants.DateFormat) + "<br />";
            if (M_CivilRegistrationFee.ValueDate.HasValue) TransactionHistory = TransactionHistory + "ValueDate = " + M_CivilRegistrationFee.ValueDate.Value.ToString(Constants.DateFormat) + "<br />";
            TransactionHistory = TransactionHistory + "BankAccountFK = " + M_CivilRegistrationFee.BankAccountFK.ToString() + "<br />";
            if (M_CivilRegistrationFee.PaidBy.HasValue) TransactionHistory = TransactionHistory + "PaidBy = " + M_CivilRegistrationFee.PaidBy.ToString() + "<br />";
            TransactionHistory = TransactionHistory + "PaymentRef = " + M_CivilRegistrationFee.PaymentRef + "<br />";
            if (M_CivilRegistrationFee.ReceiptRef != null) TransactionHistory = TransactionHistory + "ReceiptRef = " + M_CivilRegistrationFee.ReceiptRef + "<br />";
            if (M_CivilRegistrationFee.Notes != null) TransactionHistory = TransactionHistory + "Notes = " + M_CivilRegistrationFee.Notes + "<br />";
            if (M_CivilRegistrationFee.SysRef != null) TransactionHistory = TransactionHistory + "SysRef = " + M_CivilRegistrationFee.SysRef + "<br />";
            string ClientName = GetClientName();
            string GetEmail = await CommonBusinessLogic.GetUserEmail();
            // Only the subject's trailing text differs from the other reports, so each kind of
            // record can be told apart by subject alone.
            await SendMail("support@erp-mailer.example", GetEmail, "", "", TransactionHistory, "[ERP  -  " + ClientName.ToUpper() + "] Divorce Registration Payment Activity", true);
           
        }
        public async static Task AuditProbateApplicationFee(ProbateApplicationFee M_CivilRegistrationFee, CrudAction action)
        {
        }
        /// <summary>
        /// Reports a probate application fee. It follows the divorce registration fee layout field
        /// for field, but links to the probate record through ProbateFK.
        /// </summary>
        public async static Task NotifyProbateApplicationFeeActivity(ProbateApplicationFee M_CivilRegistrationFee, CrudAction action)
        {
            string TransactionHistory = "";


            TransactionHistory = TransactionHistory + "EntryID = " + M_CivilRegistrationFee.EntryID.ToString() + "<br />";
            if (action == CrudAction.Create) TransactionHistory += "CreatedBy = " + M_CivilRegistrationFee.CreatedBy.ToString() + "<br />";
            if (action == CrudAction.Edit) TransactionHistory += "UpdatedBy = " + M_CivilRegistrationFee.UpdatedBy.ToString() + "<br />";
            if (action == CrudAction.Delete) TransactionHistory += "UpdatedBy = " + M_CivilRegistrationFee.UpdatedBy.ToString() + "<br />";
            TransactionHistory = TransactionHistory + "ProbateFK = " + M_CivilRegistrationFee.ProbateFK.ToString() + "<br />";
            TransactionHistory = TransactionHistory + "Amount = " + M_CivilRegistrationFee.Amount.ToString("#,##0.00") + "<br />";
            // DueDate is optional, so a fee without one produces no DueDate line.
            if (M_CivilRegistrationFee.DueDate.HasValue) TransactionHistory = TransactionHistory + "DueDate = " + M_CivilRegistrationFee.DueDate.Value.ToString(Constants.DateFormat) + "<br />";
            if (M_CivilRegistrationFee.WebGUID != null) TransactionHistory = TransactionHistory + "WebGUID = " + M_CivilRegistrationFee.WebGUID + "<br />";
            TransactionHistory = TransactionHistory + "Notes = " + M_CivilRegistrationFee.Notes + "<br />";
            if (M_CivilRegistrationFee.SysRef != null) TransactionHistory = TransactionHistory + "SysRef = " + M_CivilRegistrationFee.SysRef + "<br />";
            string ClientName = GetClientName();
            string GetEmail = await CommonBusinessLogic.GetUserEmail();
            await SendMail("support@erp-mailer.example", GetEmail, "", "", TransactionHistory, "[ERP  -  " + ClientName.ToUpper() + "] Probate Application Fee Activity", true);
            
        }
        public async static Task AuditProbateBeneficiary(ProbateBeneficiary M_CivilRegistrationFee, CrudAction action)
        {
        }
        /// <summary>
        /// Reports a probate beneficiary. There are no amounts or dates here: after the user line
        /// come only the ProbateFK link, the beneficiary and the relationship, plus SysRef when
        /// present.
        /// </summary>
        public async static Task NotifyProbateBeneficiaryActivity(ProbateBeneficiary M_CivilRegistrationFee, CrudAction action)
        {
            string TransactionHistory = "";


            TransactionHistory = TransactionHistory + "EntryID = " + M_CivilRegistrationFee.EntryID.ToString() + "<br />";
            if (action == CrudAction.Create) TransactionHistory += "CreatedBy = " + M_CivilRegistrationFee.CreatedBy.ToString() + "<br />";
            if (action == CrudAction.Edit) TransactionHistory += "UpdatedBy = " + M_CivilRegistrationFee.UpdatedBy.ToString() + "<br />";
            if (action == CrudAction.Delete) TransactionHistory += "UpdatedBy = " + M_CivilRegistrationFee.UpdatedBy.ToString() + "<br />";
            TransactionHistory = TransactionHistory + "ProbateFK = " + M_CivilRegistrationFee.ProbateFK.ToString() + "<br />";
            // Beneficiary and RelationshipToDeceased are written with ToString and no HasValue or
            // null check, so both lines always appear.
            TransactionHistory = TransactionHistory + "Beneficiary = " + M_CivilRegistrationFee.Beneficiary.ToString() + "<br />";
            TransactionHistory = TransactionHistory + "RelationshipToDeceased = " + M_CivilRegistrationFee.RelationshipToDeceased.ToString() + "<br />";
            if (M_CivilRegistrationFee.SysRef != null) TransactionHistory = TransactionHistory + "SysRef = " + M_CivilRegistrationFee.SysRef + "<br />";
            string ClientName = GetClientName();
            string GetEmail = await CommonBusinessLogic.GetUserEmail();
            // The send step is the same as in the other reports. The client name and the user
            // email are looked up again on every call, not cached between them.
            await SendMail("support@erp-mailer.example", GetEmail, "", "", TransactionHistory, "[ERP  -  " + ClientName.ToUpper() + "] Probate Beneficiary Activity", true);
            
        }
        public async static Task AuditProbateRegistrationPayment(ProbateRegistrationPayment M_CivilRegistrationFee, CrudAction action)
        {
        }
    }
}
