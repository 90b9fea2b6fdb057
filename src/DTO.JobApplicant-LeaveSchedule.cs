/*
 * Turns SQL Server result rows into typed lists. The mapper for each record type takes a
 * SqlDataReader, returns null if the reader is null, and otherwise reads the rows forward in
 * order, building one object per row from named columns through the Utils.GetDB* converters. Most
 * types also have two entry points that take SQL text. The async one awaits Utils.V for a reader,
 * and the synchronous _X one calls Utils.W. Both hand that reader to the mapper, so the mapper
 * owns and disposes it.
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
#region Generated DTOs

#region JobApplicant
        /// <summary>
        /// Maps applicant rows and disposes the reader it is given, so a caller must not read from
        /// that reader after this returns. A null reader gives null and a reader with no rows gives
        /// an empty list, so callers can tell "no reader" apart from "no matches".
        /// </summary>
        public static List<JobApplicant> JobApplicant(SqlDataReader rdr)
        {
            // C# allows a null resource in a using statement and simply skips Dispose, so the null
            // test below can sit inside the block without throwing.
            using (rdr)
            {
                // Null here means no reader was supplied. It is never used for an empty result.
                if (rdr == null)
                    return null;

                var s = new List<JobApplicant>();
                // Read moves the reader forward one row at a time and returns false past the last
                // row, so rows cannot be revisited. For example, a query that returns three rows
                // gives three objects in the same order, because no sorting is applied here.
                while (rdr.Read())
                {
                    // The SqlDataReader string indexer throws IndexOutOfRangeException when a
                    // named column is absent. The SQL behind this reader must therefore return
                    // every column named below, including SysRef. BirthDate is read with
                    // GetDBDateTime, while CreatedOn and UpdatedOn use the GetDBDateTimeNull
                    // variant.
                    var d = new JobApplicant
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        ApplicantFullName = Utils.GetDBString(rdr["ApplicantFullName"]),
                        FirstName = Utils.GetDBString(rdr["FirstName"]),
                        LastName = Utils.GetDBString(rdr["LastName"]),
                        TitleFK = Utils.GetDBInt32Null(rdr["TitleFK"]),
                        BirthDate = Utils.GetDBDateTime(rdr["BirthDate"]),
                        Sex = Utils.GetDBString(rdr["Sex"]),
                        PlacefBirth = Utils.GetDBString(rdr["PlacefBirth"]),
                        Nationality = Utils.GetDBInt32Null(rdr["Nationality"]),
                        ContactAddress = Utils.GetDBString(rdr["ContactAddress"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        NoncorporateFK = Utils.GetDBInt32Null(rdr["NoncorporateFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };

                    // Rows are appended, so list index matches row position in the result set.
                    s.Add(d);
                }
                // Reached after the last row. With zero rows the list is returned empty.
                return s;
            }
        }
#endregion

#region JobApplicantAttachment
        /// <summary>
        /// The async path awaits only the call to Utils.V. The row loop in the mapper then runs
        /// with the synchronous Read, so fetching the rows happens on the thread that resumes after
        /// the await.
        /// </summary>
        public static async Task<List<JobApplicantAttachment>> JobApplicantAttachment(string sql)
        {
            // The reader is wrapped in a using here and also in the mapper's own using, so it is
            // disposed once the list has been built, whichever block exits first.
            using (var rdr = await Utils.V(sql))
                return JobApplicantAttachment(rdr);
        }

        /// <summary>
        /// This has no using of its own, so the reader from Utils.W is disposed only by the
        /// mapper's using(rdr).
        /// </summary>
        public static List<JobApplicantAttachment> JobApplicantAttachment_X(string sql)
            => JobApplicantAttachment(Utils.W(sql));

        /// <summary>
        /// Attachment mapper. JobApplicantFK goes through the plain GetDBInt32, while FileSize and
        /// AttachmentType go through GetDBInt32Null, so the first is read as a required link and
        /// the other two as optional values.
        /// </summary>
        public static List<JobApplicantAttachment> JobApplicantAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var s = new List<JobApplicantAttachment>();
                while (rdr.Read())
                {
                    // A missing column in the SQL fails on the first row, before anything is added
                    // to the list.
                    var d = new JobApplicantAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        JobApplicantFK = Utils.GetDBInt32(rdr["JobApplicantFK"]),
                        Filename = Utils.GetDBString(rdr["Filename"]),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };

                    s.Add(d);
                }
                return s;
            }
        }
#endregion

#region JobApplicantAttachmentType
        /// <summary>
        /// The async entry for attachment types follows the same pattern as the one above: await
        /// Utils.V, then map and dispose.
        /// </summary>
        public static async Task<List<JobApplicantAttachmentType>> JobApplicantAttachmentType(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return JobApplicantAttachmentType(rdr);
        }

        public static List<JobApplicantAttachmentType> JobApplicantAttachmentType_X(string sql)
            => JobApplicantAttachmentType(Utils.W(sql));

        /// <summary>
        /// This mapper reads no SysRef column, so its SQL may omit that column without making the
        /// indexer throw.
        /// </summary>
        public static List<JobApplicantAttachmentType> JobApplicantAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var s = new List<JobApplicantAttachmentType>();
                while (rdr.Read())
                {
                    // IsRequired and IsDeleted both come through GetDBBool.
                    var d = new JobApplicantAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        JobApplicantAttachmentTypeName = Utils.GetDBString(rdr["JobApplicantAttachmentTypeName"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };

                    s.Add(d);
                }
                return s;
            }
        }
#endregion

#region JobOpening
        /// <summary>
        /// The async entry for job openings feeds the reader from Utils.V to the JobOpening mapper
        /// below.
        /// </summary>
        public static async Task<List<JobOpening>> JobOpening(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return JobOpening(rdr);
        }

        public static List<JobOpening> JobOpening_X(string sql)
            => JobOpening(Utils.W(sql));

        /// <summary>
        /// This mapper also takes no SysRef column. Its text fields Summary, Description and
        /// Location are read with GetDBString.
        /// </summary>
        public static List<JobOpening> JobOpening(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var s = new List<JobOpening>();
                while (rdr.Read())
                {
                    // The object is built in one initializer, so a throw from any converter leaves
                    // no partly filled object in the list.
                    var d = new JobOpening
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        JobName = Utils.GetDBString(rdr["JobName"]),
                        Summary = Utils.GetDBString(rdr["Summary"]),
                        Description = Utils.GetDBString(rdr["Description"]),
                        Location = Utils.GetDBString(rdr["Location"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };

                    s.Add(d);
                }
                return s;
            }
        }
#endregion

#region KeyPerformanceIndicator
        /// <summary>
        /// The async entry for key performance indicators can be given
        /// KeyPerformanceIndicator_SQLSelect as its SQL.
        /// </summary>
        public static async Task<List<KeyPerformanceIndicator>> KeyPerformanceIndicator(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return KeyPerformanceIndicator(rdr);
        }

        public static List<KeyPerformanceIndicator> KeyPerformanceIndicator_X(string sql)
            => KeyPerformanceIndicator(Utils.W(sql));

        /// <summary>The SQL that selects the KeyPerformanceIndicator rows.</summary>
        public const string KeyPerformanceIndicator_SQLSelect = "SELECT * FROM tbKeyPerformanceIndicator";

        /// <summary>
        /// When it is paired with KeyPerformanceIndicator_SQLSelect, the SELECT * returns whatever
        /// columns tbKeyPerformanceIndicator has. That table must therefore contain EntryID,
        /// IndicatorName and the audit and version columns named below, or the first row throws.
        /// </summary>
        public static List<KeyPerformanceIndicator> KeyPerformanceIndicator(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var s = new List<KeyPerformanceIndicator>();
                while (rdr.Read())
                {
                    var d = new KeyPerformanceIndicator
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        IndicatorName = Utils.GetDBString(rdr["IndicatorName"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };

                    s.Add(d);
                }
                return s;
            }
        }
#endregion

#region LandFeeDetails
        /// <summary>
        /// The async entry for fee detail lines maps the reader from Utils.V to LandFeeDetails.
        /// </summary>
        public static async Task<List<LandFeeDetails>> LandFeeDetails(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return LandFeeDetails(rdr);
        }

        public static List<LandFeeDetails> LandFeeDetails_X(string sql)
            => LandFeeDetails(Utils.W(sql));

        public static List<LandFeeDetails> LandFeeDetails(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var s = new List<LandFeeDetails>();
                while (rdr.Read())
                {
                    // Amount comes through GetDBDecimal, and PostingChartFK through the Null
                    // variant. LandFeeHeaderFK ties each line to a header row that the
                    // LandFeeHeader mapper reads.
                    var d = new LandFeeDetails
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        LandFeeHeaderFK = Utils.GetDBInt32(rdr["LandFeeHeaderFK"]),
                        ItemDescription = Utils.GetDBString(rdr["ItemDescription"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };

                    s.Add(d);
                }
                return s;
            }
        }
#endregion

#region LandFeeHeader
        /// <summary>
        /// The async entry for fee headers maps the reader from Utils.V to LandFeeHeader.
        /// </summary>
        public static async Task<List<LandFeeHeader>> LandFeeHeader(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return LandFeeHeader(rdr);
        }

        public static List<LandFeeHeader> LandFeeHeader_X(string sql)
            => LandFeeHeader(Utils.W(sql));

        public static List<LandFeeHeader> LandFeeHeader(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var s = new List<LandFeeHeader>();
                while (rdr.Read())
                {
                    // BillDate, PlotFK and CustomerFK use the plain converters, while
                    // BillDetailsFK uses GetDBInt32Null. The two kinds of column are therefore
                    // read differently when the database holds no value.
                    var d = new LandFeeHeader
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        LandFeeRef = Utils.GetDBString(rdr["LandFeeRef"]),
                        BillDate = Utils.GetDBDateTime(rdr["BillDate"]),
                        PlotFK = Utils.GetDBInt32(rdr["PlotFK"]),
                        CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };

                    s.Add(d);
                }
                return s;
            }
        }
#endregion

#region LandLayout
        /// <summary>
        /// The async entry for land layouts maps the reader from Utils.V to LandLayout.
        /// </summary>
        public static async Task<List<LandLayout>> LandLayout(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return LandLayout(rdr);
        }

        public static List<LandLayout> LandLayout_X(string sql)
            => LandLayout(Utils.W(sql));

        public static List<LandLayout> LandLayout(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var s = new List<LandLayout>();
                while (rdr.Read())
                {
                    // PlotAreaSqFt and PlotAreaSqM are read as two separate nullable decimal
                    // columns. Neither is derived from the other here, so the object keeps
                    // whatever pair the row holds.
                    var d = new LandLayout
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        LayoutName = Utils.GetDBString(rdr["LayoutName"]),
                        PlotAreaSqFt = Utils.GetDBDecimalNull(rdr["PlotAreaSqFt"]),
                        PlotAreaSqM = Utils.GetDBDecimalNull(rdr["PlotAreaSqM"]),
                        FileRef = Utils.GetDBString(rdr["FileRef"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };

                    s.Add(d);
                }
                return s;
            }
        }
#endregion

#region LandSizeUnit
        /// <summary>
        /// The async entry for land size units maps the reader from Utils.V to LandSizeUnit.
        /// </summary>
        public static async Task<List<LandSizeUnit>> LandSizeUnit(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return LandSizeUnit(rdr);
        }

        public static List<LandSizeUnit> LandSizeUnit_X(string sql)
            => LandSizeUnit(Utils.W(sql));

        public static List<LandSizeUnit> LandSizeUnit(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var s = new List<LandSizeUnit>();
                while (rdr.Read())
                {
                    // The mapping is just an EntryID, a name and the shared audit and version
                    // fields, with no SysRef column read.
                    var d = new LandSizeUnit
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        LandSizeUnitName = Utils.GetDBString(rdr["LandSizeUnitName"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };

                    s.Add(d);
                }
                return s;
            }
        }
#endregion

#region LandSurveyors
        /// <summary>
        /// The async entry for surveyor assignments maps the reader from Utils.V to LandSurveyors.
        /// </summary>
        public static async Task<List<LandSurveyors>> LandSurveyors(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return LandSurveyors(rdr);
        }

        public static List<LandSurveyors> LandSurveyors_X(string sql)
            => LandSurveyors(Utils.W(sql));

        public static List<LandSurveyors> LandSurveyors(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var s = new List<LandSurveyors>();
                while (rdr.Read())
                {
                    // PlotSurveyFK and SurveyorFK are read with the plain GetDBInt32, and
                    // SurveyDate with GetDBDateTimeNull.
                    var d = new LandSurveyors
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        PlotSurveyFK = Utils.GetDBInt32(rdr["PlotSurveyFK"]),
                        SurveyorFK = Utils.GetDBInt32(rdr["SurveyorFK"]),
                        SurveyDate = Utils.GetDBDateTimeNull(rdr["SurveyDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };

                    s.Add(d);
                }
                return s;
            }
        }
#endregion

#region LeaveEntitlement
        /// <summary>
        /// The async entry for leave entitlements maps the reader from Utils.V to LeaveEntitlement.
        /// </summary>
        public static async Task<List<LeaveEntitlement>> LeaveEntitlement(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return LeaveEntitlement(rdr);
        }

        public static List<LeaveEntitlement> LeaveEntitlement_X(string sql)
            => LeaveEntitlement(Utils.W(sql));

        public static List<LeaveEntitlement> LeaveEntitlement(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var s = new List<LeaveEntitlement>();
                while (rdr.Read())
                {
                    // LeaveTypeFK and PayGradeFK are both read with the plain converter.
                    // DaysPerAnnum is read with GetDBByte rather than with an Int32 converter like
                    // the other numeric columns.
                    var d = new LeaveEntitlement
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        LeaveTypeFK = Utils.GetDBInt32(rdr["LeaveTypeFK"]),
                        PayGradeFK = Utils.GetDBInt32(rdr["PayGradeFK"]),
                        DaysPerAnnum = Utils.GetDBByte(rdr["DaysPerAnnum"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };

                    s.Add(d);
                }
                return s;
            }
        }
#endregion

#region LeaveSchedule
        /// <summary>
        /// Leave schedules take the same route: the reader from Utils.V is disposed by the using
        /// here once the LeaveSchedule(SqlDataReader) overload has built the list.
        /// </summary>
        public static async Task<List<LeaveSchedule>> LeaveSchedule(string sql)
        {
            using (var rdr = await Utils.V(sql))
                return LeaveSchedule(rdr);
        }

        /// <summary>
        /// This is the synchronous counterpart. It passes the reader from Utils.W straight to the
        /// LeaveSchedule(SqlDataReader) overload without a using of its own.
        /// </summary>
        public static List<LeaveSchedule> LeaveSchedule_X(string sql)
            => LeaveSchedule(Utils.W(sql));
#endregion

#endregion

    }
}
