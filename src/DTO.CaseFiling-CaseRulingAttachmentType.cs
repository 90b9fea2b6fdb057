/*
 * Turns the rows of SQL query results into lists of case-related objects: filings, filing
 * attachments and their types, filing types, hearings, hearing appearances, judges, registrars,
 * rulings, ruling attachments and their types. For ten of these eleven entities, three static
 * methods work together. An _X method hands Utils.W(sql) to the reader overload, an async overload
 * awaits Utils.V(sql) and hands that reader on, and the reader overload walks the rows and copies
 * each named column into a new object through the Utils.GetDB* helpers. CaseFiling has only the
 * reader overload here. Every reader overload takes ownership of the reader it is given and
 * disposes it, so callers must not use that reader afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps each row of the reader to a CaseFiling and keeps the rows in the order they were
        /// read. The list holds one item per row, so a query with no rows gives an empty list
        /// rather than null.
        /// </summary>
        public static List<CaseFiling> CaseFiling(SqlDataReader rdr)
        {
            // Wrapping the parameter in using makes this method dispose the reader on every exit,
            // including when a column lookup or conversion throws. A null reader is still allowed
            // at this point, because using skips Dispose when the value is null.
            using (rdr)
            {
                // A null reader is reported as a null list, which is different from the empty list
                // returned for zero rows, so callers have to check for both.
                if (rdr == null) return null;
                List<CaseFiling> result = new List<CaseFiling>();
                // Read moves forward one row on each pass and returns false after the last row,
                // which ends the loop.
                while (rdr.Read())
                {
                    // A new object is created for each row, so no two list entries share an
                    // instance.
                    CaseFiling _CaseFiling = new CaseFiling();
                    // Columns are looked up by name, so the query's select list must contain every
                    // column read below, in any order; a missing name makes the SqlDataReader
                    // indexer throw IndexOutOfRangeException. Helpers such as GetDBInt32 receive
                    // an explicit second argument (0, "" or false) along with the raw column
                    // value.
                    _CaseFiling.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);//PK
                    _CaseFiling.FilingTypeFK = Utils.GetDBInt32(rdr["FilingTypeFK"], 0);
                    _CaseFiling.ApplicationName = Utils.GetDBString(rdr["ApplicationName"], "");
                    // Optional foreign keys go through GetDBInt32Null with no second argument.
                    // FilingTypeFK, above, is read with GetDBInt32 and 0 instead.
                    _CaseFiling.FiledByApplicantFK = Utils.GetDBInt32Null(rdr["FiledByApplicantFK"]);
                    _CaseFiling.FiledByDefendantFK = Utils.GetDBInt32Null(rdr["FiledByDefendantFK"]);
                    // DateFiled is read with GetDBDateTime and no second argument, whereas
                    // CreatedOn and UpdatedOn use GetDBDateTimeNull.
                    _CaseFiling.DateFiled = Utils.GetDBDateTime(rdr["DateFiled"]);
                    _CaseFiling.BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]);
                    _CaseFiling.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    _CaseFiling.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    _CaseFiling.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    _CaseFiling.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    // IsDeleted is copied as it is, and rows with it set are not skipped here. Any
                    // filtering of deleted rows therefore has to happen in the SQL.
                    _CaseFiling.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    // SysRowVersion is read as a 64-bit value through GetDBInt64, with 0 passed as
                    // the second argument.
                    _CaseFiling.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    _CaseFiling.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    // TotalMonetaryClaim is the only decimal column in this class. Its Null helper
                    // is also the only Null helper here that is given a second argument, 0.
                    _CaseFiling.TotalMonetaryClaim = Utils.GetDBDecimalNull(rdr["TotalMonetaryClaim"], 0);
                    result.Add(_CaseFiling);
                }
                // Worked example: a query that returns three rows runs the loop three times and
                // returns a three-item list; a query that returns no rows returns an empty list.
                return result;
            }
        }
        /// <summary>
        /// Synchronous counterpart of the async overload below. It passes Utils.W(sql) straight to
        /// the reader overload, which maps and disposes that reader, and it returns the list
        /// without awaiting anything.
        /// </summary>
        public static List<CaseFilingAttachment> CaseFilingAttachment_X(string sql) { return CaseFilingAttachment(Utils.W(sql)); }
        /// <summary>
        /// Only getting the reader is awaited. The mapping that follows calls the synchronous Read
        /// for each row on the thread that resumes after the await.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CaseFilingAttachment>> CaseFilingAttachment(string sql)
        {
            // The reader is covered both by this using and by the mapper's own using, so it has
            // been disposed by the time the list is returned or an exception leaves this method.
            using (SqlDataReader rdr = await Utils.V(sql))
                return CaseFilingAttachment(rdr);
        }
        /// <summary>
        /// Uses the same contract as the CaseFiling mapper: a null reader gives null, zero rows
        /// give an empty list, and the reader is disposed on exit.
        /// </summary>
        public static List<CaseFilingAttachment> CaseFilingAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CaseFilingAttachment> result = new List<CaseFilingAttachment>();
                while (rdr.Read())
                {
                    CaseFilingAttachment _CaseFilingAttachment = new CaseFilingAttachment();
                    _CaseFilingAttachment.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);//PK
                    _CaseFilingAttachment.CaseFilingFK = Utils.GetDBInt32(rdr["CaseFilingFK"], 0);
                    // Text columns such as Filename, MimeType and Notes are passed "" as their
                    // second argument. FileSize and AttachmentType use GetDBInt32Null.
                    _CaseFilingAttachment.Filename = Utils.GetDBString(rdr["Filename"], "");
                    _CaseFilingAttachment.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
                    _CaseFilingAttachment.MimeType = Utils.GetDBString(rdr["MimeType"], "");
                    _CaseFilingAttachment.Notes = Utils.GetDBString(rdr["Notes"], "");
                    _CaseFilingAttachment.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                    _CaseFilingAttachment.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    _CaseFilingAttachment.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    _CaseFilingAttachment.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    _CaseFilingAttachment.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    _CaseFilingAttachment.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    _CaseFilingAttachment.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    _CaseFilingAttachment.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    result.Add(_CaseFilingAttachment);
                }
                return result;
            }
        }

        /// <summary>
        /// Synchronous variant for filing attachment types, built the same way as the _X method for
        /// filing attachments.
        /// </summary>
        public static List<CaseFilingAttachmentType> CaseFilingAttachmentType_X(string sql) { return CaseFilingAttachmentType(Utils.W(sql)); }
        public static async System.Threading.Tasks.Task<List<CaseFilingAttachmentType>> CaseFilingAttachmentType(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return CaseFilingAttachmentType(rdr);
        }
        /// <summary>
        /// This mapper reads no SysRef column, so a query feeding it may leave SysRef out; every
        /// other column named below must be present.
        /// </summary>
        public static List<CaseFilingAttachmentType> CaseFilingAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CaseFilingAttachmentType> result = new List<CaseFilingAttachmentType>();
                while (rdr.Read())
                {
                    CaseFilingAttachmentType _CaseFilingAttachmentType = new CaseFilingAttachmentType();
                    _CaseFilingAttachmentType.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);//PK
                    _CaseFilingAttachmentType.CaseFilingAttachmentTypeName = Utils.GetDBString(rdr["CaseFilingAttachmentTypeName"], "");
                    // IsRequired is read with false as the second argument, the same way as
                    // IsDeleted.
                    _CaseFilingAttachmentType.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                    _CaseFilingAttachmentType.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    _CaseFilingAttachmentType.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    _CaseFilingAttachmentType.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    _CaseFilingAttachmentType.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    _CaseFilingAttachmentType.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    _CaseFilingAttachmentType.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    result.Add(_CaseFilingAttachmentType);
                }
                return result;
            }
        }

        /// <summary>
        /// Synchronous variant for filing types; the reader returned by Utils.W(sql) is disposed by
        /// the mapper below.
        /// </summary>
        public static List<CaseFilingType> CaseFilingType_X(string sql) { return CaseFilingType(Utils.W(sql)); }
        public static async System.Threading.Tasks.Task<List<CaseFilingType>> CaseFilingType(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return CaseFilingType(rdr);
        }
        /// <summary>
        /// Filing types are the smallest record in this class: an EntryID, a FilingTypeName and the
        /// shared created, updated, deleted and row-version columns.
        /// </summary>
        public static List<CaseFilingType> CaseFilingType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CaseFilingType> result = new List<CaseFilingType>();
                while (rdr.Read())
                {
                    CaseFilingType _CaseFilingType = new CaseFilingType();
                    _CaseFilingType.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);//PK
                    _CaseFilingType.FilingTypeName = Utils.GetDBString(rdr["FilingTypeName"], "");
                    _CaseFilingType.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    _CaseFilingType.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    _CaseFilingType.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    _CaseFilingType.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    _CaseFilingType.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    _CaseFilingType.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    result.Add(_CaseFilingType);
                }
                return result;
            }
        }

        public static List<CaseHearing> CaseHearing_X(string sql) { return CaseHearing(Utils.W(sql)); }
        public static async System.Threading.Tasks.Task<List<CaseHearing>> CaseHearing(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return CaseHearing(rdr);
        }
        public static List<CaseHearing> CaseHearing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CaseHearing> result = new List<CaseHearing>();
                while (rdr.Read())
                {
                    CaseHearing _CaseHearing = new CaseHearing();
                    _CaseHearing.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);//PK
                    // JudicialCaseFK and HearingRoomFK are read with GetDBInt32 and 0, whereas
                    // CaseHearingTypeFK and CaseInvitationFK use GetDBInt32Null.
                    _CaseHearing.JudicialCaseFK = Utils.GetDBInt32(rdr["JudicialCaseFK"], 0);
                    // HearingStarted is read with GetDBDateTime and no second argument.
                    // HearingEnded and NextAdjournedDate, below, go through GetDBDateTimeNull.
                    _CaseHearing.HearingStarted = Utils.GetDBDateTime(rdr["HearingStarted"]);
                    _CaseHearing.HearingEnded = Utils.GetDBDateTimeNull(rdr["HearingEnded"]);
                    _CaseHearing.CaseHearingTypeFK = Utils.GetDBInt32Null(rdr["CaseHearingTypeFK"]);
                    _CaseHearing.HearingRoomFK = Utils.GetDBInt32(rdr["HearingRoomFK"], 0);
                    _CaseHearing.NextAdjournedDate = Utils.GetDBDateTimeNull(rdr["NextAdjournedDate"]);
                    _CaseHearing.CaseInvitationFK = Utils.GetDBInt32Null(rdr["CaseInvitationFK"]);
                    _CaseHearing.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    _CaseHearing.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    _CaseHearing.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    _CaseHearing.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    _CaseHearing.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    _CaseHearing.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    _CaseHearing.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    result.Add(_CaseHearing);
                }
                return result;
            }
        }

        public static List<CaseHearingAppearance> CaseHearingAppearance_X(string sql) { return CaseHearingAppearance(Utils.W(sql)); }
        public static async System.Threading.Tasks.Task<List<CaseHearingAppearance>> CaseHearingAppearance(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return CaseHearingAppearance(rdr);
        }
        /// <summary>
        /// Maps hearing appearance rows in read order and disposes the reader when it leaves, as
        /// the other reader overloads do.
        /// </summary>
        public static List<CaseHearingAppearance> CaseHearingAppearance(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CaseHearingAppearance> result = new List<CaseHearingAppearance>();
                while (rdr.Read())
                {
                    CaseHearingAppearance _CaseHearingAppearance = new CaseHearingAppearance();
                    _CaseHearingAppearance.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);//PK
                    _CaseHearingAppearance.CaseHearingFK = Utils.GetDBInt32(rdr["CaseHearingFK"], 0);
                    // Appearance and AppearanceRoleFK are both read with GetDBInt32 and 0.
                    // OrganisationRepresented and CaseInvitationFK use GetDBInt32Null.
                    _CaseHearingAppearance.Appearance = Utils.GetDBInt32(rdr["Appearance"], 0);
                    _CaseHearingAppearance.AppearanceRoleFK = Utils.GetDBInt32(rdr["AppearanceRoleFK"], 0);
                    _CaseHearingAppearance.OrganisationRepresented = Utils.GetDBInt32Null(rdr["OrganisationRepresented"]);
                    _CaseHearingAppearance.CaseInvitationFK = Utils.GetDBInt32Null(rdr["CaseInvitationFK"]);
                    _CaseHearingAppearance.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    _CaseHearingAppearance.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    _CaseHearingAppearance.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    _CaseHearingAppearance.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    _CaseHearingAppearance.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    _CaseHearingAppearance.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    _CaseHearingAppearance.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    result.Add(_CaseHearingAppearance);
                }
                return result;
            }
        }

        /// <summary>
        /// Here the async overload is declared before the _X method. It still works like the other
        /// async overloads: it awaits Utils.V(sql), then maps with the reader overload.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CaseJudge>> CaseJudge(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return CaseJudge(rdr);
        }

        /// <summary>
        /// Synchronous variant: passes Utils.W(sql) to the reader overload, which disposes the
        /// reader once all rows are mapped.
        /// </summary>
        public static List<CaseJudge> CaseJudge_X(string sql) { return CaseJudge(Utils.W(sql)); }
        public static List<CaseJudge> CaseJudge(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CaseJudge> result = new List<CaseJudge>();
                while (rdr.Read())
                {
                    CaseJudge _CaseJudge = new CaseJudge();
                    _CaseJudge.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);//PK
                    _CaseJudge.JudicialCaseFK = Utils.GetDBInt32(rdr["JudicialCaseFK"], 0);
                    _CaseJudge.JudgeFK = Utils.GetDBInt32(rdr["JudgeFK"], 0);
                    // DateStarted is read with GetDBDateTime and no second argument, while
                    // DateStopped uses GetDBDateTimeNull.
                    _CaseJudge.DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]);
                    _CaseJudge.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    // IsChairman is read for each row with false as the second argument. Each row
                    // is mapped on its own, with no comparison across rows.
                    _CaseJudge.IsChairman = Utils.GetDBBool(rdr["IsChairman"], false);
                    _CaseJudge.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    _CaseJudge.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    _CaseJudge.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    _CaseJudge.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    _CaseJudge.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    _CaseJudge.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    _CaseJudge.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    result.Add(_CaseJudge);
                }
                return result;
            }
        }

        public static List<CaseRegistrar> CaseRegistrar_X(string sql) { return CaseRegistrar(Utils.W(sql)); }
        public static async System.Threading.Tasks.Task<List<CaseRegistrar>> CaseRegistrar(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return CaseRegistrar(rdr);
        }
        /// <summary>
        /// Registrar rows have the same shape as judge rows, with RegistrarFK in place of JudgeFK
        /// and no IsChairman column.
        /// </summary>
        public static List<CaseRegistrar> CaseRegistrar(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CaseRegistrar> result = new List<CaseRegistrar>();
                while (rdr.Read())
                {
                    CaseRegistrar _CaseRegistrar = new CaseRegistrar();
                    _CaseRegistrar.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);//PK
                    _CaseRegistrar.JudicialCaseFK = Utils.GetDBInt32(rdr["JudicialCaseFK"], 0);
                    _CaseRegistrar.RegistrarFK = Utils.GetDBInt32(rdr["RegistrarFK"], 0);
                    _CaseRegistrar.DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]);
                    _CaseRegistrar.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    _CaseRegistrar.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    _CaseRegistrar.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    _CaseRegistrar.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    _CaseRegistrar.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    _CaseRegistrar.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    _CaseRegistrar.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    _CaseRegistrar.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    result.Add(_CaseRegistrar);
                }
                return result;
            }
        }

        public static List<CaseRuling> CaseRuling_X(string sql) { return CaseRuling(Utils.W(sql)); }
        public static async System.Threading.Tasks.Task<List<CaseRuling>> CaseRuling(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return CaseRuling(rdr);
        }
        public static List<CaseRuling> CaseRuling(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CaseRuling> result = new List<CaseRuling>();
                while (rdr.Read())
                {
                    CaseRuling _CaseRuling = new CaseRuling();
                    _CaseRuling.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);//PK
                    _CaseRuling.JudicialCaseFK = Utils.GetDBInt32(rdr["JudicialCaseFK"], 0);
                    // CaseFilingFK is read with GetDBInt32Null, unlike JudicialCaseFK and
                    // RulingBy, which use GetDBInt32 with 0.
                    _CaseRuling.CaseFilingFK = Utils.GetDBInt32Null(rdr["CaseFilingFK"]);
                    _CaseRuling.RulingBy = Utils.GetDBInt32(rdr["RulingBy"], 0);
                    // IsMajorityRuling is read with false as the second argument.
                    _CaseRuling.IsMajorityRuling = Utils.GetDBBool(rdr["IsMajorityRuling"], false);
                    _CaseRuling.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    _CaseRuling.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    _CaseRuling.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    _CaseRuling.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    _CaseRuling.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    _CaseRuling.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    _CaseRuling.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    result.Add(_CaseRuling);
                }
                return result;
            }
        }

        public static List<CaseRulingAttachment> CaseRulingAttachment_X(string sql) { return CaseRulingAttachment(Utils.W(sql)); }
        public static async System.Threading.Tasks.Task<List<CaseRulingAttachment>> CaseRulingAttachment(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return CaseRulingAttachment(rdr);
        }
        /// <summary>
        /// Ruling attachments read the same columns as filing attachments, keyed by CaseRulingFK
        /// instead of CaseFilingFK, so the same query shape applies apart from that one column.
        /// </summary>
        public static List<CaseRulingAttachment> CaseRulingAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CaseRulingAttachment> result = new List<CaseRulingAttachment>();
                while (rdr.Read())
                {
                    CaseRulingAttachment _CaseRulingAttachment = new CaseRulingAttachment();
                    _CaseRulingAttachment.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);//PK
                    _CaseRulingAttachment.CaseRulingFK = Utils.GetDBInt32(rdr["CaseRulingFK"], 0);
                    _CaseRulingAttachment.Filename = Utils.GetDBString(rdr["Filename"], "");
                    _CaseRulingAttachment.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
                    _CaseRulingAttachment.MimeType = Utils.GetDBString(rdr["MimeType"], "");
                    _CaseRulingAttachment.Notes = Utils.GetDBString(rdr["Notes"], "");
                    _CaseRulingAttachment.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                    _CaseRulingAttachment.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    _CaseRulingAttachment.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    _CaseRulingAttachment.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    _CaseRulingAttachment.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    _CaseRulingAttachment.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    _CaseRulingAttachment.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    _CaseRulingAttachment.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    result.Add(_CaseRulingAttachment);
                }
                return result;
            }
        }

        public static List<CaseRulingAttachmentType> CaseRulingAttachmentType_X(string sql) { return CaseRulingAttachmentType(Utils.W(sql)); }
        public static async System.Threading.Tasks.Task<List<CaseRulingAttachmentType>> CaseRulingAttachmentType(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return CaseRulingAttachmentType(rdr);
        }
        /// <summary>
        /// Like the filing attachment type mapper, this one reads no SysRef column; its name column
        /// is CaseRulingAttachmentTypeName.
        /// </summary>
        public static List<CaseRulingAttachmentType> CaseRulingAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CaseRulingAttachmentType> result = new List<CaseRulingAttachmentType>();
                while (rdr.Read())
                {
                    CaseRulingAttachmentType _CaseRulingAttachmentType = new CaseRulingAttachmentType();
                    _CaseRulingAttachmentType.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);//PK
                    _CaseRulingAttachmentType.CaseRulingAttachmentTypeName = Utils.GetDBString(rdr["CaseRulingAttachmentTypeName"], "");
                    _CaseRulingAttachmentType.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                    _CaseRulingAttachmentType.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    _CaseRulingAttachmentType.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    _CaseRulingAttachmentType.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    _CaseRulingAttachmentType.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    _CaseRulingAttachmentType.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    _CaseRulingAttachmentType.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    result.Add(_CaseRulingAttachmentType);
                }
                return result;
            }
        }
    }
}
