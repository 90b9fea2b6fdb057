/*
 * Builds DirectLoanRequest objects from query results. Both string entry points hand the value
 * from Utils.V or Utils.W to the reader overload, so the null, empty and disposal rules live in
 * one place. Rows are mapped column by column through the Utils.GetDB helpers, in reader order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        public static async Task<List<DirectLoanRequest>> DirectLoanRequest(string sql)
        {
            return DirectLoanRequest(await Utils.V(sql));
        }

        public static List<DirectLoanRequest> DirectLoanRequest_X(string sql)
        {
            return DirectLoanRequest(Utils.W(sql));
        }

        /// <summary>
        /// The using block around rdr still disposes the reader when a conversion throws midway,
        /// and the rows mapped so far are lost. A null reader goes straight to returning null.
        /// </summary>
        public static List<DirectLoanRequest> DirectLoanRequest(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<DirectLoanRequest> result = new List<DirectLoanRequest>();
                while (rdr.Read())
                {
                    // CurrencyFK, CorporateBorrower, the reviewer and approver pairs and
                    // DisbursementFK keep NULL as null, so an unreviewed or unapproved request
                    // shows null rather than 0. LoanAmount, LoanTenorDays, RepmtCount, Borrower,
                    // LenderFK and the other plain FKs take 0 as their fallback argument.
                    // ProcessingFee and InterestPayable use the nullable decimal helper yet are
                    // also passed 0, and LoanStartDate is read with no fallback argument at all.
                    DirectLoanRequest dto = new DirectLoanRequest
                    {
                        EntryID = Utils.GetDBInt32(rdr[DB.entry_id], 0),
                        Borrower = Utils.GetDBInt32(rdr[DB.borrower], 0),
                        LoanPurposeFK = Utils.GetDBInt32(rdr[DB.loan_purposefk], 0),
                        LoanAmount = Utils.GetDBDecimal(rdr[DB.loan_amount], 0),
                        LenderFK = Utils.GetDBInt32(rdr[DB.lenderfk], 0),
                        LoanStartDate = Utils.GetDBDateTime(rdr[DB.loan_start_date]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[DB.currencyfk]),
                        LoanTenorDays = Utils.GetDBInt32(rdr[DB.loan_tenor_days], 0),
                        PeriodicRepmtAmount = Utils.GetDBDecimal(rdr[DB.periodic_repmt_amount], 0),
                        RepmtCount = Utils.GetDBInt32(rdr[DB.repmt_count], 0),
                        RepmtFrequencyFK = Utils.GetDBInt32(rdr[DB.repmt_frequencyfk], 0),
                        HasAgreedToBorrowerTermsAndConditions = Utils.GetDBBool(rdr[DB.has_agreed_to_borrower_terms_and_conditions], false),
                        CorporateBorrower = Utils.GetDBInt32Null(rdr[DB.corporate_borrower]),
                        ReviewedBy = Utils.GetDBInt32Null(rdr[DB.reviewed_by]),
                        ReviewedOn = Utils.GetDBDateTimeNull(rdr[DB.reviewed_on]),
                        ApprovedBy = Utils.GetDBInt32Null(rdr[DB.approved_by]),
                        ApprovedOn = Utils.GetDBDateTimeNull(rdr[DB.approved_on]),
                        ProcessingFee = Utils.GetDBDecimalNull(rdr[DB.processing_fee], 0),
                        InterestPayable = Utils.GetDBDecimalNull(rdr[DB.interest_payable], 0),
                        DisbursementFK = Utils.GetDBInt32Null(rdr[DB.disbursementfk]),
                        Notes = Utils.GetDBString(rdr[DB.notes], ""),
                        IsRepaidFully = Utils.GetDBBool(rdr[DB.is_repaid_fully], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[DB.createdby]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[DB.createdon]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[DB.updatedby]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[DB.updatedon]),
                        IsDeleted = Utils.GetDBBool(rdr[DB.isdeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[DB.sysrowversion], 0),
                        SysRef = Utils.GetDBString(rdr[DB.sysref], "")
                    };

                    result.Add(dto);
                }
                return result;
            }
        }

    }
}
