using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.ModelBinding;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class CustomerBankAccount
    {
        #region Relations

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] PayItem 
        public virtual async Task<ICollection<PayItem>> PayItems(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            // A null filter throws here, because only an omitted argument defaults to an empty
            // string. Pass "" for no extra condition. A filter of only blanks counts as empty and
            // is appended unchanged.
            if (Sql.Trim() != "")
            {
                // The check ignores case and leading blanks, so "AND x = 1" is kept as given,
                // while "x = 1" becomes " and x = 1". Only "and" followed by a space counts, so a
                // filter starting "and(" gets a second and in front.
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // The rows are always limited to those whose tbCustomerBankAccountID equals
            // this.EntryID, and the filter can only narrow that set. For EntryID 42 and filter "x
            // = 1" the condition is " and ~tbPayItem.tbCustomerBankAccountID = 42 and x = 1".
            List<PayItem> Results = await DTO.PayItem($" and ~tbPayItem.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] PayItemDeductionBeneficiary 
        public virtual async Task<ICollection<PayItemDeductionBeneficiary>> PayItemDeductionBeneficiaries(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // Same filter rules as PayItems; here the rows are tied to this account through
            // tbPayItemDeductionBeneficiary.
            List<PayItemDeductionBeneficiary> Results = await DTO.PayItemDeductionBeneficiary($" and ~tbPayItemDeductionBeneficiary.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] PayrollPaymentInstruction 
        public virtual async Task<ICollection<PayrollPaymentInstruction>> PayrollPaymentInstructions(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // Same filter rules as PayItems; the filter only narrows this account's payment
            // instructions.
            List<PayrollPaymentInstruction> Results = await DTO.PayrollPaymentInstruction($" and ~tbPayrollPaymentInstruction.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] PayrollService 
        public virtual async Task<ICollection<PayrollService>> PayrollServices(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // Same filter rules as PayItems; the filter only narrows this account's payroll
            // services.
            List<PayrollService> Results = await DTO.PayrollService($" and ~tbPayrollService.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] PayrollServicePaymentInstruction 
        public virtual async Task<ICollection<PayrollServicePaymentInstruction>> PayrollServicePaymentInstructions(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // Same filter rules as PayItems, applied to tbPayrollServicePaymentInstruction.
            List<PayrollServicePaymentInstruction> Results = await DTO.PayrollServicePaymentInstruction($" and ~tbPayrollServicePaymentInstruction.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] PayrollServiceRecurringMembers 
        public virtual async Task<ICollection<PayrollServiceRecurringMembers>> PayrollServiceRecurringMemberss(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // Same filter rules as PayItems, applied to tbPayrollServiceRecurringMembers.
            List<PayrollServiceRecurringMembers> Results = await DTO.PayrollServiceRecurringMembers($" and ~tbPayrollServiceRecurringMembers.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] Pensioner 
        public virtual async Task<ICollection<Pensioner>> Pensioners(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // Same filter rules as PayItems; the filter only narrows this account's pensioners.
            List<Pensioner> Results = await DTO.Pensioner($" and ~tbPensioner.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] PpcaCashBalance 
        public virtual async Task<ICollection<PpcaCashBalance>> PpcaCashBalances(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // Same filter rules as PayItems, applied to tbPpcaCashBalance.
            List<PpcaCashBalance> Results = await DTO.PpcaCashBalance($" and ~tbPpcaCashBalance.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] ProbateAssetsBankAccounts 
        public virtual async Task<ICollection<ProbateAssetsBankAccounts>> ProbateAssetsBankAccountss(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // Same filter rules as PayItems, applied to tbProbateAssetsBankAccounts.
            List<ProbateAssetsBankAccounts> Results = await DTO.ProbateAssetsBankAccounts($" and ~tbProbateAssetsBankAccounts.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] ProcessingCharge 
        public virtual async Task<ICollection<ProcessingCharge>> ProcessingCharges(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // Same filter rules as PayItems, applied to tbProcessingCharge.
            List<ProcessingCharge> Results = await DTO.ProcessingCharge($" and ~tbProcessingCharge.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] ProcessingCharge 
        public virtual async Task<ICollection<ProcessingCharge>> ProcessingCharges1(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // This builds the same condition as ProcessingCharges, so for one filter both return
            // the same rows.
            List<ProcessingCharge> Results = await DTO.ProcessingCharge($" and ~tbProcessingCharge.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] ProcessingFeeBill 
        public virtual async Task<ICollection<ProcessingFeeBill>> ProcessingFeeBills(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // Same filter rules as PayItems, applied to tbProcessingFeeBill.
            List<ProcessingFeeBill> Results = await DTO.ProcessingFeeBill($" and ~tbProcessingFeeBill.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] ProcessingFeeBillingService 
        public virtual async Task<ICollection<ProcessingFeeBillingService>> ProcessingFeeBillingServices(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // Same filter rules as PayItems, applied to tbProcessingFeeBillingService.
            List<ProcessingFeeBillingService> Results = await DTO.ProcessingFeeBillingService($" and ~tbProcessingFeeBillingService.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] ProcessingFeeInvoice 
        public virtual async Task<ICollection<ProcessingFeeInvoice>> ProcessingFeeInvoices(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // Same filter rules as PayItems, applied to tbProcessingFeeInvoice.
            List<ProcessingFeeInvoice> Results = await DTO.ProcessingFeeInvoice($" and ~tbProcessingFeeInvoice.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] ProcessingFeePayroll 
        public virtual async Task<ICollection<ProcessingFeePayroll>> ProcessingFeePayrolls(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // Same filter rules as PayItems, applied to tbProcessingFeePayroll.
            List<ProcessingFeePayroll> Results = await DTO.ProcessingFeePayroll($" and ~tbProcessingFeePayroll.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] ProcessingFeePayrollService 
        public virtual async Task<ICollection<ProcessingFeePayrollService>> ProcessingFeePayrollServices(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // Same filter rules as PayItems, applied to tbProcessingFeePayrollService.
            List<ProcessingFeePayrollService> Results = await DTO.ProcessingFeePayrollService($" and ~tbProcessingFeePayrollService.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        // One to Many Join Tables
        // All records belonging to a parent
        // CustomerBankAccount [One ] --> [Many] RevenueBankAccount 
        public virtual async Task<ICollection<RevenueBankAccount>> RevenueBankAccounts(string Sql = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Sql)) throw new Exception("Invalid filter");
            if (Sql.Trim() != "")
            {
                if (!Sql.Trim().ToLower().StartsWith("and ")) { Sql = " and " + Sql; }
            }

            // Same filter rules as PayItems; the filter only narrows this account's revenue bank
            // accounts.
            List<RevenueBankAccount> Results = await DTO.RevenueBankAccount($" and ~tbRevenueBankAccount.tbCustomerBankAccountID = { this.EntryID }{ Sql }");
            return Results;
        }

        #endregion
    }
}
