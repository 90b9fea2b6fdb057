using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using B = A.OTWB;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Builds one NoncorporateQualification per row. A null reader gives null, not an empty
        /// list, so callers must tell "no reader" apart from "no rows". A query that returns no
        /// rows gives an empty list.
        /// </summary>
        public static List<NoncorporateQualification> NoncorporateQualification(SqlDataReader rdr)
        {
            // The using block disposes the reader on every exit, including the early null return
            // and any exception while mapping. The list must therefore be fully built before
            // returning, because the reader cannot be read after this method ends. A null reader
            // is allowed here because using skips Dispose on null.
            using (rdr)
            {
                // This check sits inside the using block; that placement is only valid because
                // using tolerates a null resource.
                if (rdr == null) return null;
                var ls = new List<NoncorporateQualification>();
                // Columns are looked up by name rather than position, so the query's column order
                // does not matter. Every looked-up column must still be present, or the indexer
                // throws and no list is returned.
                while (rdr.Read())
                {
                    NoncorporateQualification ut = new NoncorporateQualification();
                    // The non-nullable getters replace a database null with the given default. A
                    // null key and a real key of 0 both read as 0 afterwards.
                    ut.EntryID = Utils.GetDBInt32(rdr[B.B(29234)], 0);
                    ut.NoncorporateFK = Utils.GetDBInt32(rdr[B.B(35363)], 0);
                    ut.QualificationTypeFK = Utils.GetDBInt32(rdr[B.B(58896)], 0);
                    // The ...Null getters keep a database null as null. Only these fields can tell
                    // "not set" apart from 0 or a default date.
                    ut.FieldOfStudyFK = Utils.GetDBInt32Null(rdr[B.B(58935)]);
                    ut.ClassAwardedFK = Utils.GetDBInt32(rdr[B.B(58964)], 0);
                    ut.Institution = Utils.GetDBInt32(rdr[B.B(58993)], 0);
                    ut.YearObtained = Utils.GetDBInt16(rdr[B.B(59016)], 0);
                    ut.StudyStartDate = Utils.GetDBDateTime(rdr[B.B(59041)]);
                    ut.StudyEndDate = Utils.GetDBDateTime(rdr[B.B(59070)]);
                    ut.CreatedBy = Utils.GetDBInt32Null(rdr[B.B(29451)]);
                    ut.CreatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29470)]);
                    ut.UpdatedBy = Utils.GetDBInt32Null(rdr[B.B(29489)]);
                    ut.UpdatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29508)]);
                    // A null deleted flag reads as false, so the row counts as not deleted unless
                    // the column is explicitly true.
                    ut.IsDeleted = Utils.GetDBBool(rdr[B.B(29527)], false);
                    // The 0L default means a null row version reads as 0. Any comparison against
                    // it cannot distinguish "missing" from a version of 0.
                    ut.SysRowVersion = Utils.GetDBInt64(rdr[B.B(29546)], 0L);
                    // A null SysRef becomes an empty string, never null.
                    ut.SysRef = Utils.GetDBString(rdr[B.B(29573)], "");
                    ls.Add(ut);
                }

                return ls;
            }
        }

        /// <summary>
        /// The query runs asynchronously; the rows are then mapped synchronously by the reader
        /// overload, which also disposes the reader. Errors raised while executing surface through
        /// the awaited task.
        /// </summary>
        #if REPEAT // built in DTO.VehicleColor-NoncorporateWorkHistoryAttachmentType.cs
        public static async Task<List<NoncorporateQualificationAttachment>> NoncorporateQualificationAttachment(string sql)
        {
            return DTO.NoncorporateQualificationAttachment(await SqlHelper.ExecuteReaderAsync(AppConstant.DB_Exception_Code, sql));
        }
        #endif

        /// <summary>
        /// This is the blocking counterpart of the async loader and shares the same row mapping and
        /// null-reader rule.
        /// </summary>
        public static List<NoncorporateQualificationAttachment> NoncorporateQualificationAttachment_X(string sql)
        {
            return DTO.NoncorporateQualificationAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Maps qualification attachment rows. It keeps the same rules: a null reader returns null,
        /// the reader is always disposed, and columns are read by name.
        /// </summary>
        public static List<NoncorporateQualificationAttachment> NoncorporateQualificationAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<NoncorporateQualificationAttachment>();
                while (rdr.Read())
                {
                    NoncorporateQualificationAttachment ut = new NoncorporateQualificationAttachment();
                    ut.EntryID = Utils.GetDBInt32(rdr[B.B(29234)], 0);
                    ut.NoncorporateQualificationFK = Utils.GetDBInt32(rdr[B.B(59095)], 0);
                    // Filename, MimeType and Notes read as empty strings when null, so an empty
                    // value here does not prove the column held text.
                    ut.Filename = Utils.GetDBString(rdr[B.B(32344)], "");
                    // FileSize stays nullable, so a missing size is kept apart from a zero-byte
                    // file.
                    ut.FileSize = Utils.GetDBInt32Null(rdr[B.B(32361)]);
                    ut.MimeType = Utils.GetDBString(rdr[B.B(32378)], "");
                    ut.Notes = Utils.GetDBString(rdr[B.B(29674)], "");
                    ut.AttachmentType = Utils.GetDBInt32Null(rdr[B.B(32395)]);
                    ut.CreatedBy = Utils.GetDBInt32Null(rdr[B.B(29451)]);
                    ut.CreatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29470)]);
                    ut.UpdatedBy = Utils.GetDBInt32Null(rdr[B.B(29489)]);
                    ut.UpdatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29508)]);
                    ut.IsDeleted = Utils.GetDBBool(rdr[B.B(29527)], false);
                    ut.SysRowVersion = Utils.GetDBInt64(rdr[B.B(29546)], 0L);
                    ut.SysRef = Utils.GetDBString(rdr[B.B(29573)], "");
                    ls.Add(ut);
                }

                return ls;
            }
        }

        /// <summary>
        /// This is the async loader for work history rows, mapped by the reader overload below.
        /// </summary>
        #if REPEAT // built in DTO.VehicleColor-NoncorporateWorkHistoryAttachmentType.cs
        public static async Task<List<NoncorporateWorkHistory>> NoncorporateWorkHistory(string sql)
        {
            return DTO.NoncorporateWorkHistory(await SqlHelper.ExecuteReaderAsync(AppConstant.DB_Exception_Code, sql));
        }
        #endif

        public static List<NoncorporateWorkHistory> NoncorporateWorkHistory_X(string sql)
        {
            return DTO.NoncorporateWorkHistory(Utils.W(sql));
        }

        /// <summary>
        /// Maps work history rows. Nullable and non-nullable fields follow the same null rules as
        /// the other mappers.
        /// </summary>
        public static List<NoncorporateWorkHistory> NoncorporateWorkHistory(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<NoncorporateWorkHistory>();
                while (rdr.Read())
                {
                    NoncorporateWorkHistory ut = new NoncorporateWorkHistory();
                    ut.EntryID = Utils.GetDBInt32(rdr[B.B(29234)], 0);
                    ut.NoncorporateFK = Utils.GetDBInt32(rdr[B.B(35363)], 0);
                    // A null Company reads as 0, unlike DirectSupervisor and WorkPlace, which stay
                    // nullable.
                    ut.Company = Utils.GetDBInt32(rdr[B.B(59150)], 0);
                    ut.StartDate = Utils.GetDBDateTime(rdr[B.B(663)]);
                    // EndDate is nullable, while StartDate uses the non-null date getter. A null
                    // end date is kept as null rather than replaced.
                    ut.EndDate = Utils.GetDBDateTimeNull(rdr[B.B(32576)]);
                    ut.PositionAtLeaving = Utils.GetDBString(rdr[B.B(59165)], "");
                    ut.CreatedBy = Utils.GetDBInt32Null(rdr[B.B(29451)]);
                    ut.CreatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29470)]);
                    ut.UpdatedBy = Utils.GetDBInt32Null(rdr[B.B(29489)]);
                    ut.UpdatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29508)]);
                    ut.IsDeleted = Utils.GetDBBool(rdr[B.B(29527)], false);
                    ut.SysRowVersion = Utils.GetDBInt64(rdr[B.B(29546)], 0L);
                    ut.SysRef = Utils.GetDBString(rdr[B.B(29573)], "");
                    // These fields are read after SysRef. Because lookup is by name, where they
                    // appear in the query does not matter.
                    ut.SummaryJobSchedule = Utils.GetDBString(rdr[B.B(59200)], "");
                    ut.SummaryAchievements = Utils.GetDBString(rdr[B.B(59237)], "");
                    ut.DirectSupervisor = Utils.GetDBInt32Null(rdr[B.B(59276)]);
                    // A null IsOnlineWork value reads as false.
                    ut.IsOnlineWork = Utils.GetDBBool(rdr[B.B(59309)], false);
                    ut.WorkPlace = Utils.GetDBInt32Null(rdr[B.B(59334)]);
                    ls.Add(ut);
                }

                return ls;
            }
        }

        #if REPEAT // built in DTO.VehicleColor-NoncorporateWorkHistoryAttachmentType.cs
        public static async Task<List<NoncorporateWorkHistoryAttachment>> NoncorporateWorkHistoryAttachment(string sql)
        {
            return DTO.NoncorporateWorkHistoryAttachment(await SqlHelper.ExecuteReaderAsync(AppConstant.DB_Exception_Code, sql));
        }
        #endif

        public static List<NoncorporateWorkHistoryAttachment> NoncorporateWorkHistoryAttachment_X(string sql)
        {
            return DTO.NoncorporateWorkHistoryAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Maps work history attachment rows with the same rules as the other attachment mappers;
        /// only the foreign key column differs.
        /// </summary>
        public static List<NoncorporateWorkHistoryAttachment> NoncorporateWorkHistoryAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<NoncorporateWorkHistoryAttachment>();
                while (rdr.Read())
                {
                    NoncorporateWorkHistoryAttachment ut = new NoncorporateWorkHistoryAttachment();
                    ut.EntryID = Utils.GetDBInt32(rdr[B.B(29234)], 0);
                    ut.NoncorporateWorkHistoryFK = Utils.GetDBInt32(rdr[B.B(59353)], 0);
                    ut.Filename = Utils.GetDBString(rdr[B.B(32344)], "");
                    ut.FileSize = Utils.GetDBInt32Null(rdr[B.B(32361)]);
                    ut.MimeType = Utils.GetDBString(rdr[B.B(32378)], "");
                    ut.Notes = Utils.GetDBString(rdr[B.B(29674)], "");
                    ut.AttachmentType = Utils.GetDBInt32Null(rdr[B.B(32395)]);
                    ut.CreatedBy = Utils.GetDBInt32Null(rdr[B.B(29451)]);
                    ut.CreatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29470)]);
                    ut.UpdatedBy = Utils.GetDBInt32Null(rdr[B.B(29489)]);
                    ut.UpdatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29508)]);
                    ut.IsDeleted = Utils.GetDBBool(rdr[B.B(29527)], false);
                    ut.SysRowVersion = Utils.GetDBInt64(rdr[B.B(29546)], 0L);
                    ut.SysRef = Utils.GetDBString(rdr[B.B(29573)], "");
                    ls.Add(ut);
                }

                return ls;
            }
        }

        #if REPEAT // built in DTO.VehicleColor-NoncorporateWorkHistoryAttachmentType.cs
        public static async Task<List<NoncorporateWorkHistoryAttachmentType>> NoncorporateWorkHistoryAttachmentType(string sql)
        {
            return DTO.NoncorporateWorkHistoryAttachmentType(await SqlHelper.ExecuteReaderAsync(AppConstant.DB_Exception_Code, sql));
        }
        #endif

        public static List<NoncorporateWorkHistoryAttachmentType> NoncorporateWorkHistoryAttachmentType_X(string sql)
        {
            return DTO.NoncorporateWorkHistoryAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Maps attachment type rows. Unlike the attachment mappers, this one reads no SysRef
        /// column, so the query does not need to return it.
        /// </summary>
        public static List<NoncorporateWorkHistoryAttachmentType> NoncorporateWorkHistoryAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<NoncorporateWorkHistoryAttachmentType>();
                while (rdr.Read())
                {
                    NoncorporateWorkHistoryAttachmentType ut = new NoncorporateWorkHistoryAttachmentType();
                    ut.EntryID = Utils.GetDBInt32(rdr[B.B(29234)], 0);
                    ut.NoncorporateWorkHistoryAttachmentTypeName = Utils.GetDBString(rdr[B.B(59404)], "");
                    // A null IsRequired value reads as false, so the type counts as optional.
                    ut.IsRequired = Utils.GetDBBool(rdr[B.B(32477)], false);
                    ut.CreatedBy = Utils.GetDBInt32Null(rdr[B.B(29451)]);
                    ut.CreatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29470)]);
                    ut.UpdatedBy = Utils.GetDBInt32Null(rdr[B.B(29489)]);
                    ut.UpdatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29508)]);
                    ut.IsDeleted = Utils.GetDBBool(rdr[B.B(29527)], false);
                    ut.SysRowVersion = Utils.GetDBInt64(rdr[B.B(29546)], 0L);
                    ls.Add(ut);
                }

                return ls;
            }
        }

        #if REPEAT // built in DTO.VehicleColor-NoncorporateWorkHistoryAttachmentType.cs
        public static async Task<List<SearchWarrant>> SearchWarrant(string sql)
        {
            return DTO.SearchWarrant(await SqlHelper.ExecuteReaderAsync(AppConstant.DB_Exception_Code, sql));
        }
        #endif

        public static List<SearchWarrant> SearchWarrant_X(string sql)
        {
            return DTO.SearchWarrant(Utils.W(sql));
        }

        /// <summary>
        /// Maps search warrant rows. The granting fields stay nullable, so a warrant not yet
        /// granted keeps null there instead of 0 or a default date.
        /// </summary>
        public static List<SearchWarrant> SearchWarrant(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<SearchWarrant>();
                while (rdr.Read())
                {
                    SearchWarrant ut = new SearchWarrant();
                    ut.EntryID = Utils.GetDBInt32(rdr[B.B(29234)], 0);
                    // A null suspect, location or requester key reads as 0, so these fields never
                    // arrive as null.
                    ut.CaseSuspectFK = Utils.GetDBInt32(rdr[B.B(48625)], 0);
                    ut.SearchLocationFK = Utils.GetDBInt32(rdr[B.B(59487)], 0);
                    ut.ExpectedSearchDate = Utils.GetDBDateTime(rdr[B.B(59520)]);
                    ut.ActualSearchDate = Utils.GetDBDateTimeNull(rdr[B.B(59557)]);
                    ut.RequestedBy = Utils.GetDBInt32(rdr[B.B(41318)], 0);
                    ut.DateRequested = Utils.GetDBDateTime(rdr[B.B(46748)]);
                    ut.DateGranted = Utils.GetDBDateTimeNull(rdr[B.B(57988)]);
                    ut.GrantedBy = Utils.GetDBInt32Null(rdr[B.B(59590)]);
                    ut.CreatedBy = Utils.GetDBInt32Null(rdr[B.B(29451)]);
                    ut.CreatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29470)]);
                    ut.UpdatedBy = Utils.GetDBInt32Null(rdr[B.B(29489)]);
                    ut.UpdatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29508)]);
                    ut.IsDeleted = Utils.GetDBBool(rdr[B.B(29527)], false);
                    ut.SysRowVersion = Utils.GetDBInt64(rdr[B.B(29546)], 0L);
                    ut.SysRef = Utils.GetDBString(rdr[B.B(29573)], "");
                    ls.Add(ut);
                }

                return ls;
            }
        }

        #if REPEAT // built in DTO.VehicleColor-NoncorporateWorkHistoryAttachmentType.cs
        public static async Task<List<SearchWarrantAttachment>> SearchWarrantAttachment(string sql)
        {
            return DTO.SearchWarrantAttachment(await SqlHelper.ExecuteReaderAsync(AppConstant.DB_Exception_Code, sql));
        }
        #endif

        public static List<SearchWarrantAttachment> SearchWarrantAttachment_X(string sql)
        {
            return DTO.SearchWarrantAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Maps search warrant attachment rows. It shares the column names of the other attachment
        /// mappers apart from SearchWarrantFK.
        /// </summary>
        public static List<SearchWarrantAttachment> SearchWarrantAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<SearchWarrantAttachment>();
                while (rdr.Read())
                {
                    SearchWarrantAttachment ut = new SearchWarrantAttachment();
                    ut.EntryID = Utils.GetDBInt32(rdr[B.B(29234)], 0);
                    ut.SearchWarrantFK = Utils.GetDBInt32(rdr[B.B(59609)], 0);
                    ut.Filename = Utils.GetDBString(rdr[B.B(32344)], "");
                    ut.FileSize = Utils.GetDBInt32Null(rdr[B.B(32361)]);
                    ut.MimeType = Utils.GetDBString(rdr[B.B(32378)], "");
                    ut.Notes = Utils.GetDBString(rdr[B.B(29674)], "");
                    ut.AttachmentType = Utils.GetDBInt32Null(rdr[B.B(32395)]);
                    ut.CreatedBy = Utils.GetDBInt32Null(rdr[B.B(29451)]);
                    ut.CreatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29470)]);
                    ut.UpdatedBy = Utils.GetDBInt32Null(rdr[B.B(29489)]);
                    ut.UpdatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29508)]);
                    ut.IsDeleted = Utils.GetDBBool(rdr[B.B(29527)], false);
                    ut.SysRowVersion = Utils.GetDBInt64(rdr[B.B(29546)], 0L);
                    ut.SysRef = Utils.GetDBString(rdr[B.B(29573)], "");
                    ls.Add(ut);
                }

                return ls;
            }
        }

        #if REPEAT // built in DTO.VehicleColor-NoncorporateWorkHistoryAttachmentType.cs
        public static async Task<List<SearchWarrantAttachmentType>> SearchWarrantAttachmentType(string sql)
        {
            return DTO.SearchWarrantAttachmentType(await SqlHelper.ExecuteReaderAsync(AppConstant.DB_Exception_Code, sql));
        }
        #endif

        public static List<SearchWarrantAttachmentType> SearchWarrantAttachmentType_X(string sql)
        {
            return DTO.SearchWarrantAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Maps warrant attachment type rows. Like the other type mapper, it has no SysRef column.
        /// </summary>
        public static List<SearchWarrantAttachmentType> SearchWarrantAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<SearchWarrantAttachmentType>();
                while (rdr.Read())
                {
                    SearchWarrantAttachmentType ut = new SearchWarrantAttachmentType();
                    ut.EntryID = Utils.GetDBInt32(rdr[B.B(29234)], 0);
                    ut.SearchWarrantAttachmentTypeName = Utils.GetDBString(rdr[B.B(59640)], "");
                    ut.IsRequired = Utils.GetDBBool(rdr[B.B(32477)], false);
                    ut.CreatedBy = Utils.GetDBInt32Null(rdr[B.B(29451)]);
                    ut.CreatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29470)]);
                    ut.UpdatedBy = Utils.GetDBInt32Null(rdr[B.B(29489)]);
                    ut.UpdatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29508)]);
                    ut.IsDeleted = Utils.GetDBBool(rdr[B.B(29527)], false);
                    ut.SysRowVersion = Utils.GetDBInt64(rdr[B.B(29546)], 0L);
                    ls.Add(ut);
                }

                return ls;
            }
        }

        #if REPEAT // built in DTO.VehicleColor-NoncorporateWorkHistoryAttachmentType.cs
        public static async Task<List<SearchWarrantProcessing>> SearchWarrantProcessing(string sql)
        {
            return DTO.SearchWarrantProcessing(await SqlHelper.ExecuteReaderAsync(AppConstant.DB_Exception_Code, sql));
        }
        #endif

        public static List<SearchWarrantProcessing> SearchWarrantProcessing_X(string sql)
        {
            return DTO.SearchWarrantProcessing(Utils.W(sql));
        }

        /// <summary>
        /// Maps warrant processing step rows. DateCompleted stays nullable, so a step still in
        /// progress keeps null instead of a default date.
        /// </summary>
        public static List<SearchWarrantProcessing> SearchWarrantProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<SearchWarrantProcessing>();
                while (rdr.Read())
                {
                    SearchWarrantProcessing ut = new SearchWarrantProcessing();
                    ut.EntryID = Utils.GetDBInt32(rdr[B.B(29234)], 0);
                    ut.SearchWarrantFK = Utils.GetDBInt32(rdr[B.B(59609)], 0);
                    ut.SearchWarrantProcessingActionFK = Utils.GetDBInt32(rdr[B.B(59703)], 0);
                    // A null ActionBy value reads as 0.
                    ut.ActionBy = Utils.GetDBInt32(rdr[B.B(34394)], 0);
                    ut.DateStarted = Utils.GetDBDateTime(rdr[B.B(29728)]);
                    ut.DateCompleted = Utils.GetDBDateTimeNull(rdr[B.B(32238)]);
                    ut.Notes = Utils.GetDBString(rdr[B.B(29674)], "");
                    ut.CreatedBy = Utils.GetDBInt32Null(rdr[B.B(29451)]);
                    ut.CreatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29470)]);
                    ut.UpdatedBy = Utils.GetDBInt32Null(rdr[B.B(29489)]);
                    ut.UpdatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29508)]);
                    ut.IsDeleted = Utils.GetDBBool(rdr[B.B(29527)], false);
                    ut.SysRowVersion = Utils.GetDBInt64(rdr[B.B(29546)], 0L);
                    ut.SysRef = Utils.GetDBString(rdr[B.B(29573)], "");
                    ls.Add(ut);
                }

                return ls;
            }
        }

        #if REPEAT // built in DTO.VehicleColor-NoncorporateWorkHistoryAttachmentType.cs
        public static async Task<List<SearchWarrantProcessingAction>> SearchWarrantProcessingAction(string sql)
        {
            return DTO.SearchWarrantProcessingAction(await SqlHelper.ExecuteReaderAsync(AppConstant.DB_Exception_Code, sql));
        }
        #endif

        public static List<SearchWarrantProcessingAction> SearchWarrantProcessingAction_X(string sql)
        {
            return DTO.SearchWarrantProcessingAction(Utils.W(sql));
        }

        /// <summary>
        /// Maps processing action definitions. ParentFK stays nullable, so a top-level action keeps
        /// null rather than 0.
        /// </summary>
        public static List<SearchWarrantProcessingAction> SearchWarrantProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var ls = new List<SearchWarrantProcessingAction>();
                while (rdr.Read())
                {
                    SearchWarrantProcessingAction ut = new SearchWarrantProcessingAction();
                    ut.EntryID = Utils.GetDBInt32(rdr[B.B(29234)], 0);
                    ut.ProcessingActionFK = Utils.GetDBInt32(rdr[B.B(41535)], 0);
                    ut.ParentFK = Utils.GetDBInt32Null(rdr[B.B(32796)]);
                    ut.ActionBy = Utils.GetDBInt32(rdr[B.B(34394)], 0);
                    ut.ActionRequired = Utils.GetDBString(rdr[B.B(41572)], "");
                    // ExpectedDuration and DurationUnit read as 0 when null, so a 0 here may also
                    // mean the value was never set.
                    ut.ExpectedDuration = Utils.GetDBInt32(rdr[B.B(41601)], 0);
                    ut.DurationUnit = Utils.GetDBInt32(rdr[B.B(41634)], 0);
                    // SortOrder is read as a string. Any ordering on it compares text, so "10"
                    // sorts before "9".
                    ut.SortOrder = Utils.GetDBString(rdr[B.B(41659)], "");
                    ut.IsRequired = Utils.GetDBBool(rdr[B.B(32477)], false);
                    ut.CreatedBy = Utils.GetDBInt32Null(rdr[B.B(29451)]);
                    ut.CreatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29470)]);
                    ut.UpdatedBy = Utils.GetDBInt32Null(rdr[B.B(29489)]);
                    ut.UpdatedOn = Utils.GetDBDateTimeNull(rdr[B.B(29508)]);
                    ut.IsDeleted = Utils.GetDBBool(rdr[B.B(29527)], false);
                    ut.SysRowVersion = Utils.GetDBInt64(rdr[B.B(29546)], 0L);
                    ut.SysRef = Utils.GetDBString(rdr[B.B(29573)], "");
                    ls.Add(ut);
                }

                return ls;
            }
        }
    }
}
