using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps every row of the reader to a HotelManager and disposes the reader when done,
        /// including when reading throws part way. The caller must not use the reader after this
        /// call.
        /// </summary>
        public static List<HotelManager> HotelManager(SqlDataReader rdr)
        {
            // A using statement accepts a null resource, so the null check inside it is still
            // reached and nothing is disposed in that case.
            using (rdr)
            {
                // A null reader gives null, not an empty list. Callers have to tell "no reader"
                // apart from "no rows", which gives an empty list.
                if (rdr == null)
                    return null;
                var list = new List<HotelManager>();
                // Only the current result set is read. Any further result sets from a batch stay
                // unread and are dropped when the reader is disposed.
                while (rdr.Read())
                {
                    // Columns are looked up by name, so every name used here must appear in the
                    // query's select list. The SqlDataReader indexer throws
                    // IndexOutOfRangeException for a missing column, even when the value would be
                    // optional.
                    var item = new HotelManager
                    {
                        EntryID = Utils.GetDBInt32(rdr[Resources.Attributes.EntryID], 0),
                        HotelFK = Utils.GetDBInt32(rdr[Resources.Attributes.HotelFK], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr[Resources.Attributes.NoncorporateFK], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Resources.Attributes.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Resources.Attributes.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Resources.Attributes.SysRef], "")
                    };
                    // Rows are added in reader order, so the list keeps whatever ORDER BY the
                    // query used.
                    list.Add(item);
                }

                // The list is returned before the using block ends, so it is fully built and no
                // longer needs the reader.
                return list;
            }
        }

        /// <summary>
        /// Awaits the reader from DAL.O.D and then maps it on the current thread. The mapping
        /// overload disposes that reader.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeQueryResponse-WsJalraviaApi.cs
        public static async Task<List<ParkingLocationSplit>> ParkingLocationSplit(string sql)
        {
            return ParkingLocationSplit(await DAL.O.D(sql));
        }
        #endif

        /// <summary>
        /// Blocking counterpart of the async overload above. It gets its reader from Utils.W rather
        /// than DAL.O.D and then maps it the same way.
        /// </summary>
        public static List<ParkingLocationSplit> ParkingLocationSplit_X(string sql)
        {
            return ParkingLocationSplit(Utils.W(sql));
        }

        /// <summary>
        /// Maps revenue-split rows. StartDate is read with the non-null helper, so the query should
        /// not return a row whose start date is DB null. EndDate may be null.
        /// </summary>
        public static List<ParkingLocationSplit> ParkingLocationSplit(SqlDataReader rdr)
        {
            // Disposes the reader on every path out of this method, including the null return and
            // a mapping exception.
            using (rdr)
            {
                // Null in, null out, matching the other mappers in this class.
                if (rdr == null)
                    return null;
                var list = new List<ParkingLocationSplit>();
                while (rdr.Read())
                {
                    // The four percent columns are read independently. Nothing here checks that
                    // they add up to any total, so that rule, if needed, belongs to whoever writes
                    // the rows.
                    var item = new ParkingLocationSplit
                    {
                        EntryID = Utils.GetDBInt32(rdr[Resources.Attributes.EntryID], 0),
                        ParkingLocationFK = Utils.GetDBInt32Null(rdr[Resources.Attributes.ParkingLocationFK]),
                        PercentAttendant = Utils.GetDBDecimalNull(rdr[Resources.Attributes.PercentAttendant], 0m),
                        PercentOwner = Utils.GetDBDecimalNull(rdr[Resources.Attributes.PercentOwner], 0m),
                        PercentPlatform = Utils.GetDBDecimalNull(rdr[Resources.Attributes.PercentPlatform], 0m),
                        PercentOthers = Utils.GetDBDecimalNull(rdr[Resources.Attributes.PercentOthers], 0m),
                        StartDate = Utils.GetDBDateTime(rdr[Resources.Attributes.StartDate]),
                        EndDate = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.EndDate]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Resources.Attributes.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Resources.Attributes.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Resources.Attributes.SysRef], "")
                    };
                    list.Add(item);
                }

                return list;
            }
        }

        /// <summary>
        /// Async wrapper. It awaits the reader from DAL.O.D and hands it to the mapper, which takes
        /// ownership of it.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeQueryResponse-WsJalraviaApi.cs
        public static async Task<List<ClassTimetable>> ClassTimetable(string sql)
        {
            return ClassTimetable(await DAL.O.D(sql));
        }
        #endif

        /// <summary>
        /// Synchronous wrapper that maps the reader returned by Utils.W.
        /// </summary>
        public static List<ClassTimetable> ClassTimetable_X(string sql)
        {
            return ClassTimetable(Utils.W(sql));
        }

        /// <summary>
        /// Maps timetable rows. StartTime and EndTime use the non-null date helper, while
        /// SchoolTimetableFK is the only optional key.
        /// </summary>
        public static List<ClassTimetable> ClassTimetable(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var list = new List<ClassTimetable>();
                while (rdr.Read())
                {
                    // Nothing here checks that EndTime is later than StartTime or that
                    // DaysOfWeekFK is in any range. Rows are taken as stored.
                    var item = new ClassTimetable
                    {
                        EntryID = Utils.GetDBInt32(rdr[Resources.Attributes.EntryID], 0),
                        SchoolCourseFK = Utils.GetDBInt32(rdr[Resources.Attributes.SchoolCourseFK], 0),
                        SchoolClassFK = Utils.GetDBInt32(rdr[Resources.Attributes.SchoolClassFK], 0),
                        ClassTeacherFK = Utils.GetDBInt32(rdr[Resources.Attributes.ClassTeacherFK], 0),
                        SchoolTimetableFK = Utils.GetDBInt32Null(rdr[Resources.Attributes.SchoolTimetableFK]),
                        DaysOfWeekFK = Utils.GetDBInt32(rdr[Resources.Attributes.DaysOfWeekFK], 0),
                        StartTime = Utils.GetDBDateTime(rdr[Resources.Attributes.StartTime]),
                        EndTime = Utils.GetDBDateTime(rdr[Resources.Attributes.EndTime]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Resources.Attributes.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Resources.Attributes.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Resources.Attributes.SysRef], "")
                    };
                    list.Add(item);
                }

                return list;
            }
        }

        /// <summary>
        /// Async wrapper around the CourseTeacher mapper below.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeQueryResponse-WsJalraviaApi.cs
        public static async Task<List<CourseTeacher>> CourseTeacher(string sql)
        {
            return CourseTeacher(await DAL.O.D(sql));
        }
        #endif

        /// <summary>
        /// Synchronous wrapper around the CourseTeacher mapper below.
        /// </summary>
        public static List<CourseTeacher> CourseTeacher_X(string sql)
        {
            return CourseTeacher(Utils.W(sql));
        }

        /// <summary>
        /// Maps teacher-to-course assignments. DateStarted is required, and a null DateStopped is
        /// kept as null rather than replaced by a date.
        /// </summary>
        public static List<CourseTeacher> CourseTeacher(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var list = new List<CourseTeacher>();
                while (rdr.Read())
                {
                    var item = new CourseTeacher
                    {
                        EntryID = Utils.GetDBInt32(rdr[Resources.Attributes.EntryID], 0),
                        SchoolCourseFK = Utils.GetDBInt32(rdr[Resources.Attributes.SchoolCourseFK], 0),
                        TeacherFK = Utils.GetDBInt32(rdr[Resources.Attributes.TeacherFK], 0),
                        DateStarted = Utils.GetDBDateTime(rdr[Resources.Attributes.DateStarted]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.DateStopped]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Resources.Attributes.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Resources.Attributes.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Resources.Attributes.SysRef], "")
                    };
                    list.Add(item);
                }

                return list;
            }
        }

        /// <summary>
        /// Async wrapper around the EmployeeQueryResponse mapper.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeQueryResponse-WsJalraviaApi.cs
        public static async Task<List<EmployeeQueryResponse>> EmployeeQueryResponse(string sql)
        {
            return EmployeeQueryResponse(await DAL.O.D(sql));
        }
        #endif

        /// <summary>
        /// Synchronous wrapper around the EmployeeQueryResponse mapper.
        /// </summary>
        public static List<EmployeeQueryResponse> EmployeeQueryResponse_X(string sql)
        {
            return EmployeeQueryResponse(Utils.W(sql));
        }

        /// <summary>
        /// Maps responses to staff queries. The text columns are passed an empty-string fallback,
        /// while ResponseDate stays nullable.
        /// </summary>
        public static List<EmployeeQueryResponse> EmployeeQueryResponse(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var list = new List<EmployeeQueryResponse>();
                while (rdr.Read())
                {
                    var item = new EmployeeQueryResponse
                    {
                        EntryID = Utils.GetDBInt32(rdr[Resources.Attributes.EntryID], 0),
                        EmployeeQueriesFK = Utils.GetDBInt32(rdr[Resources.Attributes.EmployeeQueriesFK], 0),
                        EmployeeResponse = Utils.GetDBString(rdr[Resources.Attributes.EmployeeResponse], ""),
                        ResponseDate = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.ResponseDate]),
                        HODNotes = Utils.GetDBString(rdr[Resources.Attributes.HODNotes], ""),
                        HRNotes = Utils.GetDBString(rdr[Resources.Attributes.HRNotes], ""),
                        MDNotes = Utils.GetDBString(rdr[Resources.Attributes.MDNotes], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Resources.Attributes.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Resources.Attributes.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Resources.Attributes.SysRef], "")
                    };
                    list.Add(item);
                }

                return list;
            }
        }

        /// <summary>
        /// Async wrapper around the EmployeeQuerySanction mapper.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeQueryResponse-WsJalraviaApi.cs
        public static async Task<List<EmployeeQuerySanction>> EmployeeQuerySanction(string sql)
        {
            return EmployeeQuerySanction(await DAL.O.D(sql));
        }
        #endif

        /// <summary>
        /// Synchronous wrapper around the EmployeeQuerySanction mapper.
        /// </summary>
        public static List<EmployeeQuerySanction> EmployeeQuerySanction_X(string sql)
        {
            return EmployeeQuerySanction(Utils.W(sql));
        }

        /// <summary>
        /// The EmployeeQuerySanction rows that whereFormat selects: a WHERE clause whose {0}, {1}... places take args.
        /// </summary>
        public static async Task<List<EmployeeQuerySanction>> EmployeeQuerySanction_SQL(string whereFormat, params object[] args)
        {
            return EmployeeQuerySanction(await Utils.V("SELECT * FROM tbEmployeeQuerySanction " + string.Format(System.Globalization.CultureInfo.InvariantCulture, whereFormat, args)));
        }

        /// <summary>
        /// The sanctions kept under key for the current request, or null.
        /// </summary>
        public static List<EmployeeQuerySanction> EmployeeQuerySanction_S(string key)
        {
            return System.Web.HttpContext.Current == null ? null : System.Web.HttpContext.Current.Items[key] as List<EmployeeQuerySanction>;
        }

        /// <summary>
        /// Keeps list under key for the current request; returns list.
        /// </summary>
        public static List<EmployeeQuerySanction> EmployeeQuerySanction_S(string key, List<EmployeeQuerySanction> list)
        {
            if (System.Web.HttpContext.Current != null)
                System.Web.HttpContext.Current.Items[key] = list;
            return list;
        }

        /// <summary>
        /// Maps sanctions. The terminated and suspended keys are both optional and read
        /// independently, so a row can carry either, both or neither.
        /// </summary>
        public static List<EmployeeQuerySanction> EmployeeQuerySanction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var list = new List<EmployeeQuerySanction>();
                while (rdr.Read())
                {
                    // PayDeductionPercent and PayBalancePercent are not checked against each other
                    // here.
                    var item = new EmployeeQuerySanction
                    {
                        EntryID = Utils.GetDBInt32(rdr[Resources.Attributes.EntryID], 0),
                        EmployeeQueriesFK = Utils.GetDBInt32(rdr[Resources.Attributes.EmployeeQueriesFK], 0),
                        EmployeeTerminatedFK = Utils.GetDBInt32Null(rdr[Resources.Attributes.EmployeeTerminatedFK]),
                        EmployeeSuspendedFK = Utils.GetDBInt32Null(rdr[Resources.Attributes.EmployeeSuspendedFK]),
                        PayDeductionPercent = Utils.GetDBDecimalNull(rdr[Resources.Attributes.PayDeductionPercent], 0m),
                        PayBalancePercent = Utils.GetDBDecimalNull(rdr[Resources.Attributes.PayBalancePercent], 0m),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Resources.Attributes.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Resources.Attributes.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Resources.Attributes.SysRef], "")
                    };
                    list.Add(item);
                }

                return list;
            }
        }

        /// <summary>
        /// Async wrapper around the SchoolCourseCurricula mapper.
        /// </summary>
        #if REPEAT // built in DTO.SchoolCourseCurricula-CourseAssignmentDetails.cs
        public static async Task<List<SchoolCourseCurricula>> SchoolCourseCurricula(string sql)
        {
            return SchoolCourseCurricula(await DAL.O.D(sql));
        }
        #endif

        /// <summary>
        /// Synchronous wrapper around the SchoolCourseCurricula mapper.
        /// </summary>
        public static List<SchoolCourseCurricula> SchoolCourseCurricula_X(string sql)
        {
            return SchoolCourseCurricula(Utils.W(sql));
        }

        /// <summary>
        /// Maps curriculum subjects for a course, one row per subject.
        /// </summary>
        public static List<SchoolCourseCurricula> SchoolCourseCurricula(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var list = new List<SchoolCourseCurricula>();
                while (rdr.Read())
                {
                    var item = new SchoolCourseCurricula
                    {
                        EntryID = Utils.GetDBInt32(rdr[Resources.Attributes.EntryID], 0),
                        SchoolCourseFK = Utils.GetDBInt32(rdr[Resources.Attributes.SchoolCourseFK], 0),
                        Subject = Utils.GetDBString(rdr[Resources.Attributes.Subject], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Resources.Attributes.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Resources.Attributes.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Resources.Attributes.SysRef], "")
                    };
                    list.Add(item);
                }

                return list;
            }
        }

        /// <summary>
        /// Async wrapper around the SchoolYear mapper.
        /// </summary>
        #if REPEAT // built in DTO.SchoolCourseCurricula-CourseAssignmentDetails.cs
        public static async Task<List<SchoolYear>> SchoolYear(string sql)
        {
            return SchoolYear(await DAL.O.D(sql));
        }
        #endif

        /// <summary>
        /// Synchronous wrapper around the SchoolYear mapper.
        /// </summary>
        public static List<SchoolYear> SchoolYear_X(string sql)
        {
            return SchoolYear(Utils.W(sql));
        }

        /// <summary>
        /// Maps school years. ParentFK is optional, so a year can stand without a parent. Capacity
        /// and duration use the non-null int helper with 0 passed as the fallback.
        /// </summary>
        public static List<SchoolYear> SchoolYear(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var list = new List<SchoolYear>();
                while (rdr.Read())
                {
                    // The four fee columns go through GetDBDecimalNull with 0m passed in. Any
                    // change to how those columns are read should keep null fees and zero fees
                    // consistent with what callers expect.
                    var item = new SchoolYear
                    {
                        EntryID = Utils.GetDBInt32(rdr[Resources.Attributes.EntryID], 0),
                        SchoolFK = Utils.GetDBInt32(rdr[Resources.Attributes.SchoolFK], 0),
                        SchoolYearName = Utils.GetDBString(rdr[Resources.Attributes.SchoolYearName], ""),
                        ParentFK = Utils.GetDBInt32Null(rdr[Resources.Attributes.ParentFK]),
                        ExpectedEntryAge = Utils.GetDBInt32Null(rdr[Resources.Attributes.ExpectedEntryAge]),
                        ExpectedDurationMonths = Utils.GetDBInt32(rdr[Resources.Attributes.ExpectedDurationMonths], 0),
                        StudentCapacity = Utils.GetDBInt32(rdr[Resources.Attributes.StudentCapacity], 0),
                        SemesterRegistrationFee = Utils.GetDBDecimalNull(rdr[Resources.Attributes.SemesterRegistrationFee], 0m),
                        AnnualRegistrationFee = Utils.GetDBDecimalNull(rdr[Resources.Attributes.AnnualRegistrationFee], 0m),
                        GraduationFee = Utils.GetDBDecimalNull(rdr[Resources.Attributes.GraduationFee], 0m),
                        ApplicationFee = Utils.GetDBDecimalNull(rdr[Resources.Attributes.ApplicationFee], 0m),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Resources.Attributes.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Resources.Attributes.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Resources.Attributes.SysRef], "")
                    };
                    list.Add(item);
                }

                return list;
            }
        }

        /// <summary>
        /// Async wrapper around the SchoolYearCurricula mapper.
        /// </summary>
        #if REPEAT // built in DTO.SchoolCourseCurricula-CourseAssignmentDetails.cs
        public static async Task<List<SchoolYearCurricula>> SchoolYearCurricula(string sql)
        {
            return SchoolYearCurricula(await DAL.O.D(sql));
        }
        #endif

        /// <summary>
        /// Synchronous wrapper around the SchoolYearCurricula mapper.
        /// </summary>
        public static List<SchoolYearCurricula> SchoolYearCurricula_X(string sql)
        {
            return SchoolYearCurricula(Utils.W(sql));
        }

        /// <summary>
        /// Maps course-per-year links. MonthsDuration goes through the nullable byte helper, so the
        /// column should hold values that fit a byte.
        /// </summary>
        public static List<SchoolYearCurricula> SchoolYearCurricula(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var list = new List<SchoolYearCurricula>();
                while (rdr.Read())
                {
                    var item = new SchoolYearCurricula
                    {
                        EntryID = Utils.GetDBInt32(rdr[Resources.Attributes.EntryID], 0),
                        SchoolYearFK = Utils.GetDBInt32(rdr[Resources.Attributes.SchoolYearFK], 0),
                        SchoolCourseFK = Utils.GetDBInt32(rdr[Resources.Attributes.SchoolCourseFK], 0),
                        MonthsDuration = Utils.GetDBByteNull(rdr[Resources.Attributes.MonthsDuration]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Resources.Attributes.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Resources.Attributes.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Resources.Attributes.SysRef], "")
                    };
                    list.Add(item);
                }

                return list;
            }
        }

        /// <summary>
        /// Async wrapper around the BillingServiceAttachment mapper.
        /// </summary>
        #if REPEAT // built in DTO.SchoolCourseCurricula-CourseAssignmentDetails.cs
        public static async Task<List<BillingServiceAttachment>> BillingServiceAttachment(string sql)
        {
            return BillingServiceAttachment(await DAL.O.D(sql));
        }
        #endif

        /// <summary>
        /// Synchronous wrapper around the BillingServiceAttachment mapper.
        /// </summary>
        public static List<BillingServiceAttachment> BillingServiceAttachment_X(string sql)
        {
            return BillingServiceAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Maps attachment metadata rows. Only the stored name, size, MIME type and notes are read
        /// here, not file contents.
        /// </summary>
        public static List<BillingServiceAttachment> BillingServiceAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var list = new List<BillingServiceAttachment>();
                while (rdr.Read())
                {
                    // FileSize and AttachmentType are nullable, so a row may lack either. Filename
                    // and MimeType are passed an empty-string fallback.
                    var item = new BillingServiceAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr[Resources.Attributes.EntryID], 0),
                        BillingServiceFK = Utils.GetDBInt32(rdr[Resources.Attributes.BillingServiceFK], 0),
                        Filename = Utils.GetDBString(rdr[Resources.Attributes.Filename], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[Resources.Attributes.FileSize]),
                        MimeType = Utils.GetDBString(rdr[Resources.Attributes.MimeType], ""),
                        Notes = Utils.GetDBString(rdr[Resources.Attributes.Notes], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[Resources.Attributes.AttachmentType]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Resources.Attributes.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Resources.Attributes.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[Resources.Attributes.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Resources.Attributes.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[Resources.Attributes.SysRef], "")
                    };
                    list.Add(item);
                }

                return list;
            }
        }

        /// <summary>
        /// Async wrapper that passes the awaited reader to the BillingServiceAttachmentType mapping
        /// overload, which owns and disposes it.
        /// </summary>
        #if REPEAT // built in DTO.SchoolCourseCurricula-CourseAssignmentDetails.cs
        public static async Task<List<BillingServiceAttachmentType>> BillingServiceAttachmentType(string sql)
        {
            return BillingServiceAttachmentType(await DAL.O.D(sql));
        }
        #endif

        /// <summary>
        /// Synchronous wrapper that passes the reader from Utils.W to the same mapping overload.
        /// </summary>
        public static List<BillingServiceAttachmentType> BillingServiceAttachmentType_X(string sql)
        {
            return BillingServiceAttachmentType(Utils.W(sql));
        }
    }
}
