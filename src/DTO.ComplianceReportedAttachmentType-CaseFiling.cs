/*
 * Turns the rows of SQL Server result sets into lists of typed records for compliance-report,
 * address-location-group and judicial-case entities, as one part of the shared static DTO class.
 * Most entities get three entry points: an async method taking a SQL string that awaits Utils.V
 * and passes the result on, a synchronous _X variant that passes Utils.W's result on, and an
 * overload taking a SqlDataReader that does the mapping. The reader overload owns the reader it is
 * given and disposes it when mapping ends. It builds one record per row by column name through the
 * Utils.GetDB* helpers. A null reader yields null, while a reader with no rows yields an empty
 * list, so callers must handle both outcomes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Only a synchronous entry point is declared for this entity, so callers needing its rows
        /// use this _X form rather than an awaited one.
        /// </summary>
        public static List<ComplianceReportedAttachmentType> ComplianceReportedAttachmentType_X(string sql)
        {
            // Whatever Utils.W returns for the SQL is handed straight to the reader overload
            // below, which resolves on SqlDataReader and takes over disposal of it.
            return ComplianceReportedAttachmentType((Utils.W(sql)));
        }
        /// <summary>
        /// Maps every row of the reader's current result set to a record, in the order the reader
        /// yields them; NextResult is never called, so any further result sets are ignored.
        /// </summary>
        public static List<ComplianceReportedAttachmentType> ComplianceReportedAttachmentType(SqlDataReader rdr)
        {
            // The using block disposes the reader on every exit path, including an exception
            // thrown by a column lookup mid-loop, so the caller must not touch the reader after
            // this call.
            using (rdr)
            {
                // A using statement accepts a null resource and skips Dispose, so this check
                // inside it is reached safely and returns null rather than an empty list.
                if (rdr == null) return null;

                var list = new List<ComplianceReportedAttachmentType>();
                // Read advances one row at a time and returns false once the rows run out; with
                // zero rows the loop body never runs and an empty list comes back.
                while (rdr.Read())
                {
                    // Every column named here must exist in the result set, because
                    // SqlDataReader's string indexer throws IndexOutOfRangeException for an
                    // unknown name; the SQL must therefore select all of them, not just the ones a
                    // caller needs.
                    var rec = new ComplianceReportedAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ComplianceReportedAttachmentTypeName = Utils.GetDBString(rdr["ComplianceReportedAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    // Records are appended in read order, so a query returning three rows gives a
                    // three-item list whose first item is the first row.
                    list.Add(rec);
                }

                // The list is returned before the using block disposes the reader, but it holds
                // only copied values, so it stays usable afterwards.
                return list;
            }
        }
        /// <summary>
        /// Async entry point: the awaited result of Utils.V is passed to the reader overload, so
        /// the mapping itself runs synchronously once the await completes.
        /// </summary>
        public static async Task<List<ComplianceReporting>> ComplianceReporting(string sql)
        {
            return ComplianceReporting((await Utils.V(sql)));
        }
        /// <summary>
        /// Synchronous twin of the async method above; both end in the same reader overload and so
        /// return identical records for identical rows.
        /// </summary>
        public static List<ComplianceReporting> ComplianceReporting_X(string sql)
        {
            return ComplianceReporting((Utils.W(sql)));
        }
        /// <summary>
        /// The audit columns (CreatedBy, CreatedOn, UpdatedBy, UpdatedOn) go through the nullable
        /// helpers and stay null-capable, while EntryID and the foreign-key columns get a fallback
        /// of 0 through GetDBInt32.
        /// </summary>
        public static List<ComplianceReporting> ComplianceReporting(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null still comes back as null here, never as an empty list, keeping the same
                // contract as the other reader overloads in this class.
                if (rdr == null) return null;

                var list = new List<ComplianceReporting>();
                while (rdr.Read())
                {
                    // ComplianceReportFK and RequestedFrom are mapped with a fallback of 0, so a
                    // caller seeing 0 cannot tell it apart from a stored 0 without checking the
                    // SQL.
                    var rec = new ComplianceReporting
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ComplianceReportFK = Utils.GetDBInt32(rdr["ComplianceReportFK"], 0),
                        RequestedFrom = Utils.GetDBInt32(rdr["RequestedFrom"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(rec);
                }

                return list;
            }
        }
        /// <summary>
        /// Same three-part pattern for attachments; the async method and the _X method differ only
        /// in which Utils call supplies the reader.
        /// </summary>
        public static async Task<List<ComplianceReportAttachment>> ComplianceReportAttachment(string sql)
        {
            return ComplianceReportAttachment((await Utils.V(sql)));
        }
        public static List<ComplianceReportAttachment> ComplianceReportAttachment_X(string sql)
        {
            return ComplianceReportAttachment((Utils.W(sql)));
        }
        /// <summary>
        /// Attachment rows carry file metadata; FileSize and AttachmentType use nullable integer
        /// helpers, whereas Filename, MimeType and Notes fall back to an empty string.
        /// </summary>
        public static List<ComplianceReportAttachment> ComplianceReportAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<ComplianceReportAttachment>();
                while (rdr.Read())
                {
                    // SysRowVersion is read as a 64-bit integer with a fallback of 0, which is the
                    // same helper and default every record in this class uses for that column.
                    var rec = new ComplianceReportAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ComplianceReportFK = Utils.GetDBInt32(rdr["ComplianceReportFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(rec);
                }

                return list;
            }
        }
        /// <summary>
        /// This entity's columns differ from the ComplianceReportedAttachmentType mapper above only
        /// in the name column, ComplianceReportAttachmentTypeName, so swapping the two mappers
        /// would throw on that lookup.
        /// </summary>
        public static async Task<List<ComplianceReportAttachmentType>> ComplianceReportAttachmentType(string sql)
        {
            return ComplianceReportAttachmentType((await Utils.V(sql)));
        }
        public static List<ComplianceReportAttachmentType> ComplianceReportAttachmentType_X(string sql)
        {
            return ComplianceReportAttachmentType((Utils.W(sql)));
        }
        /// <summary>
        /// No SysRef column is read for this entity, so a query written for the other compliance
        /// mappers can include it without harm, but this mapper does not need it.
        /// </summary>
        public static List<ComplianceReportAttachmentType> ComplianceReportAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<ComplianceReportAttachmentType>();
                while (rdr.Read())
                {
                    // IsRequired and IsDeleted pass false as the fallback to GetDBBool, so either
                    // column comes back false whenever the helper uses that fallback.
                    var rec = new ComplianceReportAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ComplianceReportAttachmentTypeName = Utils.GetDBString(rdr["ComplianceReportAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    list.Add(rec);
                }

                return list;
            }
        }
        /// <summary>
        /// Entry points for address location groups, which follow the same async, _X and reader
        /// shape as the entities above.
        /// </summary>
        public static async Task<List<AddressLocationGroup>> AddressLocationGroup(string sql)
        {
            return AddressLocationGroup((await Utils.V(sql)));
        }
        public static List<AddressLocationGroup> AddressLocationGroup_X(string sql)
        {
            return AddressLocationGroup((Utils.W(sql)));
        }
        /// <summary>
        /// ParentFK, DepartmentFK and BelongsTo are read as nullable integers, so a top-level group
        /// keeps a null parent instead of a 0 fallback.
        /// </summary>
        public static List<AddressLocationGroup> AddressLocationGroup(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<AddressLocationGroup>();
                while (rdr.Read())
                {
                    // Compared with the compliance records, this one adds DepartmentFK and
                    // BelongsTo after SysRef; all thirteen named columns must be present in the
                    // result set.
                    var rec = new AddressLocationGroup
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        AddressLocationGroupName = Utils.GetDBString(rdr["AddressLocationGroupName"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        DepartmentFK = Utils.GetDBInt32Null(rdr["DepartmentFK"]),
                        BelongsTo = Utils.GetDBInt32Null(rdr["BelongsTo"]),
                    };
                    list.Add(rec);
                }

                return list;
            }
        }
        /// <summary>
        /// Entry points for group membership rows, linking an address location to a group.
        /// </summary>
        public static async Task<List<AddressLocationGroupMembers>> AddressLocationGroupMembers(string sql)
        {
            return AddressLocationGroupMembers((await Utils.V(sql)));
        }
        public static List<AddressLocationGroupMembers> AddressLocationGroupMembers_X(string sql)
        {
            return AddressLocationGroupMembers((Utils.W(sql)));
        }
        /// <summary>
        /// Both link columns, AddressLocationFK and AddressLocationGroupFK, use the non-null
        /// integer helper with a fallback of 0.
        /// </summary>
        public static List<AddressLocationGroupMembers> AddressLocationGroupMembers(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<AddressLocationGroupMembers>();
                while (rdr.Read())
                {
                    // Ten columns are looked up per row here; none is optional from the reader's
                    // side, since a missing name throws rather than defaulting.
                    var rec = new AddressLocationGroupMembers
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0),
                        AddressLocationGroupFK = Utils.GetDBInt32(rdr["AddressLocationGroupFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(rec);
                }

                return list;
            }
        }
        /// <summary>
        /// Entry points for management records attached to a group membership.
        /// </summary>
        public static async Task<List<AddressLocationGroupMembersManagement>> AddressLocationGroupMembersManagement(string sql)
        {
            return AddressLocationGroupMembersManagement((await Utils.V(sql)));
        }
        public static List<AddressLocationGroupMembersManagement> AddressLocationGroupMembersManagement_X(string sql)
        {
            return AddressLocationGroupMembersManagement((Utils.W(sql)));
        }
        /// <summary>
        /// DateStarted goes through GetDBDateTime, which takes no fallback argument, while
        /// DateStopped uses the nullable helper, so an open-ended period keeps a null stop date.
        /// </summary>
        public static List<AddressLocationGroupMembersManagement> AddressLocationGroupMembersManagement(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<AddressLocationGroupMembersManagement>();
                while (rdr.Read())
                {
                    // DepartmentFK is non-nullable here with a fallback of 0, unlike the nullable
                    // DepartmentFK read on AddressLocationGroup.
                    var rec = new AddressLocationGroupMembersManagement
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AddressLocationGroupMembersFK = Utils.GetDBInt32(rdr["AddressLocationGroupMembersFK"], 0),
                        DepartmentFK = Utils.GetDBInt32(rdr["DepartmentFK"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(rec);
                }

                return list;
            }
        }
        /// <summary>
        /// Entry points for counsel assignments on a case applicant.
        /// </summary>
        public static async Task<List<ApplicantCounsel>> ApplicantCounsel(string sql)
        {
            return ApplicantCounsel((await Utils.V(sql)));
        }
        public static List<ApplicantCounsel> ApplicantCounsel_X(string sql)
        {
            return ApplicantCounsel((Utils.W(sql)));
        }
        /// <summary>
        /// Besides the date range and IsLeadCounsel, this mapper is the only one in this class that
        /// reads a decimal, EstimatedLegalFees.
        /// </summary>
        public static List<ApplicantCounsel> ApplicantCounsel(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<ApplicantCounsel>();
                while (rdr.Read())
                {
                    // EstimatedLegalFees is read with GetDBDecimalNull, which here receives 0M as
                    // a second argument, unlike the other nullable helpers in this class that take
                    // only the column value.
                    var rec = new ApplicantCounsel
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CaseApplicantFK = Utils.GetDBInt32(rdr["CaseApplicantFK"], 0),
                        CounselFK = Utils.GetDBInt32(rdr["CounselFK"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        IsLeadCounsel = Utils.GetDBBool(rdr["IsLeadCounsel"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        EstimatedLegalFees = Utils.GetDBDecimalNull(rdr["EstimatedLegalFees"], 0M),
                    };
                    list.Add(rec);
                }

                return list;
            }
        }
        /// <summary>
        /// Entry points for applicants on a judicial case.
        /// </summary>
        public static async Task<List<CaseApplicant>> CaseApplicant(string sql)
        {
            return CaseApplicant((await Utils.V(sql)));
        }
        public static List<CaseApplicant> CaseApplicant_X(string sql)
        {
            return CaseApplicant((Utils.W(sql)));
        }
        /// <summary>
        /// CaseApplicant rows pair JudicialCaseFK with ApplicantFK and carry the same DateStarted
        /// and DateStopped pair used by the membership-management and counsel records.
        /// </summary>
        public static List<CaseApplicant> CaseApplicant(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<CaseApplicant>();
                while (rdr.Read())
                {
                    // IsLeadApplicant falls back to false like the other flags in this class, so a
                    // row with no lead flag reads as not lead.
                    var rec = new CaseApplicant
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        JudicialCaseFK = Utils.GetDBInt32(rdr["JudicialCaseFK"], 0),
                        ApplicantFK = Utils.GetDBInt32(rdr["ApplicantFK"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        IsLeadApplicant = Utils.GetDBBool(rdr["IsLeadApplicant"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(rec);
                }

                return list;
            }
        }
        /// <summary>
        /// Entry points for defendants on a judicial case; apart from the defendant-specific
        /// columns they match the applicant mapper.
        /// </summary>
        public static async Task<List<CaseDefendant>> CaseDefendant(string sql)
        {
            return CaseDefendant((await Utils.V(sql)));
        }
        public static List<CaseDefendant> CaseDefendant_X(string sql)
        {
            return CaseDefendant((Utils.W(sql)));
        }
        /// <summary>
        /// CaseSuspectFK is the extra, nullable link here, so the query feeding this overload must
        /// select it even when no suspect is linked.
        /// </summary>
        public static List<CaseDefendant> CaseDefendant(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<CaseDefendant>();
                while (rdr.Read())
                {
                    // Fourteen columns are read per defendant row, in the same order the record
                    // initializer lists them; the order is irrelevant to the reader, because
                    // lookups are by name.
                    var rec = new CaseDefendant
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        JudicialCaseFK = Utils.GetDBInt32(rdr["JudicialCaseFK"], 0),
                        DefendantFK = Utils.GetDBInt32(rdr["DefendantFK"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        IsLeadDefendant = Utils.GetDBBool(rdr["IsLeadDefendant"], false),
                        CaseSuspectFK = Utils.GetDBInt32Null(rdr["CaseSuspectFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(rec);
                }

                return list;
            }
        }
        /// <summary>
        /// Async entry point for case filings, which hands the awaited Utils.V result to the
        /// CaseFiling overload that accepts it.
        /// </summary>
        public static async Task<List<CaseFiling>> CaseFiling(string sql)
        {
            return CaseFiling((await Utils.V(sql)));
        }
        /// <summary>
        /// Synchronous form for case filings, routed through Utils.W into the same CaseFiling
        /// overload as the async method above.
        /// </summary>
        public static List<CaseFiling> CaseFiling_X(string sql)
        {
            return CaseFiling((Utils.W(sql)));
        }
    }
}
