/*
 * Maps SQL rows into typed objects for staff loan requests, their processing steps and actions,
 * staff-reported issues, stamp duty and its payments, and securities with their bonus and dividend
 * entries. Each entity except StaffLoanRequest has three entry points: an async method awaiting a
 * SqlDataReader from Utils.V, a synchronous _X method passing Utils.W(sql) to the reader overload,
 * and that reader overload. Every mapper disposes its reader, returns null when it has none, and
 * otherwise returns one object per row in reader order. The async and reader forms of an entity
 * repeat the same column list, so schema changes must touch both.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Builds one StaffLoanRequest per remaining row of rdr and takes ownership of it: rdr is
        /// disposed before the method returns, so the caller must not read from it afterwards.
        /// Unlike the other entities here, it has no async or string-based companion, so callers
        /// must open the reader themselves.
        /// </summary>
        public static List<StaffLoanRequest> StaffLoanRequest(SqlDataReader rdr)
        {
            // A using statement on a null reference is legal in C# and just skips Dispose, which
            // is why the null test can sit inside the block. Dispose also runs if a column lookup
            // throws midway, and the partly filled list is then lost as the exception propagates.
            using (rdr)
            {
                // A null reader gives a null result, while a reader with no rows gives an empty
                // list, so callers have to handle both cases separately.
                if (rdr == null)
                    return null;
                // Starts empty and is the only value returned for a non-null reader, so zero rows
                // means Count is 0 rather than null.
                List<StaffLoanRequest> jobs = new List<StaffLoanRequest>();
                // Read moves forward one row per call and returns false after the last one; with
                // three rows the loop body runs three times, so list order is exactly the order
                // the SQL produced.
                while (rdr.Read())
                {
                    // Columns are fetched by name through the SqlDataReader indexer, which throws
                    // IndexOutOfRangeException when the result set lacks that name, so the query
                    // must select every column named below. IsDeleted is only copied onto the
                    // object; rows flagged as deleted are still returned unless the SQL itself
                    // excludes them.
                    StaffLoanRequest job = new StaffLoanRequest
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        EmployeeFK = Utils.GetDBInt32Null(rdr["EmployeeFK"]),
                        LoanPurposeFK = Utils.GetDBInt32(rdr["LoanPurposeFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        LoanStartDate = Utils.GetDBDateTime(rdr["LoanStartDate"]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        PeriodicRepmtAmount = Utils.GetDBDecimalNull(rdr["PeriodicRepmtAmount"], 0),
                        RepmtFrequencyFK = Utils.GetDBInt32(rdr["RepmtFrequencyFK"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                        LoanTenorMonths = Utils.GetDBInt32Null(rdr["LoanTenorMonths"]),
                        IsApproved = Utils.GetDBBool(rdr["IsApproved"], false),
                        IsRepaidFully = Utils.GetDBBool(rdr["IsRepaidFully"], false),
                        HasAgreedToBorrowerTermsAndConditions = Utils.GetDBBool(rdr["HasAgreedToBorrowerTermsAndConditions"], false),
                        LoanProviderFK = Utils.GetDBInt32Null(rdr["LoanProviderFK"]),
                        IsDeposit = Utils.GetDBBool(rdr["IsDeposit"], false),
                        RejectedBy = Utils.GetDBInt32Null(rdr["RejectedBy"]),
                        RejectedOn = Utils.GetDBDateTimeNull(rdr["RejectedOn"]),
                        RejectionNotes = Utils.GetDBString(rdr["RejectionNotes"]),
                        NoncorporateFK = Utils.GetDBInt32Null(rdr["NoncorporateFK"]),
                        ClientName = Utils.GetDBString(rdr["ClientName"]),
                        Eid = Utils.GetDBInt32Null(rdr["Eid"]),
                        ArrearsFK = Utils.GetDBInt32Null(rdr["ArrearsFK"]),
                        CustomerFK = Utils.GetDBInt32Null(rdr["CustomerFK"]),
                        RepmtCount = Utils.GetDBInt32Null(rdr["RepmtCount"]),
                    };
                    // Each row adds exactly one object with no de-duplication, so if the SQL
                    // returns the same EntryID twice the list holds two entries for it.
                    jobs.Add(job);
                }
                // Returning from inside the using block disposes the reader as control leaves it,
                // so the caller never receives an open reader.
                return jobs;

            }
        }

        /// <summary>
        /// Awaits a SqlDataReader from Utils.V for the given SQL text and maps its rows to
        /// StaffLoanRequestProcessing objects; the reader is obtained and disposed entirely within
        /// this call, so the list is all the caller keeps.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StaffLoanRequestProcessing>> StaffLoanRequestProcessing(string sql)
        {
            // The using statement disposes the awaited reader on every exit path, including the
            // null-return branch and any exception thrown by a column lookup.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // When Utils.V yields null the task completes with null instead of faulting, so
                // awaiting callers must test the result before iterating.
                if (rdr == null)
                    return null;
                // Zero rows from the query produce an empty list here, which callers can tell
                // apart from the null result above.
                List<StaffLoanRequestProcessing> jobs = new List<StaffLoanRequestProcessing>();
                // Rows are consumed in reader order; any sorting the caller needs, for example by
                // DateStarted, has to be written into the SQL.
                while (rdr.Read())
                {
                    // This column list must stay identical to the one in the reader overload
                    // below, since both build the same type from the same columns.
                    // StaffLoanRequestFK, the action key and ActionBy go through the non-Null
                    // helper with an explicit 0, while DateCompleted uses the Null-suffixed
                    // helper.
                    StaffLoanRequestProcessing job = new StaffLoanRequestProcessing
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StaffLoanRequestFK = Utils.GetDBInt32(rdr["StaffLoanRequestFK"], 0),
                        StaffLoanRequestProcessingActionFK = Utils.GetDBInt32(rdr["StaffLoanRequestProcessingActionFK"], 0),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    // One object per row; a step that appears twice in the result set appears
                    // twice in the list.
                    jobs.Add(job);
                }
                // The reader is disposed as this return leaves the using block, after the full
                // list has been built.
                return jobs;

            }
        }

        /// <summary>
        /// Synchronous entry point: whatever Utils.W(sql) returns is handed straight to the reader
        /// overload, which then owns and disposes it and turns a null into a null result.
        /// </summary>
        public static List<StaffLoanRequestProcessing> StaffLoanRequestProcessing_X(string sql)
        {
            return StaffLoanRequestProcessing(Utils.W(sql));
        }

        /// <summary>
        /// Shared mapping for the _X method and for callers that already hold a reader; it disposes
        /// rdr when done, so a reader passed in cannot be reused for further result sets.
        /// </summary>
        public static List<StaffLoanRequestProcessing> StaffLoanRequestProcessing(SqlDataReader rdr)
        {
            // Disposal is guaranteed here even when a column is missing and the indexer throws
            // partway through the rows.
            using (rdr)
            {
                // Null in, null out, matching the async form so both paths give callers the same
                // contract.
                if (rdr == null)
                    return null;
                List<StaffLoanRequestProcessing> jobs = new List<StaffLoanRequestProcessing>();
                // Each call to Read exposes one row; after false is returned the loop ends and no
                // further rows are examined.
                while (rdr.Read())
                {
                    // Same columns and helpers as the async form above; adding a column in one
                    // place but not the other would make the two paths produce objects with
                    // different fields filled.
                    StaffLoanRequestProcessing job = new StaffLoanRequestProcessing
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StaffLoanRequestFK = Utils.GetDBInt32(rdr["StaffLoanRequestFK"], 0),
                        StaffLoanRequestProcessingActionFK = Utils.GetDBInt32(rdr["StaffLoanRequestProcessingActionFK"], 0),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    // Rows are appended in arrival order, so position in the list reflects the
                    // SQL's ORDER BY, if any.
                    jobs.Add(job);
                }
                // Completes only after every row is mapped; a failure on any row returns nothing
                // at all rather than a partial list.
                return jobs;

            }
        }

        /// <summary>
        /// Async mapper for StaffLoanRequestProcessingAction rows; the SQL text passes unchanged to
        /// Utils.V and the resulting reader is disposed before the task completes.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StaffLoanRequestProcessingAction>> StaffLoanRequestProcessingAction(string sql)
        {
            // Disposal covers the null branch too, since using on a null reference simply skips
            // Dispose.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // A null reader becomes a null list, not an empty one.
                if (rdr == null)
                    return null;
                // Holds every mapped action; stays empty when the query matches nothing.
                List<StaffLoanRequestProcessingAction> jobs = new List<StaffLoanRequestProcessingAction>();
                // Actions are kept in reader order; this method does not reorder them by SortOrder
                // or by ParentFK.
                while (rdr.Read())
                {
                    // SortOrder is read with GetDBString, the helper used for text columns such as
                    // ActionRequired, so if it holds strings any later ordering compares text and
                    // "10" comes before "9". ExpectedDuration and DurationUnit are read as two
                    // separate values and are not combined here.
                    StaffLoanRequestProcessingAction job = new StaffLoanRequestProcessingAction
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        ActionRequired = Utils.GetDBString(rdr["ActionRequired"]),
                        ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0),
                        DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0),
                        SortOrder = Utils.GetDBString(rdr["SortOrder"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    // No check is made that ParentFK refers to another row in the same list; a
                    // child may arrive before or without its parent.
                    jobs.Add(job);
                }
                // The using block ends with this return, closing the reader once all actions are
                // built.
                return jobs;
            }
        }

        /// <summary>
        /// Synchronous path that hands Utils.W(sql) to the reader overload; any null or disposal
        /// handling happens there.
        /// </summary>
        public static List<StaffLoanRequestProcessingAction> StaffLoanRequestProcessingAction_X(string sql)
        {
            return StaffLoanRequestProcessingAction(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based mapping for processing actions; it consumes and disposes rdr, so callers
        /// must not touch the reader afterwards.
        /// </summary>
        public static List<StaffLoanRequestProcessingAction> StaffLoanRequestProcessingAction(SqlDataReader rdr)
        {
            // Ensures the supplied reader is disposed whether mapping finishes, returns null early
            // or throws.
            using (rdr)
            {
                // Returning null for a null reader keeps this overload's contract equal to the
                // async one.
                if (rdr == null)
                    return null;
                List<StaffLoanRequestProcessingAction> jobs = new List<StaffLoanRequestProcessingAction>();
                // Loops until Read reports no more rows; a result set with one row yields a
                // single-element list.
                while (rdr.Read())
                {
                    // Must match the async action mapper column for column; IsRequired, like
                    // IsDeleted, goes through GetDBBool with an explicit false.
                    StaffLoanRequestProcessingAction job = new StaffLoanRequestProcessingAction
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        ActionRequired = Utils.GetDBString(rdr["ActionRequired"]),
                        ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0),
                        DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0),
                        SortOrder = Utils.GetDBString(rdr["SortOrder"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    // Every row becomes its own entry; rows are not merged by EntryID or
                    // ProcessingActionFK.
                    jobs.Add(job);
                }
                // The reader is disposed on leaving the using block right after this list is
                // returned.
                return jobs;
            }
        }

        /// <summary>
        /// Async mapper for StaffReportIssues; the awaited reader is owned and disposed here, and
        /// the query must supply every issue column named in the initializer.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StaffReportIssues>> StaffReportIssues(string sql)
        {
            // The using statement guarantees the reader is released even if a column lookup throws
            // midway through the loop.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // Null from Utils.V propagates as a null list rather than an exception.
                if (rdr == null)
                    return null;
                // An empty result set leaves this list empty and it is still returned, not
                // replaced by null.
                List<StaffReportIssues> jobs = new List<StaffReportIssues>();
                // Issues are taken in the order the SQL delivers them; resolved and unresolved
                // rows are both kept.
                while (rdr.Read())
                {
                    // Several optional links, such as StaffActivityReportFK, BillComplaintsFK,
                    // EnvironmentalNuisanceComplaintFK and TaxAuditComplaintsFK, are read
                    // independently; the mapper does not check how many of them are set on one
                    // row, nor that DateResolved agrees with IsResolved.
                    StaffReportIssues job = new StaffReportIssues
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        StaffActivityReportFK = Utils.GetDBInt32Null(rdr["StaffActivityReportFK"]),
                        IssueTypeFK = Utils.GetDBInt32(rdr["IssueTypeFK"], 0),
                        IssueTopic = Utils.GetDBString(rdr["IssueTopic"]),
                        RaisedBy = Utils.GetDBInt32Null(rdr["RaisedBy"]),
                        CustomerAffectedFK = Utils.GetDBInt32Null(rdr["CustomerAffectedFK"]),
                        ProjectAffectedFK = Utils.GetDBInt32Null(rdr["ProjectAffectedFK"]),
                        IssueSummary = Utils.GetDBString(rdr["IssueSummary"]),
                        IssueDetails = Utils.GetDBString(rdr["IssueDetails"]),
                        IsResolved = Utils.GetDBBool(rdr["IsResolved"], false),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                        ReportedBy = Utils.GetDBInt32Null(rdr["ReportedBy"]),
                        BillComplaintsFK = Utils.GetDBInt32Null(rdr["BillComplaintsFK"]),
                        EnvironmentalNuisanceComplaintFK = Utils.GetDBInt32Null(rdr["EnvironmentalNuisanceComplaintFK"]),
                        TaxAuditComplaintsFK = Utils.GetDBInt32Null(rdr["TaxAuditComplaintsFK"]),
                    };
                    // One object is appended per row, with no filtering on IsDeleted or
                    // IsResolved.
                    jobs.Add(job);
                }
                // Returning here closes the reader as the using block exits.
                return jobs;
            }
        }

        /// <summary>
        /// Synchronous wrapper; Utils.W(sql) goes to the reader overload, which owns its disposal.
        /// </summary>
        public static List<StaffReportIssues> StaffReportIssues_X(string sql)
        {
            return StaffReportIssues(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based issue mapper shared with the _X method; it disposes rdr, so a reader passed
        /// in is finished after this call.
        /// </summary>
        public static List<StaffReportIssues> StaffReportIssues(SqlDataReader rdr)
        {
            // Dispose runs on every exit, and is skipped without error when rdr is null.
            using (rdr)
            {
                // Null reader, null list; an empty reader instead gives an empty list.
                if (rdr == null)
                    return null;
                List<StaffReportIssues> jobs = new List<StaffReportIssues>();
                // Advances row by row until Read returns false; two rows give two issues, in that
                // order.
                while (rdr.Read())
                {
                    // Keep this column list identical to the async issue mapper, otherwise the two
                    // paths fill different fields from the same query.
                    StaffReportIssues job = new StaffReportIssues
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        StaffActivityReportFK = Utils.GetDBInt32Null(rdr["StaffActivityReportFK"]),
                        IssueTypeFK = Utils.GetDBInt32(rdr["IssueTypeFK"], 0),
                        IssueTopic = Utils.GetDBString(rdr["IssueTopic"]),
                        RaisedBy = Utils.GetDBInt32Null(rdr["RaisedBy"]),
                        CustomerAffectedFK = Utils.GetDBInt32Null(rdr["CustomerAffectedFK"]),
                        ProjectAffectedFK = Utils.GetDBInt32Null(rdr["ProjectAffectedFK"]),
                        IssueSummary = Utils.GetDBString(rdr["IssueSummary"]),
                        IssueDetails = Utils.GetDBString(rdr["IssueDetails"]),
                        IsResolved = Utils.GetDBBool(rdr["IsResolved"], false),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                        ReportedBy = Utils.GetDBInt32Null(rdr["ReportedBy"]),
                        BillComplaintsFK = Utils.GetDBInt32Null(rdr["BillComplaintsFK"]),
                        EnvironmentalNuisanceComplaintFK = Utils.GetDBInt32Null(rdr["EnvironmentalNuisanceComplaintFK"]),
                        TaxAuditComplaintsFK = Utils.GetDBInt32Null(rdr["TaxAuditComplaintsFK"]),
                    };
                    // Appends without de-duplication, so repeated rows give repeated issues.
                    jobs.Add(job);
                }
                // The reader is disposed as control leaves the using block with this list.
                return jobs;
            }
        }

        /// <summary>
        /// Async mapper for StampDuty rows; AssessedStampDuty and DueDate are copied as read, and
        /// no duty is computed or checked against payments here.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StampDuty>> StampDuty(string sql)
        {
            // The reader from Utils.V is disposed when this block exits by any path.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // A null reader makes the task return null instead of an empty list.
                if (rdr == null)
                    return null;
                // Collects one StampDuty per row; stays empty when the query matches no contracts.
                List<StampDuty> jobs = new List<StampDuty>();
                // Rows are mapped in reader order; sorting by DueDate, if needed, has to come from
                // the SQL.
                while (rdr.Read())
                {
                    // ContractFK and PayableBy use the non-Null helper with an explicit 0, while
                    // BillDetailsFK uses the Null-suffixed one; the same choices appear in the
                    // reader overload and must change together.
                    StampDuty job = new StampDuty
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ContractFK = Utils.GetDBInt32(rdr["ContractFK"], 0),
                        PayableBy = Utils.GetDBInt32(rdr["PayableBy"], 0),
                        AssessedStampDuty = Utils.GetDBDecimal(rdr["AssessedStampDuty"], 0),
                        DueDate = Utils.GetDBDateTime(rdr["DueDate"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                    };
                    // Each row adds one entry, so two assessments on one contract produce two
                    // objects.
                    jobs.Add(job);
                }
                // The using block ends here, disposing the reader after the list is complete.
                return jobs;
            }
        }

        /// <summary>
        /// Synchronous stamp duty path delegating to the reader overload with Utils.W(sql).
        /// </summary>
        public static List<StampDuty> StampDuty_X(string sql)
        {
            return StampDuty(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based StampDuty mapping; it takes ownership of rdr and disposes it before
        /// returning.
        /// </summary>
        public static List<StampDuty> StampDuty(SqlDataReader rdr)
        {
            // Guarantees disposal of rdr even if a column named below is missing and the indexer
            // throws.
            using (rdr)
            {
                // Null input reader is reported to the caller as a null list.
                if (rdr == null)
                    return null;
                List<StampDuty> jobs = new List<StampDuty>();
                // Each Read call exposes the next assessment row until none remain.
                while (rdr.Read())
                {
                    // Mirrors the async StampDuty mapper; IsDeleted is copied but not used to skip
                    // rows.
                    StampDuty job = new StampDuty
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ContractFK = Utils.GetDBInt32(rdr["ContractFK"], 0),
                        PayableBy = Utils.GetDBInt32(rdr["PayableBy"], 0),
                        AssessedStampDuty = Utils.GetDBDecimal(rdr["AssessedStampDuty"], 0),
                        DueDate = Utils.GetDBDateTime(rdr["DueDate"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                    };
                    // No aggregation happens here; each assessment stays a separate object.
                    jobs.Add(job);
                }
                // Returns the finished list while the using block disposes the reader.
                return jobs;
            }
        }

        /// <summary>
        /// Async mapper for StampDutyPayments; payments are returned individually, and no total is
        /// summed or compared with an assessed StampDuty amount.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StampDutyPayments>> StampDutyPayments(string sql)
        {
            // The awaited reader is disposed on exit, including when the null check returns early.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // A null reader yields a null list, distinct from the empty list for zero rows.
                if (rdr == null)
                    return null;
                // Receives one payment object per row returned by the SQL.
                List<StampDutyPayments> jobs = new List<StampDutyPayments>();
                // Payment rows keep reader order; for example, ordering by TransDate must be
                // requested in the query.
                while (rdr.Read())
                {
                    // TransDate, BankAccountFK and Amount use non-Null helpers while ValueDate,
                    // CurrencyFK, PaidBy and PostingChartFK use Null-suffixed ones; the reader
                    // overload repeats exactly this pattern.
                    StampDutyPayments job = new StampDutyPayments
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StampDutyFK = Utils.GetDBInt32(rdr["StampDutyFK"], 0),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"]),
                        ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    // Payments sharing a StampDutyFK are appended as separate entries, not merged.
                    jobs.Add(job);
                }
                // Leaving the using block with this return disposes the reader.
                return jobs;
            }
        }

        /// <summary>
        /// Synchronous payments path handing Utils.W(sql) to the reader overload.
        /// </summary>
        public static List<StampDutyPayments> StampDutyPayments_X(string sql)
        {
            return StampDutyPayments(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based payment mapping; rdr belongs to this method from the call onward and is
        /// disposed before returning.
        /// </summary>
        public static List<StampDutyPayments> StampDutyPayments(SqlDataReader rdr)
        {
            // Disposes rdr on every exit, and does nothing for a null reader.
            using (rdr)
            {
                // Null reader, null result, matching the async payments method.
                if (rdr == null)
                    return null;
                List<StampDutyPayments> jobs = new List<StampDutyPayments>();
                // Stops as soon as Read reports no further rows.
                while (rdr.Read())
                {
                    // Same columns and helper choices as the async payments mapper; keep both in
                    // step when the table changes.
                    StampDutyPayments job = new StampDutyPayments
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StampDutyFK = Utils.GetDBInt32(rdr["StampDutyFK"], 0),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"]),
                        ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    // One entry per payment row, in arrival order.
                    jobs.Add(job);
                }
                // The reader closes as this return leaves the using block.
                return jobs;
            }
        }

        /// <summary>
        /// Async mapper for StockShares security rows; MaturityDate and Coupon are copied as read
        /// and no interest or yield is derived from them.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StockShares>> StockShares(string sql)
        {
            // Disposes the reader awaited from Utils.V whichever way the method exits.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // Null from Utils.V gives a null list rather than an empty one.
                if (rdr == null)
                    return null;
                // Holds the mapped securities; empty when the query matches none.
                List<StockShares> jobs = new List<StockShares>();
                // Securities keep the SQL's row order.
                while (rdr.Read())
                {
                    // QuotedCompany and SecurityTpeFK go through the non-Null helper with 0, while
                    // ExchangeFK, DateIssued, MaturityDate and Coupon use Null-suffixed helpers;
                    // the column name SecurityTpeFK must match the query exactly.
                    StockShares job = new StockShares
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        QuotedCompany = Utils.GetDBInt32(rdr["QuotedCompany"], 0),
                        SecurityTpeFK = Utils.GetDBInt32(rdr["SecurityTpeFK"], 0),
                        SecurityName = Utils.GetDBString(rdr["SecurityName"]),
                        SecuritySymbol = Utils.GetDBString(rdr["SecuritySymbol"]),
                        ExchangeFK = Utils.GetDBInt32Null(rdr["ExchangeFK"]),
                        DateIssued = Utils.GetDBDateTimeNull(rdr["DateIssued"]),
                        MaturityDate = Utils.GetDBDateTimeNull(rdr["MaturityDate"]),
                        Coupon = Utils.GetDBDecimalNull(rdr["Coupon"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    // A security returned twice by the SQL appears twice here.
                    jobs.Add(job);
                }
                // The reader is disposed as this return leaves the block.
                return jobs;
            }
        }

        /// <summary>
        /// Synchronous securities path delegating to the reader overload with Utils.W(sql).
        /// </summary>
        public static List<StockShares> StockShares_X(string sql)
        {
            return StockShares(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based StockShares mapping; it disposes rdr, so the caller cannot reuse it
        /// afterwards.
        /// </summary>
        public static List<StockShares> StockShares(SqlDataReader rdr)
        {
            // Disposal here also covers an exception thrown by a missing column.
            using (rdr)
            {
                // A null reader is reported as a null list.
                if (rdr == null)
                    return null;
                List<StockShares> jobs = new List<StockShares>();
                // Reads one security per iteration until the reader is exhausted.
                while (rdr.Read())
                {
                    // Column list must stay identical to the async StockShares mapper above.
                    StockShares job = new StockShares
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        QuotedCompany = Utils.GetDBInt32(rdr["QuotedCompany"], 0),
                        SecurityTpeFK = Utils.GetDBInt32(rdr["SecurityTpeFK"], 0),
                        SecurityName = Utils.GetDBString(rdr["SecurityName"]),
                        SecuritySymbol = Utils.GetDBString(rdr["SecuritySymbol"]),
                        ExchangeFK = Utils.GetDBInt32Null(rdr["ExchangeFK"]),
                        DateIssued = Utils.GetDBDateTimeNull(rdr["DateIssued"]),
                        MaturityDate = Utils.GetDBDateTimeNull(rdr["MaturityDate"]),
                        Coupon = Utils.GetDBDecimalNull(rdr["Coupon"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    // Each row yields one security object, including rows flagged IsDeleted.
                    jobs.Add(job);
                }
                // Returns the complete list as the reader is disposed.
                return jobs;
            }
        }

        /// <summary>
        /// Async mapper for StockSharesBonus; BonusFactor is copied as stored, and no share count
        /// or price is adjusted by it here.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StockSharesBonus>> StockSharesBonus(string sql)
        {
            // The reader is disposed on every exit from this block.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // A null reader yields a null list.
                if (rdr == null)
                    return null;
                // Collects one bonus entry per row.
                List<StockSharesBonus> jobs = new List<StockSharesBonus>();
                // Bonus rows keep reader order; ordering by BonusDate must come from the SQL.
                while (rdr.Read())
                {
                    // StockSharesFK, BonusFactor and BonusDate use non-Null helpers with explicit
                    // defaults; the reader overload repeats the same mapping.
                    StockSharesBonus job = new StockSharesBonus
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StockSharesFK = Utils.GetDBInt32(rdr["StockSharesFK"], 0),
                        BonusFactor = Utils.GetDBDecimal(rdr["BonusFactor"], 0),
                        BonusDate = Utils.GetDBDateTime(rdr["BonusDate"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    // Several bonuses for one security stay as separate entries.
                    jobs.Add(job);
                }
                // Leaving the using block here disposes the reader.
                return jobs;
            }
        }

        /// <summary>
        /// Synchronous bonus path handing Utils.W(sql) to the reader overload.
        /// </summary>
        public static List<StockSharesBonus> StockSharesBonus_X(string sql)
        {
            return StockSharesBonus(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based bonus mapping that owns and disposes rdr.
        /// </summary>
        public static List<StockSharesBonus> StockSharesBonus(SqlDataReader rdr)
        {
            // Ensures rdr is disposed even when mapping throws partway.
            using (rdr)
            {
                // Null reader, null list, matching the async form.
                if (rdr == null)
                    return null;
                List<StockSharesBonus> jobs = new List<StockSharesBonus>();
                // Continues until Read returns false.
                while (rdr.Read())
                {
                    // Keep in step with the async bonus mapper column for column.
                    StockSharesBonus job = new StockSharesBonus
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StockSharesFK = Utils.GetDBInt32(rdr["StockSharesFK"], 0),
                        BonusFactor = Utils.GetDBDecimal(rdr["BonusFactor"], 0),
                        BonusDate = Utils.GetDBDateTime(rdr["BonusDate"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    // One object per row, appended in order.
                    jobs.Add(job);
                }
                // The finished list is returned as the reader is disposed.
                return jobs;
            }
        }

        /// <summary>
        /// Async mapper for StockSharesDividend; DividendPerShare is copied as stored and is not
        /// multiplied by any holding, so totals must be computed by the caller.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StockSharesDividend>> StockSharesDividend(string sql)
        {
            // The awaited reader is disposed whichever way this block exits.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // A null reader gives a null list, not an empty one.
                if (rdr == null)
                    return null;
                // Collects one dividend entry per row.
                List<StockSharesDividend> jobs = new List<StockSharesDividend>();
                // Dividend rows keep reader order; sorting by DividendDate must be in the SQL.
                while (rdr.Read())
                {
                    // StockSharesFK, DividendPerShare and DividendDate use non-Null helpers with
                    // explicit defaults; the reader overload must keep the same columns.
                    StockSharesDividend job = new StockSharesDividend
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StockSharesFK = Utils.GetDBInt32(rdr["StockSharesFK"], 0),
                        DividendPerShare = Utils.GetDBDecimal(rdr["DividendPerShare"], 0),
                        DividendDate = Utils.GetDBDateTime(rdr["DividendDate"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    // Each dividend row becomes its own entry, with no merging per security.
                    jobs.Add(job);
                }
                // Returning here disposes the reader as the using block ends.
                return jobs;
            }
        }

        /// <summary>
        /// Synchronous dividend path delegating to the reader overload with Utils.W(sql).
        /// </summary>
        public static List<StockSharesDividend> StockSharesDividend_X(string sql)
        {
            return StockSharesDividend(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based dividend mapping that takes ownership of rdr and disposes it before
        /// returning.
        /// </summary>
        public static List<StockSharesDividend> StockSharesDividend(SqlDataReader rdr)
        {
            // Disposal happens on every exit and is skipped for a null reader.
            using (rdr)
            {
                // A null reader is reported as a null list.
                if (rdr == null)
                    return null;
                List<StockSharesDividend> jobs = new List<StockSharesDividend>();
                // Reads rows until the reader has none left.
                while (rdr.Read())
                {
                    // Mirrors the async dividend mapper; change both together.
                    StockSharesDividend job = new StockSharesDividend
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StockSharesFK = Utils.GetDBInt32(rdr["StockSharesFK"], 0),
                        DividendPerShare = Utils.GetDBDecimal(rdr["DividendPerShare"], 0),
                        DividendDate = Utils.GetDBDateTime(rdr["DividendDate"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    // One entry per row, in the order the SQL returned them.
                    jobs.Add(job);
                }
                // Returns the list while the using block disposes the reader.
                return jobs;
            }
        }
    }
}
