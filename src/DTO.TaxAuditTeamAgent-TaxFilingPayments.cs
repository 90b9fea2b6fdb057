using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /*****************************************************************************/
        public static List<TaxAuditTeamAgent> TaxAuditTeamAgent(SqlDataReader rdr)
        { using (rdr) { if (rdr == null) return null;
                // A null reader gives null, not an empty list, so callers must tell "no reader"
                // apart from "no rows". The using block closes the reader the caller passed in,
                // even on that null path and on exceptions, so the caller must not read from it
                // again after this returns.
                List<TaxAuditTeamAgent> s = new List<TaxAuditTeamAgent>();
                // A query with zero rows never enters the loop and returns an empty list, not
                // null. Each column is looked up by name, so the query must select every column
                // read below, or the indexer throws and the reader is still closed.
                while (rdr.Read())
                { TaxAuditTeamAgent t = new TaxAuditTeamAgent()
                    { 
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxAuditFK = Utils.GetDBInt32(rdr["TaxAuditFK"], 0),
                        Agent = Utils.GetDBInt32(rdr["Agent"], 0),
                        DateStarted = Utils.GetDBDateTimeNull(rdr["DateStarted"]),
                        DateEnded = Utils.GetDBDateTimeNull(rdr["DateEnded"]),
                        IsTeamLeader = Utils.GetDBBool(rdr["IsTeamLeader"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Rows are appended in the order the reader returns them, with no
                    // de-duplication; any ordering or filtering such as IsDeleted has to be done
                    // in the SQL.
                    s.Add(t); }
                // The list is fully built before the using block closes the reader, so it stays
                // valid after the connection's reader is gone.
                return s;
        }}
        /*****************************************************************************/
        #if REPEAT // built in DTO.TaxAuditProcessingAssessment-TaxFilingProcessingAction.cs
        public static async Task<List<TaxAuditTeamStaff>> TaxAuditTeamStaff(string sql)
        { using (SqlDataReader rdr = await MyCode.Sql.SqlDataReaderAsync(sql))
            { return TaxAuditTeamStaff(rdr); } }
        #endif
        /// <summary>
        /// The synchronous variant of the async loader. It hands the result of Utils.W to the
        /// reader overload, which then owns and closes that reader.
        /// </summary>
        public static List<TaxAuditTeamStaff> TaxAuditTeamStaff_X(string sql)
        { return TaxAuditTeamStaff(Utils.W(sql)); }
        /// <summary>
        /// The rules above apply here too: null in gives null out, and the reader is always closed.
        /// Non-null getters turn a database NULL into 0, false or "", so a stored zero cannot be
        /// told from a NULL for EntryID, TaxAuditFK or EmployeeFK.
        /// </summary>
        public static List<TaxAuditTeamStaff> TaxAuditTeamStaff(SqlDataReader rdr)
        { using (rdr) { if (rdr == null) return null;
                // Same mapping as the agent loader except EmployeeFK replaces Agent; the query
                // must select that column name.
                List<TaxAuditTeamStaff> s = new List<TaxAuditTeamStaff>();
                while (rdr.Read())
                { TaxAuditTeamStaff t = new TaxAuditTeamStaff()
                    { 
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxAuditFK = Utils.GetDBInt32(rdr["TaxAuditFK"], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0),
                        DateStarted = Utils.GetDBDateTimeNull(rdr["DateStarted"]),
                        DateEnded = Utils.GetDBDateTimeNull(rdr["DateEnded"]),
                        IsTeamLeader = Utils.GetDBBool(rdr["IsTeamLeader"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Rows are kept in reader order with no de-duplication.
                    s.Add(t); }
                return s;
        }}
        /*****************************************************************************/
        #if REPEAT // built in DTO.TaxAuditProcessingAssessment-TaxFilingProcessingAction.cs
        public static async Task<List<TaxAuthority>> TaxAuthority(string sql)
        { using (SqlDataReader rdr = await MyCode.Sql.SqlDataReaderAsync(sql))
            { return TaxAuthority(rdr); }
        }
        #endif
        /// <summary>
        /// The synchronous variant; the reader it builds is owned and closed by the overload below.
        /// </summary>
        public static List<TaxAuthority> TaxAuthority_X(string sql)
        { return TaxAuthority(Utils.W(sql)); }
        /// <summary>
        /// AddressCountryFK falls back to 0 when NULL, while the state, town and corporate keys
        /// stay nullable, so a missing state or town reads as null rather than 0.
        /// </summary>
        public static List<TaxAuthority> TaxAuthority(SqlDataReader rdr)
        { using (rdr) { if (rdr == null) return null;
                List<TaxAuthority> s = new List<TaxAuthority>();
                while (rdr.Read())
                { TaxAuthority t = new TaxAuthority()
                    { 
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxAuthorityName = Utils.GetDBString(rdr["TaxAuthorityName"], ""),
                        AddressCountryFK = Utils.GetDBInt32(rdr["AddressCountryFK"], 0),
                        AddressStateFK = Utils.GetDBInt32Null(rdr["AddressStateFK"]),
                        AddressTownFK = Utils.GetDBInt32Null(rdr["AddressTownFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        CorporateFK = Utils.GetDBInt32Null(rdr["CorporateFK"]),
                    };
                    // Reader order is kept as is.
                    s.Add(t); }
                return s;
        }}
        /*****************************************************************************/
        #if REPEAT // built in DTO.TaxAuditProcessingAssessment-TaxFilingProcessingAction.cs
        public static async Task<List<TaxCategory>> TaxCategory(string sql)
        { using (SqlDataReader rdr = await MyCode.Sql.SqlDataReaderAsync(sql))
            { return TaxCategory(rdr); } }
        #endif
        /// <summary>
        /// The synchronous variant; the reader overload closes what it receives.
        /// </summary>
        public static List<TaxCategory> TaxCategory_X(string sql)
        { return TaxCategory(Utils.W(sql)); }
        /// <summary>
        /// ParentFK stays nullable, so a row with a NULL parent keeps null rather than becoming 0;
        /// code walking the tree can test for null to find root rows.
        /// </summary>
        public static List<TaxCategory> TaxCategory(SqlDataReader rdr)
        { using (rdr) { if (rdr == null) return null;
                List<TaxCategory> s = new List<TaxCategory>();
                while (rdr.Read())
                { TaxCategory t = new TaxCategory()
                    { 
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxCategoryName = Utils.GetDBString(rdr["TaxCategoryName"], ""),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Rows come back flat in reader order; no parent/child nesting is built here.
                    s.Add(t); }
                return s;
        }}
        /*****************************************************************************/
        #if REPEAT // built in DTO.TaxAuditProcessingAssessment-TaxFilingProcessingAction.cs
        public static async Task<List<TaxClassification>> TaxClassification(string sql)
        { using (SqlDataReader rdr = await MyCode.Sql.SqlDataReaderAsync(sql))
            { return TaxClassification(rdr); }
        }
        #endif
        /// <summary>
        /// The synchronous variant; the reader is closed by the overload below.
        /// </summary>
        public static List<TaxClassification> TaxClassification_X(string sql)
        { return TaxClassification(Utils.W(sql)); }
        /// <summary>
        /// Like the category loader, ParentFK is nullable and the rows are returned flat. Notes and
        /// ClassName become "" when NULL.
        /// </summary>
        public static List<TaxClassification> TaxClassification(SqlDataReader rdr)
        { using (rdr) { if (rdr == null) return null;
                List<TaxClassification> s = new List<TaxClassification>();
                while (rdr.Read())
                { TaxClassification t = new TaxClassification()
                    { 
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ClassName = Utils.GetDBString(rdr["ClassName"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Reader order is kept; there is no de-duplication.
                    s.Add(t); }
                return s;
        }}
        /*****************************************************************************/
        #if REPEAT // built in DTO.TaxAuditProcessingAssessment-TaxFilingProcessingAction.cs
        public static async Task<List<TaxFiling>> TaxFiling(string sql)
        { using (SqlDataReader rdr = await MyCode.Sql.SqlDataReaderAsync(sql))
            { return TaxFiling(rdr); }
        }
        #endif
        /// <summary>
        /// The synchronous variant; the reader overload owns and closes the reader.
        /// </summary>
        public static List<TaxFiling> TaxFiling_X(string sql)
        { return TaxFiling(Utils.W(sql)); }
        /// <summary>
        /// The period dates and ActualFilingDate use the non-nullable date getter, unlike
        /// FilingDueDate, so the query must supply them in the form that getter accepts.
        /// FilingDueDate alone may legitimately be null.
        /// </summary>
        public static List<TaxFiling> TaxFiling(SqlDataReader rdr)
        { using (rdr) { if (rdr == null) return null;
                List<TaxFiling> s = new List<TaxFiling>();
                while (rdr.Read())
                { TaxFiling t = new TaxFiling()
                    { 
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CustomerTaxAuthorityFK = Utils.GetDBInt32(rdr["CustomerTaxAuthorityFK"], 0),
                        FilingTypeFK = Utils.GetDBInt32(rdr["FilingTypeFK"], 0),
                        PeriodCoveredStart = Utils.GetDBDateTime(rdr["PeriodCoveredStart"]),
                        PeriodCoveredEnd = Utils.GetDBDateTime(rdr["PeriodCoveredEnd"]),
                        FilingDueDate = Utils.GetDBDateTimeNull(rdr["FilingDueDate"]),
                        ActualFilingDate = Utils.GetDBDateTime(rdr["ActualFilingDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        TaxClearanceFK = Utils.GetDBInt32Null(rdr["TaxClearanceFK"]),
                        AssessmentReference = Utils.GetDBString(rdr["AssessmentReference"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                    };
                    // Rows are kept in reader order.
                    s.Add(t); }
                return s;
        }}
        /*****************************************************************************/
        #if REPEAT // built in DTO.TaxAuditProcessingAssessment-TaxFilingProcessingAction.cs
        public static async Task<List<TaxFilingAttachment>> TaxFilingAttachment(string sql)
        { using (SqlDataReader rdr = await MyCode.Sql.SqlDataReaderAsync(sql))
            { return TaxFilingAttachment(rdr); }
        }
        #endif
        /// <summary>
        /// The synchronous variant; the reader is closed by the overload below.
        /// </summary>
        public static List<TaxFilingAttachment> TaxFilingAttachment_X(string sql)
        { return TaxFilingAttachment(Utils.W(sql)); }
        /// <summary>
        /// FileSize and AttachmentType stay nullable, so an unknown size is null, not 0. Filename
        /// and MimeType become "" when NULL.
        /// </summary>
        public static List<TaxFilingAttachment> TaxFilingAttachment(SqlDataReader rdr)
        { using (rdr) { if (rdr == null) return null;
                List<TaxFilingAttachment> s = new List<TaxFilingAttachment>();
                while (rdr.Read())
                { TaxFilingAttachment t = new TaxFilingAttachment()
                    { 
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingFK = Utils.GetDBInt32(rdr["TaxFilingFK"], 0),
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
                    // Reader order is kept; there is no de-duplication.
                    s.Add(t); }
                return s;
        }}
        /*****************************************************************************/
        #if REPEAT // built in DTO.TaxAuditProcessingAssessment-TaxFilingProcessingAction.cs
        public static async Task<List<TaxFilingAttachmentType>> TaxFilingAttachmentType(string sql)
        { using (SqlDataReader rdr = await MyCode.Sql.SqlDataReaderAsync(sql))
            { return TaxFilingAttachmentType(rdr); }
        }
        #endif
        /// <summary>
        /// The synchronous variant; the reader overload closes the reader.
        /// </summary>
        public static List<TaxFilingAttachmentType> TaxFilingAttachmentType_X(string sql)
        { return TaxFilingAttachmentType(Utils.W(sql)); }
        /// <summary>
        /// Unlike the other loaders this one never reads SysRef, so the query need not select it
        /// and the field is left at its default.
        /// </summary>
        public static List<TaxFilingAttachmentType> TaxFilingAttachmentType(SqlDataReader rdr)
        { using (rdr) { if (rdr == null) return null;
                List<TaxFilingAttachmentType> s = new List<TaxFilingAttachmentType>();
                while (rdr.Read())
                { TaxFilingAttachmentType t = new TaxFilingAttachmentType()
                    { 
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingAttachmentTypeName = Utils.GetDBString(rdr["TaxFilingAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    // Reader order is kept.
                    s.Add(t); }
                return s;
        }}
        /*****************************************************************************/
        #if REPEAT // built in DTO.TaxAuditProcessingAssessment-TaxFilingProcessingAction.cs
        public static async Task<List<TaxFilingDetails>> TaxFilingDetails(string sql)
        { using (SqlDataReader rdr = await MyCode.Sql.SqlDataReaderAsync(sql))
            { return TaxFilingDetails(rdr); }
        }
        #endif
        /// <summary>
        /// The synchronous variant; the reader is closed by the overload below.
        /// </summary>
        public static List<TaxFilingDetails> TaxFilingDetails_X(string sql)
        { return TaxFilingDetails(Utils.W(sql)); }
        /// <summary>
        /// Amounts fall back to 0 when NULL, so a NULL amount reads as zero in any totals.
        /// CurrencyFK stays nullable, and PayableDueDate uses the non-nullable date getter.
        /// </summary>
        public static List<TaxFilingDetails> TaxFilingDetails(SqlDataReader rdr)
        { using (rdr) { if (rdr == null) return null;
                List<TaxFilingDetails> s = new List<TaxFilingDetails>();
                while (rdr.Read())
                { TaxFilingDetails t = new TaxFilingDetails()
                    { 
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingFK = Utils.GetDBInt32(rdr["TaxFilingFK"], 0),
                        IncomeSourceFK = Utils.GetDBInt32(rdr["IncomeSourceFK"], 0),
                        TaxableItemFK = Utils.GetDBInt32(rdr["TaxableItemFK"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TaxableAmount = Utils.GetDBDecimal(rdr["TaxableAmount"], 0),
                        TaxPayableAmount = Utils.GetDBDecimal(rdr["TaxPayableAmount"], 0),
                        PayableDueDate = Utils.GetDBDateTime(rdr["PayableDueDate"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Detail rows are kept in reader order; the query decides grouping by
                    // TaxFilingFK.
                    s.Add(t); }
                return s;
        }}
        /*****************************************************************************/
        #if REPEAT // built in DTO.TaxAuditProcessingAssessment-TaxFilingProcessingAction.cs
        public static async Task<List<TaxFilingParties>> TaxFilingParties(string sql)
        { using (SqlDataReader rdr = await MyCode.Sql.SqlDataReaderAsync(sql))
            { return TaxFilingParties(rdr); }
        }
        #endif
        /// <summary>
        /// The synchronous variant; the reader overload owns and closes the reader.
        /// </summary>
        public static List<TaxFilingParties> TaxFilingParties_X(string sql)
        { return TaxFilingParties(Utils.W(sql)); }
        /// <summary>
        /// All four keys fall back to 0 when NULL, so a 0 FilingPartyFK or FilingRoleFK means the
        /// column was NULL or held 0.
        /// </summary>
        public static List<TaxFilingParties> TaxFilingParties(SqlDataReader rdr)
        { using (rdr) { if (rdr == null) return null;
                List<TaxFilingParties> s = new List<TaxFilingParties>();
                while (rdr.Read())
                { TaxFilingParties t = new TaxFilingParties()
                    { 
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingFK = Utils.GetDBInt32(rdr["TaxFilingFK"], 0),
                        FilingPartyFK = Utils.GetDBInt32(rdr["FilingPartyFK"], 0),
                        FilingRoleFK = Utils.GetDBInt32(rdr["FilingRoleFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Reader order is kept, and a party appearing twice in the rows appears twice
                    // in the list.
                    s.Add(t); }
                return s;
        }}
        /*****************************************************************************/
        #if REPEAT // built in DTO.TaxAuditProcessingAssessment-TaxFilingProcessingAction.cs
        public static async Task<List<TaxFilingPayments>> TaxFilingPayments(string sql)
        { using (SqlDataReader rdr = await MyCode.Sql.SqlDataReaderAsync(sql))
            { return TaxFilingPayments(rdr); }
        }
        #endif
        public static List<TaxFilingPayments> TaxFilingPayments_X(string sql)
        { return TaxFilingPayments(Utils.W(sql)); }
    }
}
