/*
 * Maps SqlDataReader rows into lists of StaffLoanDetail, StaffLoanRepmt and StaffLoanRequest
 * objects, one per row in reader order. StaffLoanDetail and StaffLoanRepmt each have three entry
 * points. The async method obtains the reader from Utils.W inside Task.Run and maps it inline. The
 * _X method calls Utils.W synchronously and passes the result to the reader overload, which maps
 * every row and disposes the reader. StaffLoanRequest has the async method plus an _X method that
 * forwards Utils.W's result to a StaffLoanRequest overload taking the reader. A null reader gives
 * null, and no rows give an empty list.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// The task result is null, an empty list, or one StaffLoanDetail per row, and the task
        /// completes only after the reader is disposed.
        /// </summary>
        public static async Task<List<StaffLoanDetail>> StaffLoanDetail(string sql)
        {
            // Utils.W runs on a thread-pool thread, and any exception it throws is rethrown here
            // by the await.
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));

            using (rdr)
            {
                // A null reader ends the method before any row is read, giving a null result
                // rather than an empty list.
                if (rdr == null) return null;

                var collection = new List<StaffLoanDetail>();
                while (rdr.Read())
                {
                    // Amount uses the non-nullable decimal helper, while PeriodicRepmtAmount and
                    // InterestRate use the nullable one. LoanStartDate and RepmtStartDate are read
                    // as required dates. Any of these twenty names missing from the result set
                    // makes the indexer throw on the first row, and no list is returned.
                    var x = new StaffLoanDetail()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        StaffLoanRequestFK = Utils.GetDBInt32(rdr["StaffLoanRequestFK"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        PeriodicRepmtAmount = Utils.GetDBDecimalNull(rdr["PeriodicRepmtAmount"]),
                        InterestRate = Utils.GetDBDecimalNull(rdr["InterestRate"]),
                        RepmtFrequencyFK = Utils.GetDBInt32(rdr["RepmtFrequencyFK"]),
                        LoanStartDate = Utils.GetDBDateTime(rdr["LoanStartDate"]),
                        RepmtStartDate = Utils.GetDBDateTime(rdr["RepmtStartDate"]),
                        PostingChartPrincipalFK = Utils.GetDBInt32Null(rdr["PostingChartPrincipalFK"]),
                        PostingChartInterestFK = Utils.GetDBInt32Null(rdr["PostingChartInterestFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                        LoanTenorMonths = Utils.GetDBInt32Null(rdr["LoanTenorMonths"]),
                    };

                    // Rows are appended without filtering or de-duplication. Rows marked IsDeleted
                    // are kept unless the SQL leaves them out.
                    collection.Add(x);
                }

                return collection;
            }
        }
        /// <summary>
        /// Blocks the caller while Utils.W runs and the reader overload below maps and disposes the
        /// result.
        /// </summary>
        public static List<StaffLoanDetail> StaffLoanDetail_X(string sql)
        {
            return StaffLoanDetail(Utils.W(sql));
        }

        /// <summary>
        /// Takes ownership of rdr: it is disposed when the method returns, even if a column lookup
        /// throws partway through.
        /// </summary>
        public static List<StaffLoanDetail> StaffLoanDetail(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var collection = new List<StaffLoanDetail>();
                while (rdr.Read())
                {
                    // This mapping repeats the async one above column for column, so a change to
                    // either must be copied to the other.
                    var x = new StaffLoanDetail()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        StaffLoanRequestFK = Utils.GetDBInt32(rdr["StaffLoanRequestFK"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        PeriodicRepmtAmount = Utils.GetDBDecimalNull(rdr["PeriodicRepmtAmount"]),
                        InterestRate = Utils.GetDBDecimalNull(rdr["InterestRate"]),
                        RepmtFrequencyFK = Utils.GetDBInt32(rdr["RepmtFrequencyFK"]),
                        LoanStartDate = Utils.GetDBDateTime(rdr["LoanStartDate"]),
                        RepmtStartDate = Utils.GetDBDateTime(rdr["RepmtStartDate"]),
                        PostingChartPrincipalFK = Utils.GetDBInt32Null(rdr["PostingChartPrincipalFK"]),
                        PostingChartInterestFK = Utils.GetDBInt32Null(rdr["PostingChartInterestFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                        LoanTenorMonths = Utils.GetDBInt32Null(rdr["LoanTenorMonths"]),
                    };

                    collection.Add(x);
                }

                // The list is fully populated before the reader closes, so the objects do not
                // depend on it.
                return collection;
            }
        }


        /// <summary>
        /// Same flow as StaffLoanDetail: await the reader on a task, return null if there is none,
        /// otherwise map every row and dispose.
        /// </summary>
        public static async Task<List<StaffLoanRepmt>> StaffLoanRepmt(string sql)
        {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));

            using (rdr)
            {
                if (rdr == null) return null;

                var collection = new List<StaffLoanRepmt>();
                while (rdr.Read())
                {
                    // pYear and pMonth go through GetDBInt16 and GetDBByte rather than the Int32
                    // helper used for the keys, so each helper's result type must match the
                    // property it fills. StaffLoanDetailFK and PayItemFK are read as required, and
                    // PayHistoryFK as optional.
                    var x = new StaffLoanRepmt()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        StaffLoanDetailFK = Utils.GetDBInt32(rdr["StaffLoanDetailFK"]),
                        PrincipalAmount = Utils.GetDBDecimal(rdr["PrincipalAmount"]),
                        InterestAmount = Utils.GetDBDecimalNull(rdr["InterestAmount"]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        pYear = Utils.GetDBInt16(rdr["pYear"]),
                        pMonth = Utils.GetDBByte(rdr["pMonth"]),
                        PostingChartPrincipalFK = Utils.GetDBInt32Null(rdr["PostingChartPrincipalFK"]),
                        PostingChartInterestFK = Utils.GetDBInt32Null(rdr["PostingChartInterestFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        PayHistoryFK = Utils.GetDBInt32Null(rdr["PayHistoryFK"]),
                        PayItemFK = Utils.GetDBInt32(rdr["PayItemFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };

                    // A result set with twelve rows yields twelve objects in reader order. No rows
                    // are grouped or summed here.
                    collection.Add(x);
                }

                return collection;
            }
        }
        /// <summary>
        /// Synchronous path: Utils.W's result goes straight to the reader overload below, which
        /// does the mapping and disposal.
        /// </summary>
        public static List<StaffLoanRepmt> StaffLoanRepmt_X(string sql)
        {
            return StaffLoanRepmt(Utils.W(sql));
        }

        /// <summary>
        /// Mirror of the async mapping above. rdr is disposed on return, a null reader gives null,
        /// and zero rows give an empty list.
        /// </summary>
        public static List<StaffLoanRepmt> StaffLoanRepmt(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var collection = new List<StaffLoanRepmt>();
                while (rdr.Read())
                {
                    var x = new StaffLoanRepmt()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        StaffLoanDetailFK = Utils.GetDBInt32(rdr["StaffLoanDetailFK"]),
                        PrincipalAmount = Utils.GetDBDecimal(rdr["PrincipalAmount"]),
                        InterestAmount = Utils.GetDBDecimalNull(rdr["InterestAmount"]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        pYear = Utils.GetDBInt16(rdr["pYear"]),
                        pMonth = Utils.GetDBByte(rdr["pMonth"]),
                        PostingChartPrincipalFK = Utils.GetDBInt32Null(rdr["PostingChartPrincipalFK"]),
                        PostingChartInterestFK = Utils.GetDBInt32Null(rdr["PostingChartInterestFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        PayHistoryFK = Utils.GetDBInt32Null(rdr["PayHistoryFK"]),
                        PayItemFK = Utils.GetDBInt32(rdr["PayItemFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };

                    // Each row becomes a separate object, so duplicate rows in the result set
                    // appear twice in the list.
                    collection.Add(x);
                }

                return collection;
            }
        }


        /// <summary>
        /// Awaits the reader on a thread-pool task and maps each row inline into a
        /// StaffLoanRequest. The caller gets null, an empty list, or one object per row.
        /// </summary>
        public static async Task<List<StaffLoanRequest>> StaffLoanRequest(string sql)
        {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));

            using (rdr)
            {
                if (rdr == null) return null;

                var collection = new List<StaffLoanRequest>();
                while (rdr.Read())
                {
                    // StartDepoRate and EndDepoRate are read with the nullable int helper, while
                    // the amount columns use the nullable decimal one. EmployeeFK and
                    // LoanRequestStatusFK are the only FK columns read as required.
                    var x = new StaffLoanRequest()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"]),
                        LoanTypeFK = Utils.GetDBInt32Null(rdr["LoanTypeFK"]),
                        StartDepoRate = Utils.GetDBInt32Null(rdr["StartDepoRate"]),
                        EndDepoRate = Utils.GetDBInt32Null(rdr["EndDepoRate"]),
                        Remarks = Utils.GetDBString(rdr["Remarks"]),
                        LoanRequestStatusFK = Utils.GetDBInt32(rdr["LoanRequestStatusFK"]),
                        ApprovedBalAmount = Utils.GetDBDecimalNull(rdr["ApprovedBalAmount"]),
                        RequestedAmount = Utils.GetDBDecimalNull(rdr["RequestedAmount"]),
                        ApprovedAmount = Utils.GetDBDecimalNull(rdr["ApprovedAmount"]),
                        ApprovedTenureMonths = Utils.GetDBInt32Null(rdr["ApprovedTenureMonths"]),
                        ApprovedInterest = Utils.GetDBDecimalNull(rdr["ApprovedInterest"]),
                        RequestedTenureMonths = Utils.GetDBInt32Null(rdr["RequestedTenureMonths"]),
                        ApprovedCurrencyFK = Utils.GetDBInt32Null(rdr["ApprovedCurrencyFK"]),
                        ApprovedRepmtFrequencyFK = Utils.GetDBInt32Null(rdr["ApprovedRepmtFrequencyFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };

                    // Rows are kept in reader order with no filtering on IsDeleted or status.
                    collection.Add(x);
                }

                // The list is complete before the using block disposes the reader.
                return collection;
            }
        }
        /// <summary>
        /// Calls Utils.W on the caller's thread and returns the list that the reader-taking
        /// StaffLoanRequest overload builds from it. The call blocks until the mapping is done.
        /// </summary>
        public static List<StaffLoanRequest> StaffLoanRequest_X(string sql)
        {
            return StaffLoanRequest(Utils.W(sql));
        }
    }
}
