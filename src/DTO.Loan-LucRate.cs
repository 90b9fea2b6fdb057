/*
 * Builds typed record lists from SqlDataReader results, one record per row, in the order the
 * reader returns them. Most record types have up to three entry points. An async method awaits
 * Utils.V(sql) and maps the reader it gets back. A synchronous _X method hands Utils.W(sql) to a
 * reader overload. The reader overload does the row-by-row mapping. Every mapping body disposes
 * its reader when it leaves, returns null when it has no reader, and returns an empty list when
 * the reader has no rows. Values are fetched by column name through the Utils.GetDB* helpers, so
 * each query must select every column that the matching body reads.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Takes ownership of rdr: the using block disposes it on every exit, including the early
        /// return and any exception, so a caller must not touch the reader after passing it in.
        /// </summary>
        public static List<Loan> Loan(SqlDataReader rdr)
        {
            // In C# a using statement on a null reference simply skips disposal, so the null check
            // can sit inside the block. Note that a null reader gives null, not an empty list, so
            // callers have to test for both.
            using (rdr) { if (rdr == null) { return null; }

                // The list starts empty, so a reader with zero rows returns an empty list rather
                // than null.
                var RowList = new List<Loan> { };

                // Each Read moves one row forward, so three rows give a three-item list in reader
                // order. Columns are looked up by name; if the SELECT leaves one out (SysRef,
                // say), the indexer throws IndexOutOfRangeException on the first row, the using
                // block still disposes the reader, and the partly built list is dropped.
                // DateGranted, DateDrawn and DateRepaymentStart go through GetDBDateTime, while
                // MaturityDate and the audit dates go through GetDBDateTimeNull.
                while (rdr.Read()) { var Record = new Loan{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), BankNameFK = Utils.GetDBInt32(rdr["BankNameFK"], 0), FacilityTypeFK = Utils.GetDBInt32(rdr["FacilityTypeFK"], 0), DaysTenor = Utils.GetDBInt32Null(rdr["DaysTenor"]), GracePeriod = Utils.GetDBInt32Null(rdr["GracePeriod"]), LoanAmount = Utils.GetDBDecimal(rdr["LoanAmount"], 0), DateGranted = Utils.GetDBDateTime(rdr["DateGranted"]), DateDrawn = Utils.GetDBDateTime(rdr["DateDrawn"]), DateRepaymentStart = Utils.GetDBDateTime(rdr["DateRepaymentStart"]), MaturityDate = Utils.GetDBDateTimeNull(rdr["MaturityDate"]), InterestRate = Utils.GetDBDecimalNull(rdr["InterestRate"], 0), UpfrontCharges = Utils.GetDBDecimalNull(rdr["UpfrontCharges"], 0), RepaymentFrequencyFK = Utils.GetDBInt32Null(rdr["RepaymentFrequencyFK"]), LoanPrincipalPostingFK = Utils.GetDBInt32Null(rdr["LoanPrincipalPostingFK"]), LoanRepaymentPostingFK = Utils.GetDBInt32Null(rdr["LoanRepaymentPostingFK"]), LoanInterestPostingFK = Utils.GetDBInt32Null(rdr["LoanInterestPostingFK"]), Notes = Utils.GetDBString(rdr["Notes"], ""), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                // Returned from inside the using block, so the reader is disposed as the method
                // exits, after the last row has been read.
                return RowList;
            }
        }

        /// <summary>
        /// Only getting the reader is awaited; the row loop below calls the synchronous rdr.Read(),
        /// so reading and mapping rows runs without further awaits. A null awaited result makes the
        /// task complete with null.
        /// </summary>
        public static async Task<List<LoanPurpose>> LoanPurpose(string sql)
        {
            // Declaring the reader in the using statement ties its disposal to this block, which
            // covers the null return, the normal return and any exception thrown by a column
            // lookup.
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) { return null; }

                var RowList = new List<LoanPurpose> { };

                // Column order in the SELECT does not matter because every value is fetched by
                // name. PayItemFK must be present even though it sits after SysRowVersion in this
                // record list.
                while (rdr.Read()) { var Record = new LoanPurpose{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LoanPurposeName = Utils.GetDBString(rdr["LoanPurposeName"], ""), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), PayItemFK = Utils.GetDBInt32Null(rdr["PayItemFK"]), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                return RowList;
            }
        }
        /// <summary>
        /// The expression body returns List&lt;LoanPurpose&gt;, and among the overloads here only
        /// the reader overload returns that type without a Task, so this call resolves to it. That
        /// overload then owns and disposes whatever Utils.W(sql) produced.
        /// </summary>
        public static List<LoanPurpose> LoanPurpose_X(string sql) => 
            LoanPurpose(Utils.W(sql));

        /// <summary>
        /// Carries the same column mapping as the async LoanPurpose above. A column added to or
        /// removed from the record has to change in both bodies, or the async and _X paths will
        /// fill records differently.
        /// </summary>
        public static List<LoanPurpose> LoanPurpose(SqlDataReader rdr)
        {
            // The null check must stay before the loop; calling Read on a null reference would
            // throw NullReferenceException instead of returning null.
            using (rdr) { if (rdr == null) { return null; }

                var RowList = new List<LoanPurpose> { };

                while (rdr.Read()) { var Record = new LoanPurpose{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LoanPurposeName = Utils.GetDBString(rdr["LoanPurposeName"], ""), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), PayItemFK = Utils.GetDBInt32Null(rdr["PayItemFK"]), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                return RowList;
            }
        }

        /// <summary>
        /// Maps schedule rows. PrincipalAmountDue and PrincipalAmountRepaid use GetDBDecimal, while
        /// InterestAmountDue, InterestAmountRepaid and RunningBalance use GetDBDecimalNull. A
        /// maintainer changing one of these columns should keep the helper that matches its record
        /// property.
        /// </summary>
        public static async Task<List<LoanRepaymentSchedule>> LoanRepaymentSchedule(string sql)
        {
            // Brace and null check share one line here. The control flow is the same as in the
            // other async methods: a null reader returns null before any row is read.
            using (var rdr = await Utils.V(sql))
            {if (rdr == null) { return null; }

                var RowList = new List<LoanRepaymentSchedule> { };

                // LoanFK and DateDue are read with the non-Null helpers GetDBInt32 and
                // GetDBDateTime, PostingChartFK with GetDBInt32Null. A query joining several loans
                // returns their rows in one flat list in reader order, with no grouping by LoanFK.
                while (rdr.Read()) { var Record = new LoanRepaymentSchedule{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LoanFK = Utils.GetDBInt32(rdr["LoanFK"], 0), DateDue = Utils.GetDBDateTime(rdr["DateDue"]), PrincipalAmountDue = Utils.GetDBDecimal(rdr["PrincipalAmountDue"], 0), InterestAmountDue = Utils.GetDBDecimalNull(rdr["InterestAmountDue"], 0), PrincipalAmountRepaid = Utils.GetDBDecimal(rdr["PrincipalAmountRepaid"], 0), InterestAmountRepaid = Utils.GetDBDecimalNull(rdr["InterestAmountRepaid"], 0), RunningBalance = Utils.GetDBDecimalNull(rdr["RunningBalance"], 0), PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]), Notes = Utils.GetDBString(rdr["Notes"], ""), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                return RowList;
            }
        }
        /// <summary>
        /// Resolves to the reader overload for the same reason as LoanPurpose_X. The list that
        /// overload builds, or its null, is returned unchanged.
        /// </summary>
        public static List<LoanRepaymentSchedule> LoanRepaymentSchedule_X(string sql) => 
            LoanRepaymentSchedule(Utils.W(sql));

        /// <summary>
        /// Duplicates the async body's mapping; keep the two column lists identical.
        /// </summary>
        public static List<LoanRepaymentSchedule> LoanRepaymentSchedule(SqlDataReader rdr)
        {
            using (rdr) { if (rdr == null) { return null; }

                var RowList = new List<LoanRepaymentSchedule> { };

                // An exception from any lookup on a later row, for example the tenth, discards the
                // nine records already built. Nothing partial is returned.
                while (rdr.Read()) { var Record = new LoanRepaymentSchedule{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LoanFK = Utils.GetDBInt32(rdr["LoanFK"], 0), DateDue = Utils.GetDBDateTime(rdr["DateDue"]), PrincipalAmountDue = Utils.GetDBDecimal(rdr["PrincipalAmountDue"], 0), InterestAmountDue = Utils.GetDBDecimalNull(rdr["InterestAmountDue"], 0), PrincipalAmountRepaid = Utils.GetDBDecimal(rdr["PrincipalAmountRepaid"], 0), InterestAmountRepaid = Utils.GetDBDecimalNull(rdr["InterestAmountRepaid"], 0), RunningBalance = Utils.GetDBDecimalNull(rdr["RunningBalance"], 0), PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]), Notes = Utils.GetDBString(rdr["Notes"], ""), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                return RowList;
            }
        }

        /// <summary>
        /// Unlike most types here, LocationType reads no SysRef column, so its queries need not
        /// return one. Adding SysRef to this record means editing both mapping bodies.
        /// </summary>
        public static async Task<List<LocationType>> LocationType(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) { return null; }

                var RowList = new List<LocationType> { };

                // Eight columns per row, from EntryID through SysRowVersion. A SELECT that also
                // returns extra columns is fine, since unread columns are ignored.
                while (rdr.Read()) { var Record = new LocationType{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LocationTypeName = Utils.GetDBString(rdr["LocationTypeName"], ""), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)}; RowList.Add(Record); }

                return RowList;
            }
        }
        /// <summary>
        /// Synchronous counterpart; it resolves to the reader overload below, which disposes the
        /// reader.
        /// </summary>
        public static List<LocationType> LocationType_X(string sql) => 
            LocationType(Utils.W(sql));

        /// <summary>
        /// Same eight-column mapping as the async LocationType. The two must change together.
        /// </summary>
        public static List<LocationType> LocationType(SqlDataReader rdr)
        {
            using (rdr) { if (rdr == null) { return null; }

                var RowList = new List<LocationType> { };

                while (rdr.Read()) { var Record = new LocationType{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LocationTypeName = Utils.GetDBString(rdr["LocationTypeName"], ""), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)}; RowList.Add(Record); }

                return RowList;
            }
        }

        /// <summary>
        /// WebGUID is read as a string through GetDBString, and IsFullyPaid through GetDBBool with
        /// false as its second argument. LucChargeFK, AmountDue and DueDate use the non-Null
        /// helpers.
        /// </summary>
        public static async Task<List<LucBilling>> LucBilling(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) { return null; }

                var RowList = new List<LucBilling> { };

                // Each LucBilling row becomes one record. The list is neither filtered nor
                // grouped, so rows with IsDeleted set are included if the query returns them.
                while (rdr.Read()) { var Record = new LucBilling{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LucChargeFK = Utils.GetDBInt32(rdr["LucChargeFK"], 0), AmountDue = Utils.GetDBDecimal(rdr["AmountDue"], 0), DueDate = Utils.GetDBDateTime(rdr["DueDate"]), WebGUID = Utils.GetDBString(rdr["WebGUID"], ""), IsFullyPaid = Utils.GetDBBool(rdr["IsFullyPaid"], false), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                return RowList;
            }
        }
        /// <summary>
        /// Resolves to the reader overload below; the reader from Utils.W(sql) is disposed there.
        /// </summary>
        public static List<LucBilling> LucBilling_X(string sql) => 
            LucBilling(Utils.W(sql));

        /// <summary>
        /// Mirror of the async LucBilling mapping, thirteen columns per row. Keep it in step with
        /// the version above.
        /// </summary>
        public static List<LucBilling> LucBilling(SqlDataReader rdr)
        {
            using (rdr) {
            // The check sits inside the using block; disposal of a null reference is skipped, so
            // returning here is harmless.
            if (rdr == null) { return null; }

                var RowList = new List<LucBilling> { };

                while (rdr.Read()) { var Record = new LucBilling{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LucChargeFK = Utils.GetDBInt32(rdr["LucChargeFK"], 0), AmountDue = Utils.GetDBDecimal(rdr["AmountDue"], 0), DueDate = Utils.GetDBDateTime(rdr["DueDate"]), WebGUID = Utils.GetDBString(rdr["WebGUID"], ""), IsFullyPaid = Utils.GetDBBool(rdr["IsFullyPaid"], false), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                return RowList;
            }
        }

        /// <summary>
        /// SquareMeterAreaPerFloor goes through GetDBDecimal and OwnerFK through GetDBInt32, while
        /// FloorCount uses GetDBInt32Null. No derived figure is computed here; each value is copied
        /// from its column as read.
        /// </summary>
        public static async Task<List<LucBuilding>> LucBuilding(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {if (rdr == null) { return null; }

                var RowList = new List<LucBuilding> { };

                // BilledPropertyFK and OwnerFK are both required by name in the result set. A
                // query that aliases either column differently makes the indexer throw on the
                // first row.
                while (rdr.Read()) { var Record = new LucBuilding{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), BilledPropertyFK = Utils.GetDBInt32(rdr["BilledPropertyFK"], 0), SquareMeterAreaPerFloor = Utils.GetDBDecimal(rdr["SquareMeterAreaPerFloor"], 0), FloorCount = Utils.GetDBInt32Null(rdr["FloorCount"]), OwnerFK = Utils.GetDBInt32(rdr["OwnerFK"], 0), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                return RowList;
            }
        }
        /// <summary>
        /// Synchronous path into the reader overload; the same null-or-list result comes back.
        /// </summary>
        public static List<LucBuilding> LucBuilding_X(string sql) => 
            LucBuilding(Utils.W(sql));

        /// <summary>
        /// Reader overload for LucBuilding; it disposes rdr on return or on exception.
        /// </summary>
        public static List<LucBuilding> LucBuilding(SqlDataReader rdr)
        {
            using (rdr) {
            // A null reader returns null here, before any row is touched.
            if (rdr == null) { return null; }

                var RowList = new List<LucBuilding> { };

                while (rdr.Read()) { var Record = new LucBuilding{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), BilledPropertyFK = Utils.GetDBInt32(rdr["BilledPropertyFK"], 0), SquareMeterAreaPerFloor = Utils.GetDBDecimal(rdr["SquareMeterAreaPerFloor"], 0), FloorCount = Utils.GetDBInt32Null(rdr["FloorCount"]), OwnerFK = Utils.GetDBInt32(rdr["OwnerFK"], 0), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                return RowList;
            }
        }

        /// <summary>
        /// FileSize and AttachmentType use GetDBInt32Null, while Filename, MimeType and Notes go
        /// through GetDBString with an empty string as the second argument. No file content is
        /// read; only these column values are mapped.
        /// </summary>
        public static async Task<List<LucBuildingAttachment>> LucBuildingAttachment(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) { return null; }

                var RowList = new List<LucBuildingAttachment> { };

                // LucBuildingFK uses GetDBInt32. Note that AttachmentType is read under that exact
                // name, without the FK suffix used by other link columns in this file.
                while (rdr.Read()) { var Record = new LucBuildingAttachment{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LucBuildingFK = Utils.GetDBInt32(rdr["LucBuildingFK"], 0), Filename = Utils.GetDBString(rdr["Filename"], ""), FileSize = Utils.GetDBInt32Null(rdr["FileSize"]), MimeType = Utils.GetDBString(rdr["MimeType"], ""), Notes = Utils.GetDBString(rdr["Notes"], ""), AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                return RowList;
            }
        }
        /// <summary>
        /// Resolves to the reader overload below, which owns the reader from Utils.W(sql).
        /// </summary>
        public static List<LucBuildingAttachment> LucBuildingAttachment_X(string sql) => 
            LucBuildingAttachment(Utils.W(sql));

        /// <summary>
        /// Repeats the async attachment mapping column for column.
        /// </summary>
        public static List<LucBuildingAttachment> LucBuildingAttachment(SqlDataReader rdr)
        {
            using (rdr) { if (rdr == null) { return null; }

                var RowList = new List<LucBuildingAttachment> { };

                while (rdr.Read()) { var Record = new LucBuildingAttachment{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LucBuildingFK = Utils.GetDBInt32(rdr["LucBuildingFK"], 0), Filename = Utils.GetDBString(rdr["Filename"], ""), FileSize = Utils.GetDBInt32Null(rdr["FileSize"]), MimeType = Utils.GetDBString(rdr["MimeType"], ""), Notes = Utils.GetDBString(rdr["Notes"], ""), AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                return RowList;
            }
        }

        /// <summary>
        /// Like LocationType, this record reads no SysRef column. IsRequired is read with GetDBBool
        /// and false as its second argument, the same call used for IsDeleted.
        /// </summary>
        public static async Task<List<LucBuildingAttachmentType>> LucBuildingAttachmentType(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) { return null; }

                var RowList = new List<LucBuildingAttachmentType> { };

                // Nine columns per row. The query must include IsRequired, or the lookup throws
                // before the first record is added.
                while (rdr.Read()) { var Record = new LucBuildingAttachmentType{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LucBuildingAttachmentTypeName = Utils.GetDBString(rdr["LucBuildingAttachmentTypeName"], ""), IsRequired = Utils.GetDBBool(rdr["IsRequired"], false), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)}; RowList.Add(Record); }

                return RowList;
            }
        }
        /// <summary>
        /// Synchronous counterpart; it resolves to the reader overload and returns its result
        /// unchanged.
        /// </summary>
        public static List<LucBuildingAttachmentType> LucBuildingAttachmentType_X(string sql) => 
            LucBuildingAttachmentType(Utils.W(sql));

        /// <summary>
        /// Same nine-column mapping as the async version; edits must go into both.
        /// </summary>
        public static List<LucBuildingAttachmentType> LucBuildingAttachmentType(SqlDataReader rdr)
        {
            using (rdr) {
            // Null reader gives null; a reader with zero rows gives an empty list.
            if (rdr == null) { return null; }

                var RowList = new List<LucBuildingAttachmentType> { };

                while (rdr.Read()) { var Record = new LucBuildingAttachmentType{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LucBuildingAttachmentTypeName = Utils.GetDBString(rdr["LucBuildingAttachmentTypeName"], ""), IsRequired = Utils.GetDBBool(rdr["IsRequired"], false), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)}; RowList.Add(Record); }

                return RowList;
            }
        }

        /// <summary>
        /// StartDate is read with GetDBDateTime and EndDate with GetDBDateTimeNull, and
        /// SquareMeterAreaOccupied uses GetDBDecimalNull. LucBuildingFK and OccupantFK use
        /// GetDBInt32, BillDetailsFK uses GetDBInt32Null.
        /// </summary>
        public static async Task<List<LucCharge>> LucCharge(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) { return null; }

                var RowList = new List<LucCharge> { };

                // One LucCharge per row in reader order. Rows sharing an OccupantFK or
                // LucBuildingFK are kept as separate records with no merging.
                while (rdr.Read()) { var Record = new LucCharge{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LucBuildingFK = Utils.GetDBInt32(rdr["LucBuildingFK"], 0), SquareMeterAreaOccupied = Utils.GetDBDecimalNull(rdr["SquareMeterAreaOccupied"], 0), OccupantFK = Utils.GetDBInt32(rdr["OccupantFK"], 0), StartDate = Utils.GetDBDateTime(rdr["StartDate"]), EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]), BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                return RowList;
            }
        }
        /// <summary>
        /// Resolves to the reader overload below, so the reader from Utils.W(sql) is disposed
        /// there.
        /// </summary>
        public static List<LucCharge> LucCharge_X(string sql) => 
            LucCharge(Utils.W(sql));

        /// <summary>
        /// Duplicates the async LucCharge mapping; keep them identical.
        /// </summary>
        public static List<LucCharge> LucCharge(SqlDataReader rdr)
        {
            using (rdr) { if (rdr == null) { return null; }

                var RowList = new List<LucCharge> { };

                while (rdr.Read()) { var Record = new LucCharge{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LucBuildingFK = Utils.GetDBInt32(rdr["LucBuildingFK"], 0), SquareMeterAreaOccupied = Utils.GetDBDecimalNull(rdr["SquareMeterAreaOccupied"], 0), OccupantFK = Utils.GetDBInt32(rdr["OccupantFK"], 0), StartDate = Utils.GetDBDateTime(rdr["StartDate"]), EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]), BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                return RowList;
            }
        }

        /// <summary>
        /// TransDate is read with GetDBDateTime and ValueDate with GetDBDateTimeNull. BankAccountFK
        /// and Amount use the non-Null helpers, while CurrencyFK and PaidBy use GetDBInt32Null.
        /// </summary>
        public static async Task<List<LucPayments>> LucPayments(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) { return null; }

                var RowList = new List<LucPayments> { };

                // PaymentRef and ReceiptRef both go through GetDBString with an empty string as
                // the second argument. Amount values are copied as read, and no totals are formed
                // here.
                while (rdr.Read()) { var Record = new LucPayments{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LucBillingFK = Utils.GetDBInt32(rdr["LucBillingFK"], 0), TransDate = Utils.GetDBDateTime(rdr["TransDate"]), ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]), BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0), Amount = Utils.GetDBDecimal(rdr["Amount"], 0), PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""), ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"], ""), CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]), PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                return RowList;
            }
        }
        /// <summary>
        /// Synchronous path; it resolves to the reader overload below.
        /// </summary>
        public static List<LucPayments> LucPayments_X(string sql) => 
            LucPayments(Utils.W(sql));

        /// <summary>
        /// Mirror of the async LucPayments mapping, seventeen columns per row.
        /// </summary>
        public static List<LucPayments> LucPayments(SqlDataReader rdr)
        {
            using (rdr) { if (rdr == null) { return null; }

                var RowList = new List<LucPayments> { };

                while (rdr.Read()) { var Record = new LucPayments{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LucBillingFK = Utils.GetDBInt32(rdr["LucBillingFK"], 0), TransDate = Utils.GetDBDateTime(rdr["TransDate"]), ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]), BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0), Amount = Utils.GetDBDecimal(rdr["Amount"], 0), PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""), ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"], ""), CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]), PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                return RowList;
            }
        }

        /// <summary>
        /// Reads LocationTypeFK, AmountPerSquareUnit and the column named OccupantStatusFL through
        /// non-Null helpers. The column name in the query must match OccupantStatusFL exactly,
        /// since lookup is by name.
        /// </summary>
        public static async Task<List<LucRate>> LucRate(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                // A null awaited reader returns null before the list is created.
                if (rdr == null) { return null; }
                
                var RowList = new List<LucRate> { };

                // One LucRate per row. AmountPerSquareUnit is copied as read, and no rate is
                // multiplied by an area anywhere in this mapping.
                while (rdr.Read()) { var Record = new LucRate{ 
                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), LocationTypeFK = Utils.GetDBInt32(rdr["LocationTypeFK"], 0), AmountPerSquareUnit = Utils.GetDBDecimal(rdr["AmountPerSquareUnit"], 0), OccupantStatusFL = Utils.GetDBInt32(rdr["OccupantStatusFL"], 0), CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = Utils.GetDBString(rdr["SysRef"], "")}; RowList.Add(Record); }

                return RowList;
            }
        }
        /// <summary>
        /// Synchronous counterpart of the async LucRate. It passes Utils.W(sql) to a LucRate
        /// overload and returns that overload's list unchanged.
        /// </summary>
        public static List<LucRate> LucRate_X(string sql) => 
            LucRate(Utils.W(sql));
    }
}
