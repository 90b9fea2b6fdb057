/*
 * Turns the rows of SQL result sets into lists of model objects for pay remittance, unremitted
 * pay, arrears, staging, issue category, priority and saved-draft records, as part of the partial
 * DTO class. Every record type except PayHistoryRemitted has three entry points: an async method
 * that awaits Utils.V(sql), a synchronous _X method that takes Utils.W(sql), and an overload that
 * takes a SqlDataReader. Both string versions pass their result to that reader overload. The
 * reader overload owns the reader: it disposes it, returns null for a null reader, and otherwise
 * walks the first result set row by row. For each row it builds one object, reading columns by
 * name through the Utils.GetDB helpers.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Builds one PayHistoryRemitted per row. This record type is reached only through its
        /// reader overload, so callers run the query themselves and pass the reader in.
        /// </summary>
        public static List<PayHistoryRemitted> PayHistoryRemitted(SqlDataReader rdr)
        {
            // Putting the parameter in a using block makes this method dispose the reader on every
            // exit, including the early null return and any exception thrown during a Read or a
            // column lookup. C# allows a using block over a null reference and then skips Dispose,
            // which is why the null check can sit inside the block.
            using (rdr)
            {
                // A null reader yields null rather than an empty list. Callers must therefore
                // handle two results: null when there was no reader, and an empty list when the
                // query returned no rows.
                if (rdr == null)
                    return null;

                List<PayHistoryRemitted> list = new List<PayHistoryRemitted>();
                // Read moves forward one row at a time through the first result set only.
                // NextResult is never called, so any further result sets from a batch query are
                // ignored.
                while (rdr.Read())
                {
                    // Each value is fetched by column name, so column order in the SELECT does not
                    // matter, but every name listed here must be present. SqlDataReader's string
                    // indexer throws IndexOutOfRangeException when a name is missing. The
                    // two-argument helpers are given 0, false or an empty string as their second
                    // argument, while the Null-suffixed helpers take the column value alone.
                    PayHistoryRemitted r = new PayHistoryRemitted
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PayHistoryUnremittedFK = Utils.GetDBInt32(rdr["PayHistoryUnremittedFK"], 0),
                        AmountRemitted = Utils.GetDBDecimal(rdr["AmountRemitted"], 0),
                        DateRemitted = Utils.GetDBDateTime(rdr["DateRemitted"]),
                        RemittedProcessFK = Utils.GetDBInt32Null(rdr["RemittedProcessFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Rows are appended in the order the reader yields them, so the list order is
                    // whatever the SQL's ORDER BY produces.
                    list.Add(r);
                }
                // The list is fully built before the using block disposes the reader, so the
                // caller never needs the reader afterwards.
                return list;
            }
        }

        /// <summary>
        /// Async entry point. It awaits Utils.V with the SQL text and then calls the reader
        /// overload of the same name, which is chosen because rdr is declared as SqlDataReader. A
        /// literal null argument would be ambiguous between the string and SqlDataReader overloads
        /// and would not compile.
        /// </summary>
        public static async Task<List<PayHistoryUnremitted>> PayHistoryUnremitted(string sql)
        {
            // The reader overload already disposes rdr, so leaving this using block calls Dispose
            // a second time on the same object, which the IDisposable pattern allows.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // Only the query call is awaited. The row mapping that follows uses the
                // synchronous Read, so the remaining rows are fetched with blocking calls on the
                // continuation thread.
                return PayHistoryUnremitted(rdr);
            }
        }

        /// <summary>
        /// Synchronous counterpart of the async method above. Nothing is awaited, and the result of
        /// Utils.W goes straight into the reader overload, which alone disposes it.
        /// </summary>
        public static List<PayHistoryUnremitted> PayHistoryUnremitted_X(string sql)
        {
            return PayHistoryUnremitted(Utils.W(sql));
        }

        /// <summary>
        /// Same mapping pattern as PayHistoryRemitted, applied to PayHistoryUnremitted rows, with
        /// the same null-reader and disposal rules.
        /// </summary>
        public static List<PayHistoryUnremitted> PayHistoryUnremitted(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Because the null check comes before the list is created, a null reader allocates
                // nothing and returns null, not an empty list.
                if (rdr == null)
                    return null;

                List<PayHistoryUnremitted> list = new List<PayHistoryUnremitted>();
                while (rdr.Read())
                {
                    // EntryID, PayHistoryFK and AmountUnremitted are read with 0 as the helper's
                    // second argument. The audit columns CreatedBy through UpdatedOn use the
                    // Null-suffixed helpers, and SysRef gets an empty string as its second
                    // argument.
                    PayHistoryUnremitted p = new PayHistoryUnremitted
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PayHistoryFK = Utils.GetDBInt32(rdr["PayHistoryFK"], 0),
                        AmountUnremitted = Utils.GetDBDecimal(rdr["AmountUnremitted"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(p);
                }
                return list;
            }
        }

        /// <summary>
        /// Async loader for PayHistoryRemittance. The same SQL passed to PayHistoryRemittance_X
        /// yields the same mapping, through Utils.W instead of Utils.V.
        /// </summary>
        public static async Task<List<PayHistoryRemittance>> PayHistoryRemittance(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                return PayHistoryRemittance(rdr);
            }
        }

        /// <summary>
        /// Blocking variant: the calling thread waits for the whole query and for every row to be
        /// mapped.
        /// </summary>
        public static List<PayHistoryRemittance> PayHistoryRemittance_X(string sql)
        {
            return PayHistoryRemittance(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for remittance rows. It owns the reader's disposal, returns null for a
        /// null reader and returns an empty list when there are no rows.
        /// </summary>
        public static List<PayHistoryRemittance> PayHistoryRemittance(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<PayHistoryRemittance> list = new List<PayHistoryRemittance>();
                while (rdr.Read())
                {
                    // All 19 named columns must appear in the result set, even where their values
                    // are NULL. EmployeeFK, IcePaymentFK, PayItemFK, SuspensionTypeFK and
                    // PaymentCount go through the Null-suffixed Int32 helper. CustomerFK,
                    // PayRollProcessFK and EmployerFK are read with 0 as the second argument.
                    // IsDeduction and IsDeductionBeneficiary are read with false.
                    PayHistoryRemittance p = new PayHistoryRemittance
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0),
                        EmployeeFK = Utils.GetDBInt32Null(rdr["EmployeeFK"]),
                        NetAmount = Utils.GetDBDecimal(rdr["NetAmount"], 0),
                        IsDeductionBeneficiary = Utils.GetDBBool(rdr["IsDeductionBeneficiary"], false),
                        PayRollProcessFK = Utils.GetDBInt32(rdr["PayRollProcessFK"], 0),
                        IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
                        IsDeduction = Utils.GetDBBool(rdr["IsDeduction"], false),
                        EmployerFK = Utils.GetDBInt32(rdr["EmployerFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        PayItemFK = Utils.GetDBInt32Null(rdr["PayItemFK"]),
                        SuspensionTypeFK = Utils.GetDBInt32Null(rdr["SuspensionTypeFK"]),
                        PaymentCount = Utils.GetDBInt32Null(rdr["PaymentCount"]),
                    };
                    list.Add(p);
                }
                return list;
            }
        }

        /// <summary>
        /// Async loader for previous-year arrears rows. It awaits Utils.V, then maps through the
        /// reader overload below.
        /// </summary>
        public static async Task<List<PayHistoryPreviousYearsArrears>> PayHistoryPreviousYearsArrears(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                return PayHistoryPreviousYearsArrears(rdr);
            }
        }

        public static List<PayHistoryPreviousYearsArrears> PayHistoryPreviousYearsArrears_X(string sql)
        {
            return PayHistoryPreviousYearsArrears(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for arrears. The per-row mapping is the only part that differs from the
        /// other reader overloads in this file.
        /// </summary>
        public static List<PayHistoryPreviousYearsArrears> PayHistoryPreviousYearsArrears(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<PayHistoryPreviousYearsArrears> list = new List<PayHistoryPreviousYearsArrears>();
                while (rdr.Read())
                {
                    // pYear is read through GetDBInt16 and pMonth through GetDBByte.
                    // PayHistoryStaging reads columns with these same names through GetDBInt32, so
                    // code that moves year or month values between the two types must allow for
                    // the different helpers.
                    PayHistoryPreviousYearsArrears p = new PayHistoryPreviousYearsArrears
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0),
                        PayItemFK = Utils.GetDBInt32(rdr["PayItemFK"], 0),
                        pYear = Utils.GetDBInt16(rdr["pYear"], 0),
                        pMonth = Utils.GetDBByte(rdr["pMonth"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        CustomerBankAccountFK = Utils.GetDBInt32Null(rdr["CustomerBankAccountFK"]),
                        DeductionBeneficiaryFK = Utils.GetDBInt32Null(rdr["DeductionBeneficiaryFK"]),
                        DeductionBeneficiaryAccountFK = Utils.GetDBInt32Null(rdr["DeductionBeneficiaryAccountFK"]),
                        PayItemDeductionBeneficiaryFK = Utils.GetDBInt32Null(rdr["PayItemDeductionBeneficiaryFK"]),
                        PayItemScheduleFK = Utils.GetDBInt32Null(rdr["PayItemScheduleFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(p);
                }
                return list;
            }
        }

        /// <summary>
        /// Async loader for EmployeeStaging rows. Disposal ends up in the reader overload, and the
        /// using block here adds a second Dispose on the same reader.
        /// </summary>
        public static async Task<List<EmployeeStaging>> EmployeeStaging(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                return EmployeeStaging(rdr);
            }
        }

        public static List<EmployeeStaging> EmployeeStaging_X(string sql)
        {
            return EmployeeStaging(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for employee staging rows. An empty result set gives an empty list, and
        /// only a null reader gives null.
        /// </summary>
        public static List<EmployeeStaging> EmployeeStaging(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<EmployeeStaging> list = new List<EmployeeStaging>();
                while (rdr.Read())
                {
                    // PayGradeEmployeeStartDate and PayGradeEmployeeEndDate use GetDBDateTime with
                    // no second argument. PayItemScheduleStartDate and PayItemScheduleEndDate use
                    // the Null-suffixed date helper. Notes gets an empty string as its second
                    // argument, and SupportFK and PayGradeFK go through the Null-suffixed Int32
                    // helper.
                    EmployeeStaging p = new EmployeeStaging
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0),
                        PayGradeEmployeeFK = Utils.GetDBInt32Null(rdr["PayGradeEmployeeFK"]),
                        PayGradeEmployeeStartDate = Utils.GetDBDateTime(rdr["PayGradeEmployeeStartDate"]),
                        PayGradeEmployeeEndDate = Utils.GetDBDateTime(rdr["PayGradeEmployeeEndDate"]),
                        PayItemScheduleFK = Utils.GetDBInt32Null(rdr["PayItemScheduleFK"]),
                        PayItemScheduleStartDate = Utils.GetDBDateTimeNull(rdr["PayItemScheduleStartDate"]),
                        PayItemScheduleEndDate = Utils.GetDBDateTimeNull(rdr["PayItemScheduleEndDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        PayGradeFK = Utils.GetDBInt32Null(rdr["PayGradeFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        SupportFK = Utils.GetDBInt32Null(rdr["SupportFK"]),
                    };
                    list.Add(p);
                }
                return list;
            }
        }

        /// <summary>
        /// Async loader for PayHistoryStaging rows, following the same await-then-map path as the
        /// other async loaders.
        /// </summary>
        public static async Task<List<PayHistoryStaging>> PayHistoryStaging(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                return PayHistoryStaging(rdr);
            }
        }

        public static List<PayHistoryStaging> PayHistoryStaging_X(string sql)
        {
            return PayHistoryStaging(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for pay history staging rows. It disposes the reader itself, so callers
        /// must not reuse a reader after passing it in.
        /// </summary>
        public static List<PayHistoryStaging> PayHistoryStaging(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<PayHistoryStaging> list = new List<PayHistoryStaging>();
                while (rdr.Read())
                {
                    // This mapping reads 20 columns. EmployeeStagingFK, PayGradeFK, PayItemFK and
                    // EmployeeFK use the 0-argument Int32 helper. The five foreign keys from
                    // DeductionBeneficiaryAccountFK to PayGradeEmployeeFK use the Null-suffixed
                    // helper. pYear and pMonth go through GetDBInt32 here.
                    PayHistoryStaging p = new PayHistoryStaging
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PayItemFK = Utils.GetDBInt32(rdr["PayItemFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0),
                        PayGradeFK = Utils.GetDBInt32(rdr["PayGradeFK"], 0),
                        pYear = Utils.GetDBInt32(rdr["pYear"], 0),
                        pMonth = Utils.GetDBInt32(rdr["pMonth"], 0),
                        DeductionBeneficiaryAccountFK = Utils.GetDBInt32Null(rdr["DeductionBeneficiaryAccountFK"]),
                        PayGradeAmountFK = Utils.GetDBInt32Null(rdr["PayGradeAmountFK"]),
                        PayItemDeductionBeneficiaryFK = Utils.GetDBInt32Null(rdr["PayItemDeductionBeneficiaryFK"]),
                        PayItemScheduleFK = Utils.GetDBInt32Null(rdr["PayItemScheduleFK"]),
                        PayGradeEmployeeFK = Utils.GetDBInt32Null(rdr["PayGradeEmployeeFK"]),
                        EmployeeStagingFK = Utils.GetDBInt32(rdr["EmployeeStagingFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(p);
                }
                return list;
            }
        }

        /// <summary>
        /// Async loader for IssueCategory rows.
        /// </summary>
        public static async Task<List<IssueCategory>> IssueCategory(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                return IssueCategory(rdr);
            }
        }

        public static List<IssueCategory> IssueCategory_X(string sql)
        {
            return IssueCategory(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for issue categories. It returns rows as the query orders them and
        /// builds no parent-child structure from ParentFK.
        /// </summary>
        public static List<IssueCategory> IssueCategory(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<IssueCategory> list = new List<IssueCategory>();
                while (rdr.Read())
                {
                    // ParentFK, PriorityFK and BillItemFK go through the Null-suffixed helper.
                    // IssueCategoryName gets an empty string as its second argument.
                    IssueCategory p = new IssueCategory
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        IssueCategoryName = Utils.GetDBString(rdr["IssueCategoryName"], ""),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        PriorityFK = Utils.GetDBInt32Null(rdr["PriorityFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        BillItemFK = Utils.GetDBInt32Null(rdr["BillItemFK"]),
                    };
                    list.Add(p);
                }
                return list;
            }
        }

        /// <summary>
        /// Async loader for IssueCategoryAssignment rows.
        /// </summary>
        public static async Task<List<IssueCategoryAssignment>> IssueCategoryAssignment(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                return IssueCategoryAssignment(rdr);
            }
        }

        public static List<IssueCategoryAssignment> IssueCategoryAssignment_X(string sql)
        {
            return IssueCategoryAssignment(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for category assignments, with the same null, empty-result and disposal
        /// rules as the others.
        /// </summary>
        public static List<IssueCategoryAssignment> IssueCategoryAssignment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<IssueCategoryAssignment> list = new List<IssueCategoryAssignment>();
                while (rdr.Read())
                {
                    // StartDate uses GetDBDateTime with no second argument, while StopDate uses
                    // the Null-suffixed helper. IssueCategoryFK and AssignedPerson are read with 0
                    // as the second argument.
                    IssueCategoryAssignment p = new IssueCategoryAssignment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        IssueCategoryFK = Utils.GetDBInt32(rdr["IssueCategoryFK"], 0),
                        AssignedPerson = Utils.GetDBInt32(rdr["AssignedPerson"], 0),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        StopDate = Utils.GetDBDateTimeNull(rdr["StopDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(p);
                }
                return list;
            }
        }

        /// <summary>
        /// Async loader for Priority rows.
        /// </summary>
        public static async Task<List<Priority>> Priority(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                return Priority(rdr);
            }
        }

        public static List<Priority> Priority_X(string sql)
        {
            return Priority(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for priorities.
        /// </summary>
        public static List<Priority> Priority(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<Priority> list = new List<Priority>();
                while (rdr.Read())
                {
                    // Only eight columns are read here, and SysRef is not among them, so a
                    // Priority query does not have to return SysRef. It must still return EntryID,
                    // PriorityName, the four audit columns, IsDeleted and SysRowVersion.
                    Priority p = new Priority
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PriorityName = Utils.GetDBString(rdr["PriorityName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    list.Add(p);
                }
                return list;
            }
        }

        /// <summary>
        /// Async loader for SavedDataDraft rows.
        /// </summary>
        public static async Task<List<SavedDataDraft>> SavedDataDraft(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                return SavedDataDraft(rdr);
            }
        }

        /// <summary>
        /// Synchronous variant. It blocks until every draft row has been read, which includes
        /// reading the JsonDataDraft text of each row.
        /// </summary>
        public static List<SavedDataDraft> SavedDataDraft_X(string sql)
        {
            return SavedDataDraft(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload for saved drafts, with the same disposal and null-reader rules.
        /// </summary>
        public static List<SavedDataDraft> SavedDataDraft(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<SavedDataDraft> list = new List<SavedDataDraft>();
                while (rdr.Read())
                {
                    // JsonDataDraft is read with GetDBString and an empty string as the second
                    // argument, and is stored as text without being parsed as JSON here.
                    // NoncorporateFK is read with 0 as its second argument, and MenuName and Notes
                    // with an empty string.
                    SavedDataDraft p = new SavedDataDraft
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        MenuName = Utils.GetDBString(rdr["MenuName"], ""),
                        JsonDataDraft = Utils.GetDBString(rdr["JsonDataDraft"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(p);
                }
                return list;
            }
        }
    }
}
