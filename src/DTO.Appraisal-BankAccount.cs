/*
 * Turns the rows of SQL Server result sets into lists of entity objects, with one static mapper
 * per entity in the shared partial DTO class. Most entities have three entry points. An async
 * method and a synchronous `_X` method both take SQL text, pass it through Utils.W, and hand the
 * resulting reader to a third overload that takes a SqlDataReader. That overload disposes the
 * reader, returns null for a null reader, and reads the rows in order. For each row it copies
 * named columns into a new object through the Utils.GetDB* converters.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region DTO

    public static partial class DTO
    {
        /// <summary>
        /// Takes a reader the caller has already executed and returns one Appraisal per row. No
        /// string-taking companion is declared for it here, so callers build the reader themselves.
        /// </summary>
        public static List<Appraisal> Appraisal(System.Data.SqlClient.SqlDataReader rdr)
        {
            // The using block disposes the reader whether the loop finishes or a conversion
            // throws, so callers must not touch the reader afterwards. A null reader is allowed at
            // this point because using skips Dispose when the value is null.
            using (rdr)
            {
                // A null reader gives null rather than an empty list, while a reader with no rows
                // gives an empty list, so callers must handle both results.
                if (rdr == null)
                    return null;
                List<Appraisal> s = new List<Appraisal>();
                // Each Read moves to the next row and returns false after the last one. NextResult
                // is never called, so only the first result set of a batch is mapped, and any
                // later sets are discarded when the reader is disposed.
                while (rdr.Read())
                {
                    // The reader's indexer throws when a named column is absent from the result
                    // set. A query feeding this mapper must therefore select all sixteen columns,
                    // even ones that end up null. Non-nullable properties use converters given an
                    // explicit second argument (0, "", false), nullable ones use the ...Null
                    // converters, and DateAppraised uses GetDBDateTime with no second argument.
                    Appraisal ba = new Appraisal
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AppraiseeFK = Utils.GetDBInt32(rdr["AppraiseeFK"], 0),
                        AppraiserFK = Utils.GetDBInt32(rdr["AppraiserFK"], 0),
                        DateAppraised = Utils.GetDBDateTime(rdr["DateAppraised"]),
                        AppraisalPeriodFK = Utils.GetDBInt32Null(rdr["AppraisalPeriodFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        DepartmentFK = Utils.GetDBInt32Null(rdr["DepartmentFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        ProjectStaffingFK = Utils.GetDBInt32Null(rdr["ProjectStaffingFK"]),
                        StaffIssueAssignmentFK = Utils.GetDBInt32Null(rdr["StaffIssueAssignmentFK"])
                    };
                    // Rows are appended in the order the reader returns them, so the list follows
                    // the query's ORDER BY, if it has one.
                    s.Add(ba);
                }
                // The list is returned from inside the using block; the reader is disposed as
                // control leaves the block, after the list is complete.
                return s;
            }
        }

        /// <summary>
        /// The method is marked async but contains no await. The query, the reader and the full
        /// mapping therefore run synchronously on the calling thread, and the returned task is
        /// already complete. Awaiting it does not release the thread while the database works.
        /// </summary>
        public static async Task<List<AppraisalCriteria>> AppraisalCriteria(string sql)
        {
            // The return value of Utils.W(sql) selects the reader overload below, so this list
            // gets the same null, empty and dispose rules as the reader mapper.
            return AppraisalCriteria(Utils.W(sql));
        }
        /// <summary>
        /// Synchronous twin of the async method above. It follows the same path and returns the
        /// list directly, without a Task wrapper.
        /// </summary>
        public static List<AppraisalCriteria> AppraisalCriteria_X(string sql)
        {
            return AppraisalCriteria(Utils.W(sql));
        }
        /// <summary>
        /// Reads eight columns per row. SysRef is not read, so a query for criteria does not need
        /// to select it.
        /// </summary>
        public static List<AppraisalCriteria> AppraisalCriteria(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<AppraisalCriteria> s = new List<AppraisalCriteria>();
                while (rdr.Read())
                {
                    // CriteriaName goes through GetDBString with "" as its second argument, which
                    // gives the property a string value for the object.
                    AppraisalCriteria ba = new AppraisalCriteria
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CriteriaName = Utils.GetDBString(rdr["CriteriaName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async wrapper with no await. It completes synchronously, just like the AppraisalCriteria
        /// wrapper.
        /// </summary>
        public static async Task<List<AppraisalDetails>> AppraisalDetails(string sql)
        {
            return AppraisalDetails(Utils.W(sql));
        }
        public static List<AppraisalDetails> AppraisalDetails_X(string sql)
        {
            return AppraisalDetails(Utils.W(sql));
        }
        /// <summary>
        /// Reads twelve columns per row and returns one AppraisalDetails per row.
        /// </summary>
        public static List<AppraisalDetails> AppraisalDetails(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<AppraisalDetails> s = new List<AppraisalDetails>();
                while (rdr.Read())
                {
                    // AppraisalFK, DepartmentAppraisalCriteriaFK and ActualScore are read through
                    // GetDBInt32 with 0 as the second argument instead of the nullable converter,
                    // so these properties hold plain int values. No range check is applied to
                    // ActualScore here.
                    AppraisalDetails ba = new AppraisalDetails
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AppraisalFK = Utils.GetDBInt32(rdr["AppraisalFK"], 0),
                        DepartmentAppraisalCriteriaFK = Utils.GetDBInt32(rdr["DepartmentAppraisalCriteriaFK"], 0),
                        ActualScore = Utils.GetDBInt32(rdr["ActualScore"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async wrapper with no await, following the same synchronous path as the others.
        /// </summary>
        public static async Task<List<AppraisalNotes>> AppraisalNotes(string sql)
        {
            return AppraisalNotes(Utils.W(sql));
        }
        public static List<AppraisalNotes> AppraisalNotes_X(string sql)
        {
            return AppraisalNotes(Utils.W(sql));
        }
        public static List<AppraisalNotes> AppraisalNotes(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<AppraisalNotes> s = new List<AppraisalNotes>();
                while (rdr.Read())
                {
                    // Thirteen columns per row. The three flags IsHodNotes, IsHhrmdNotes and
                    // IsMdNotes are each read independently with false as the second argument.
                    // Nothing here requires exactly one of them to be set, so a row may carry
                    // several flags or none.
                    AppraisalNotes ba = new AppraisalNotes
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AppraisalFK = Utils.GetDBInt32(rdr["AppraisalFK"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        IsHodNotes = Utils.GetDBBool(rdr["IsHodNotes"], false),
                        IsHhrmdNotes = Utils.GetDBBool(rdr["IsHhrmdNotes"], false),
                        IsMdNotes = Utils.GetDBBool(rdr["IsMdNotes"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async wrapper with no await; the reader and the mapping run synchronously before the
        /// task is returned.
        /// </summary>
        public static async Task<List<AppraisalPeriod>> AppraisalPeriod(string sql)
        {
            return AppraisalPeriod(Utils.W(sql));
        }
        public static List<AppraisalPeriod> AppraisalPeriod_X(string sql)
        {
            return AppraisalPeriod(Utils.W(sql));
        }
        public static List<AppraisalPeriod> AppraisalPeriod(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<AppraisalPeriod> s = new List<AppraisalPeriod>();
                while (rdr.Read())
                {
                    // Ten columns per row. StartDate and EndDate use the non-nullable
                    // GetDBDateTime. This mapper does not compare them, so a period whose end
                    // falls before its start is returned unchanged.
                    AppraisalPeriod ba = new AppraisalPeriod
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PeriodName = Utils.GetDBString(rdr["PeriodName"], ""),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTime(rdr["EndDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async wrapper with no await, running the same synchronous path as the other mappers.
        /// </summary>
        public static async Task<List<ApprovalType>> ApprovalType(string sql)
        {
            return ApprovalType(Utils.W(sql));
        }
        public static List<ApprovalType> ApprovalType_X(string sql)
        {
            return ApprovalType(Utils.W(sql));
        }
        public static List<ApprovalType> ApprovalType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<ApprovalType> s = new List<ApprovalType>();
                while (rdr.Read())
                {
                    // Eight columns per row, matching the layout of AppraisalCriteria and
                    // AuditType: an EntryID, one name column, and the audit columns.
                    ApprovalType ba = new ApprovalType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ApprovalTypeName = Utils.GetDBString(rdr["ApprovalTypeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async wrapper with no await; the Approvals list is built on the calling thread.
        /// </summary>
        public static async Task<List<Approvals>> Approvals(string sql)
        {
            return Approvals(Utils.W(sql));
        }
        public static List<Approvals> Approvals_X(string sql)
        {
            return Approvals(Utils.W(sql));
        }
        public static List<Approvals> Approvals(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<Approvals> s = new List<Approvals>();
                while (rdr.Read())
                {
                    // Fourteen columns per row. ApprovedBy and ApprovedOn are nullable, so a
                    // pending request maps with null values. RequestSQL and BaseTable are copied
                    // as plain text; this mapper does not run or check the stored statement.
                    Approvals ba = new Approvals
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BaseTable = Utils.GetDBString(rdr["BaseTable"], ""),
                        RequestNotes = Utils.GetDBString(rdr["RequestNotes"], ""),
                        RequestSQL = Utils.GetDBString(rdr["RequestSQL"], ""),
                        RequestedBy = Utils.GetDBInt32Null(rdr["RequestedBy"]),
                        ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]),
                        ApprovedOn = Utils.GetDBDateTimeNull(rdr["ApprovedOn"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async wrapper with no await, completing synchronously like the others.
        /// </summary>
        public static async Task<List<AssetType>> AssetType(string sql)
        {
            return AssetType(Utils.W(sql));
        }
        public static List<AssetType> AssetType_X(string sql)
        {
            return AssetType(Utils.W(sql));
        }
        public static List<AssetType> AssetType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<AssetType> s = new List<AssetType>();
                while (rdr.Read())
                {
                    // Ten columns per row. DepreciationPolicy is copied as a plain string through
                    // GetDBString, and this mapper does not interpret it.
                    AssetType ba = new AssetType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AssetTypeName = Utils.GetDBString(rdr["AssetTypeName"], ""),
                        DepreciationPolicy = Utils.GetDBString(rdr["DepreciationPolicy"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async wrapper with no await; the AuditType list is ready before the task is returned.
        /// </summary>
        public static async Task<List<AuditType>> AuditType(string sql)
        {
            return AuditType(Utils.W(sql));
        }
        public static List<AuditType> AuditType_X(string sql)
        {
            return AuditType(Utils.W(sql));
        }
        public static List<AuditType> AuditType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<AuditType> s = new List<AuditType>();
                while (rdr.Read())
                {
                    // Eight columns per row. SysRowVersion is read through GetDBInt64, as in every
                    // mapper here, so the property holds a 64-bit value.
                    AuditType ba = new AuditType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AuditTypeName = Utils.GetDBString(rdr["AuditTypeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(ba);
                }
                return s;
            }
        }



        /// <summary>
        /// Async wrapper with no await, running the BalanceCheck mapping synchronously.
        /// </summary>
        public static async Task<List<BalanceCheck>> BalanceCheck(string sql)
        {
            return BalanceCheck(Utils.W(sql));
        }
        public static List<BalanceCheck> BalanceCheck_X(string sql)
        {
            return BalanceCheck(Utils.W(sql));
        }
        public static List<BalanceCheck> BalanceCheck(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<BalanceCheck> s = new List<BalanceCheck>();
                while (rdr.Read())
                {
                    // Sixteen columns per row. TagId and DeviceID are read as strings, while
                    // NfcCardFK and UserDeviceFK are nullable ints. Lat and Lng use
                    // GetDBDecimalNull, which, unlike the other ...Null converters here, is also
                    // passed a second argument, (Decimal)0.
                    BalanceCheck ba = new BalanceCheck
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TagId = Utils.GetDBString(rdr["TagId"], ""),
                        DeviceID = Utils.GetDBString(rdr["DeviceID"], ""),
                        NfcCardFK = Utils.GetDBInt32Null(rdr["NfcCardFK"]),
                        UserDeviceFK = Utils.GetDBInt32Null(rdr["UserDeviceFK"]),
                        GoogleStreetName = Utils.GetDBString(rdr["GoogleStreetName"], ""),
                        Lat = Utils.GetDBDecimalNull(rdr["Lat"], (Decimal)0),
                        Lng = Utils.GetDBDecimalNull(rdr["Lng"], (Decimal)0),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }



        /// <summary>
        /// Async wrapper with no await; the Bank list is built synchronously.
        /// </summary>
        public static async Task<List<Bank>> Bank(string sql)
        {
            return Bank(Utils.W(sql));
        }
        public static List<Bank> Bank_X(string sql)
        {
            return Bank(Utils.W(sql));
        }
        public static List<Bank> Bank(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<Bank> s = new List<Bank>();
                while (rdr.Read())
                {
                    // Fourteen columns per row, including NIPCode. AddressCountryFK is read with
                    // the non-nullable converter and 0 as its second argument, while CustomerFK is
                    // nullable. IsInactive and IsDeleted are read as separate flags, so a bank may
                    // be inactive without being deleted.
                    Bank ba = new Bank
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BankName = Utils.GetDBString(rdr["BankName"], ""),
                        AddressCountryFK = Utils.GetDBInt32(rdr["AddressCountryFK"], 0),
                        CentralBankCode = Utils.GetDBString(rdr["CentralBankCode"], ""),
                        CustomerFK = Utils.GetDBInt32Null(rdr["CustomerFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        IsInactive = Utils.GetDBBool(rdr["IsInactive"], false)
                        ,NIPCode = Utils.GetDBString(rdr["NIPCode"], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }


        /// <summary>
        /// Async wrapper with no await. It passes the reader from Utils.W(sql) to the BankAccount
        /// overload that takes a reader, and completes synchronously.
        /// </summary>
        public static async Task<List<BankAccount>> BankAccount(string sql)
        {
            return BankAccount(Utils.W(sql));
        }
        /// <summary>
        /// Synchronous twin of the method above. It returns the BankAccount list directly from the
        /// same reader path.
        /// </summary>
        public static List<BankAccount> BankAccount_X(string sql)
        {
            return BankAccount(Utils.W(sql));
        }

    }


    #endregion
}
