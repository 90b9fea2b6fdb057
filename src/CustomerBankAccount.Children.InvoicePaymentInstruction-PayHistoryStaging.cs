/*
 * Returns child records of a CustomerBankAccount through one repeated pattern. Each method checks
 * an optional filter with CRUD.IsFilterCondition, puts " where " in front of it unless it already
 * starts with "where", and passes "select " + EntryID + filter + " order by Hash " to the DTO
 * loader for that child type. The methods write no fields and read only EntryID, so the account
 * needs its EntryID set before any call. The query text is the same for every method; only the DTO
 * loader called differs, and some pairs share a loader too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.Controllers;
namespace ErpWeb.Services.Models
{
    public partial class CustomerBankAccount
    {
        /// <summary>
        /// Returns this account's payment instructions, narrowed by an optional filter. An omitted
        /// argument means no filter.
        /// </summary>
        public async Task<ICollection<InvoicePaymentInstruction>> InvoicePaymentInstruction(string whereClause = "")
        {
            // The check runs before " where " is added, so it sees the filter exactly as the
            // caller wrote it. Any filter it rejects stops the call before the database is
            // queried.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            // Trimming and lowercasing apply only to the test, so "WHERE x = 1" is kept as given
            // and "x = 1" becomes " where x = 1". Any text that starts with "where", such as
            // "whereabouts = 1", gets no prefix. A filter of only blanks is appended unchanged.
            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            // For EntryID 42 and filter "x = 1" the query is "select 42 where x = 1 order by Hash
            // ". With no filter it is "select 42 order by Hash ". The leading space in " where "
            // keeps the id apart from the keyword.
            List<InvoicePaymentInstruction> collection = await DTO.InvoicePaymentInstruction("select " + this.EntryID + whereClause + " order by Hash ");

            // The list from the DTO is returned as it is, typed as ICollection.
            return collection;
        }


        /// <summary>
        /// Same steps as InvoicePaymentInstruction, so EntryID and the filter give the same query
        /// text. Only the DTO loader differs.
        /// </summary>
        public async Task<ICollection<InvoiceRequestLpo>> InvoiceRequestLpo(string whereClause = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            List<InvoiceRequestLpo> collection = await DTO.InvoiceRequestLpo("select " + this.EntryID + whereClause + " order by Hash ");

            return collection;
        }




        /// <summary>
        /// Same pattern as InvoicePaymentInstruction, with results loaded through
        /// DTO.IppFundingAccount.
        /// </summary>
        public async Task<ICollection<IppFundingAccount>> IppFundingAccount(string whereClause = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            List<IppFundingAccount> collection = await DTO.IppFundingAccount("select " + this.EntryID + whereClause + " order by Hash ");

            return collection;
        }

        /// <summary>
        /// Same pattern, with results loaded through DTO.InvoiceItemDeductionBeneficiary.
        /// </summary>
        public async Task<ICollection<InvoiceItemDeductionBeneficiary>> InvoiceItemDeductionBeneficiary(string whereClause = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            List<InvoiceItemDeductionBeneficiary> collection = await DTO.InvoiceItemDeductionBeneficiary("select " + this.EntryID + whereClause + " order by Hash ");

            return collection;
        }


        /// <summary>
        /// Same pattern, with results loaded through DTO.InvoiceItemDeduction.
        /// </summary>
        public async Task<ICollection<InvoiceItemDeduction>> InvoiceItemDeduction(string whereClause = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            List<InvoiceItemDeduction> collection = await DTO.InvoiceItemDeduction("select " + this.EntryID + whereClause + " order by Hash ");

            return collection;
        }



        /// <summary>
        /// Same pattern, with results loaded through DTO.JobBankCharges.
        /// </summary>
        public async Task<ICollection<JobBankCharges>> JobBankCharges(string whereClause = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            List<JobBankCharges> collection = await DTO.JobBankCharges("select " + this.EntryID + whereClause + " order by Hash ");

            return collection;
        }

        /// <summary>
        /// Same pattern, with results loaded through DTO.LoanProvider.
        /// </summary>
        public async Task<ICollection<LoanProvider>> LoanProvider(string whereClause = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            List<LoanProvider> collection = await DTO.LoanProvider("select " + this.EntryID + whereClause + " order by Hash ");

            return collection;
        }


        /// <summary>
        /// Same pattern, with results loaded through DTO.LoanReconciliation.
        /// </summary>
        public async Task<ICollection<LoanReconciliation>> LoanReconciliation(string whereClause = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            List<LoanReconciliation> collection = await DTO.LoanReconciliation("select " + this.EntryID + whereClause + " order by Hash ");

            return collection;
        }
        /// <summary>
        /// Same pattern, with results loaded through DTO.NqrBankNo.
        /// </summary>
        public async Task<ICollection<NqrBankNo>> NqrBankNo(string whereClause = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            List<NqrBankNo> collection = await DTO.NqrBankNo("select " + this.EntryID + whereClause + " order by Hash ");

            return collection;
        }

        /// <summary>
        /// Same pattern, with results loaded through DTO.PayerPayee.
        /// </summary>
        public async Task<ICollection<PayerPayee>> PayerPayee(string whereClause = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            List<PayerPayee> collection = await DTO.PayerPayee("select " + this.EntryID + whereClause + " order by Hash ");

            return collection;
        }

        /// <summary>
        /// Debit and Credit build the same query and call the same DTO.PayerPayeeTrans loader. For
        /// one filter they return the same rows, and the debit or credit choice is left to the
        /// filter the caller passes.
        /// </summary>
        public async Task<ICollection<PayerPayeeTrans>> PayerPayeeTransDebit(string whereClause = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            List<PayerPayeeTrans> collection = await DTO.PayerPayeeTrans("select " + this.EntryID + whereClause + " order by Hash ");

            return collection;
        }
        /// <summary>
        /// Same query and loader as PayerPayeeTransDebit.
        /// </summary>
        public async Task<ICollection<PayerPayeeTrans>> PayerPayeeTransCredit(string whereClause = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            List<PayerPayeeTrans> collection = await DTO.PayerPayeeTrans("select " + this.EntryID + whereClause + " order by Hash ");

            return collection;
        }




        /// <summary>
        /// Same pattern, with results loaded through DTO.PayHistory.
        /// </summary>
        public async Task<ICollection<PayHistory>> PayHistory(string whereClause = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            List<PayHistory> collection = await DTO.PayHistory("select " + this.EntryID + whereClause + " order by Hash ");

            return collection;
        }


        /// <summary>
        /// Same pattern, with results loaded through DTO.PayHistoryPreviousYearsArrears.
        /// </summary>
        public async Task<ICollection<PayHistoryPreviousYearsArrears>> PayHistoryPreviousYearsArrears(string whereClause = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            List<PayHistoryPreviousYearsArrears> collection = await DTO.PayHistoryPreviousYearsArrears("select " + this.EntryID + whereClause + " order by Hash ");

            return collection;
        }

        /// <summary>
        /// This builds the same query as PayHistoryPreviousYearsArrears and uses the same loader.
        /// It returns every matching row, not one, so narrowing to a single record depends on the
        /// filter.
        /// </summary>
        public async Task<ICollection<PayHistoryPreviousYearsArrears>> PayHistoryPreviousYearsArrearsFirst(string whereClause = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            List<PayHistoryPreviousYearsArrears> collection = await DTO.PayHistoryPreviousYearsArrears("select " + this.EntryID + whereClause + " order by Hash ");

            return collection;
        }


        /// <summary>
        /// Same pattern, with results loaded through DTO.PayHistoryStaging.
        /// </summary>
        public async Task<ICollection<PayHistoryStaging>> PayHistoryStaging(string whereClause = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(whereClause)) throw new Exception("Invalid filter");

            if (whereClause.Trim() != "" && !whereClause.Trim().ToLower().StartsWith("where"))
            {
                whereClause = " where " + whereClause;
            }

            List<PayHistoryStaging> collection = await DTO.PayHistoryStaging("select " + this.EntryID + whereClause + " order by Hash ");

            return collection;
        }

    }
}
