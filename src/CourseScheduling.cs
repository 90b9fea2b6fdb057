/*
 * Maps one row of tbCourseScheduling to an object and turns it into text: key=value strings for
 * display, JSON and URLs, SQL that loads its child and parent rows, and EXEC strings for a stored
 * procedure named SysDataSP plus "_Table". CourseScheduling holds the column values. Its two
 * parent properties load a Course and a CourseVenue through DTO on first read and cache them, and
 * ToStringUrlParameters can embed those parents' own parameter strings. The static row and paging
 * helpers and CourseScheduling_Search.Search all start with the current session's user and session
 * id, read through Utils. CourseScheduling_Search holds optional _1/_2 filter values and emits a
 * parameter only for each one that is set.
 */
using System.Linq;
using System.Globalization;
namespace ErpWeb.Services.Models {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;
    using ErpWeb.Services.Models;
    using ErpWeb.Services.MyCode;
    
    #pragma warning disable 1591    

    [Table("tbCourseScheduling", Schema = "dbo")]
    public partial class CourseScheduling
    {

        /// <summary>
        /// Fixed names for this model and its table; they do not change with instance state.
        /// </summary>
        public string _ModelName { get { return "CourseScheduling";} }
        public string _TableName { get { return "tbCourseScheduling";} }
        /// <summary>
        /// Selects every column of the table with no filter; the string ends in a space, so text
        /// appended to it stays separated from the table name.
        /// </summary>
        public string _SelectSQL { get { return "SELECT tbCourseScheduling.* FROM tbCourseScheduling ";} }

        #region Generated Constructor

        /// <summary>
        /// Uses the parameter string without parents, escapes single quotes with a backslash,
        /// encodes ampersands and then deletes every semicolon, so the pairs run together, e.g.
        /// EntryID=5CourseFK=3StartDate=....
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("'", "\\'").Replace("&", "&amp;").Replace(";", "");
        }

        /// <summary>
        /// Unlike ToString, parents are included by default and semicolons are kept; ampersand,
        /// asterisk, dollar and at signs become HTML character references, and single quotes are
        /// backslash-escaped.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("'", "\\'").Replace("&", "&amp;").Replace("*", "&#42;").Replace("$", "&#36;").Replace("@", "&#64;");
        }


        /// <summary>
        /// Builds "name=value;" pairs in a fixed column order. Key columns below 1, a zero
        /// duration, null nullable columns and a null or empty SysRef are left out. Appending null
        /// to a string adds nothing, so those branches simply skip the column. Example with
        /// EntryID=5, CourseFK=3, CourseVenueFK=0 and withParents false:
        /// "EntryID=5;CourseFK=3;StartDate=...;" followed by the always-present flags.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {

            string url = "";
            url += "";
            url += EntryID < 1 ? "" : "EntryID="+ EntryID.ToString() +";";
            // With withParents true, the foreign key is replaced by the loaded Course's own
            // parameter string followed by "&", and withParents is passed on, so that parent's
            // parents are expanded the same way.
            url += CourseFK < 1 ? "" : (withParents == false ? "CourseFK="+ CourseFK.ToString() +";" : CourseCourseFK.ToStringUrlParameters(withParents) + "&");
            url += CourseVenueFK < 1 ? "" : (withParents == false ? "CourseVenueFK="+ CourseVenueFK.ToString() +";" : CourseVenueCourseVenueFK.ToStringUrlParameters(withParents) + "&");
            // StartDate and the flags are always written; DateTime.ToString() follows the current
            // culture, so the date text varies between servers, and booleans appear as True or
            // False.
            url += "StartDate="+ StartDate.ToString() +";";
            url += DurationInHours < 1 ? "" : "DurationInHours="+ DurationInHours.ToString() +";";
            url += "IsRegistrationRequired="+ IsRegistrationRequired.ToString() +";";
            url += "IsAutoRemind="+ IsAutoRemind.ToString() +";";
            url += "IsAutoRenew="+ IsAutoRenew.ToString() +";";
            url += CreatedBy == null ? null : "CreatedBy="+ CreatedBy.ToString() +";";
            url += CreatedOn == null ? null : "CreatedOn="+ CreatedOn.ToString() +";";
            url += UpdatedBy == null ? null : "UpdatedBy="+ UpdatedBy.ToString() +";";
            url += UpdatedOn == null ? null : "UpdatedOn="+ UpdatedOn.ToString() +";";            
            url += "IsDeleted="+ IsDeleted.ToString() +";";
            // SysRowVersion is always written, including when it is zero.
            url += "SysRowVersion="+ SysRowVersion.ToString() +";";
            url += string.IsNullOrEmpty(SysRef) ? null : "SysRef="+ SysRef +";";
            url += ParticipantFee == null ? null : "ParticipantFee="+ ParticipantFee.ToString() +";";
            return url;
        }

        /// <summary>
        /// Drops every ampersand and semicolon from the parent-free parameter string, leaving
        /// name=value pairs with no separators.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace(";", "");
        }
        #endregion


        /// <summary>
        /// Loads the proceedings rows whose CourseSchedulingFK equals this EntryID. A non-empty
        /// sqlFilter is raw SQL text joined with AND inside parentheses, so it must be a complete
        /// condition, e.g. "IsDeleted = 0".
        /// </summary>
        public virtual async Task<ICollection<CourseProceedings>> CourseProceedingsCourseSchedulingFKs(string sqlFilter = "")
        {
            return await DTO.CourseProceedings("SELECT * FROM tbCourseProceedings WHERE (tbCourseProceedings.CourseSchedulingFK = " + EntryID.ToString() + ") " + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }
        /// <summary>
        /// Same pattern as the proceedings query, for registration rows linked to this schedule.
        /// </summary>
        public virtual async Task<ICollection<CourseRegistration>> CourseRegistrationCourseSchedulingFKs(string sqlFilter = "")
        {
            return await DTO.CourseRegistration("SELECT * FROM tbCourseRegistration WHERE (tbCourseRegistration.CourseSchedulingFK = " + EntryID.ToString() + ") " + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        [ForeignKey("CourseFK")]
        [InverseProperty("CourseSchedulingCourseFKs")]
        public virtual Course CourseCourseFK
        {
          // Returns null without a query when CourseFK is below 1. Otherwise it queries once and
          // keeps the first row in _CourseCourseFK. If no row matches, the field stays null and
          // the next read queries again. The CourseFK setter does not clear the cached object.
          get
          {
            return CourseFK < 1 ? null : (_CourseCourseFK == null ? _CourseCourseFK =  DTO.Course_X("SELECT * FROM tbCourse WHERE EntryID = " + CourseFK.ToString()).FirstOrDefault() : _CourseCourseFK);
          }
        }
        [InverseProperty("CourseSchedulingCourseVenueFKs")]
        [ForeignKey("CourseVenueFK")]
        public virtual CourseVenue CourseVenueCourseVenueFK
        {
          // Same lazy load and cache as CourseCourseFK, keyed on CourseVenueFK and stored in
          // _CourseVenueCourseVenueFK.
          get
          {
            return CourseVenueFK < 1 ? null : (_CourseVenueCourseVenueFK == null ? _CourseVenueCourseVenueFK =  DTO.CourseVenue_X("SELECT * FROM tbCourseVenue WHERE EntryID = " + CourseVenueFK.ToString()).FirstOrDefault() : _CourseVenueCourseVenueFK);
          }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + "_Table @EntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",@ViewID="+Utils.valNull(search)+",@PageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+",@PageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)+"";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "_Table @EntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",@ViewID="+Utils.valNull(search)+",@TableIDLast="+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+"";
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "_Table @EntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",@ViewID="+Utils.valNull(search)+",@TableIDFirst="+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+"";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "_Table @EntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",@ViewID="+Utils.valNull(search)+",@TableIDCurrent="+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+"";
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "_Table @EntryID="+Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",@ViewID="+Utils.valNull(search)+",@TableIDNext="+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+"";
        }

        #region From Database - Do NOT Modify, use Partial Class if customizing is needed

        /// <summary>
        /// Backing fields for the table's columns. Each is hidden from the debugger's variable
        /// view, so inspect the public properties instead.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _CourseFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _CourseVenueFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime _StartDate;
        /// <summary>
        /// Stored as a byte, so the duration ranges from 0 to 255 hours; 0 is treated as absent
        /// when serializing.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte _DurationInHours;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsRegistrationRequired;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsAutoRemind;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsAutoRenew;
        /// <summary>
        /// Audit columns are nullable and are omitted from the parameter string while unset.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        /// <summary>
        /// Written out even when zero, unlike the key columns.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _ParticipantFee;


        /// <summary>
        /// Caches filled by the parent properties on first successful load; they are never reset
        /// inside this class.
        /// </summary>
        private Course _CourseCourseFK;
        private CourseVenue _CourseVenueCourseVenueFK;

        /// <summary>
        /// Static, so one procedure name is shared by every CourseScheduling and by all static
        /// helpers; assigning SysDataSP changes it for all callers.
        /// </summary>
        private static string _SysDataSP = "SYS_DATA_SP";

        #endregion

        /// <summary>
        /// The properties only read and write their backing fields, with no validation or change
        /// tracking.
        /// </summary>
        public int CourseFK { get { return _CourseFK; } set { _CourseFK = value; } }
        public int CourseVenueFK { get { return _CourseVenueFK; } set { _CourseVenueFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public byte DurationInHours { get { return _DurationInHours; } set { _DurationInHours = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsAutoRemind { get { return _IsAutoRemind; } set { _IsAutoRemind = value; } }
        public bool IsAutoRenew { get { return _IsAutoRenew; } set { _IsAutoRenew = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRegistrationRequired { get { return _IsRegistrationRequired; } set { _IsRegistrationRequired = value; } }
        public decimal? ParticipantFee { get { return _ParticipantFee; } set { _ParticipantFee = value; } }
        public DateTime StartDate { get { return _StartDate; } set { _StartDate = value; } }
        /// <summary>
        /// Static counterpart of the instance SysDataSP on the search class.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourseScheduling_Search
    {
        
        /// <summary>
        /// Every criterion starts out null, so a fresh instance's Search emits only the session
        /// parameters.
        /// </summary>
        public CourseScheduling_Search()
        {
        }

        /// <summary>
        /// Appends one parameter per criterion that has a value; null criteria are left out
        /// entirely. The _1 and _2 suffixes pair two values for the same column. Dates pass through
        /// Utils.ToDateString before valNull, and fees use the invariant culture so the decimal
        /// point is always a period, e.g. 12.5 rather than 12,5.
        /// </summary>
        public string Search()
        {
            return "EXEC " + SysDataSP + "_Table @EntryID="+Utils.GetSessionValue(Sessions.UserEntryID)
                    + @",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + (EntryID_1 == null ? "" : @",@EntryID_1="+Utils.valNull(EntryID_1.ToString(), true))
                    + (EntryID_2 == null ? "" : @",@EntryID_2="+Utils.valNull(EntryID_2.ToString(), true))
                    + (CourseFK_1 == null ? "" : @",@CourseFK_1="+Utils.valNull(CourseFK_1.ToString(), true))
                    + (CourseFK_2 == null ? "" : @",@CourseFK_2="+Utils.valNull(CourseFK_2.ToString(), true))
                    + (CourseVenueFK_1 == null ? "" : @",@CourseVenueFK_1="+Utils.valNull(CourseVenueFK_1.ToString(), true))
                    + (CourseVenueFK_2 == null ? "" : @",@CourseVenueFK_2="+Utils.valNull(CourseVenueFK_2.ToString(), true))
                    + (StartDate_1 == null ? "" : @",@StartDate_1="+Utils.valNull(Utils.ToDateString(StartDate_1)))
                    + (StartDate_2 == null ? "" : @",@StartDate_2="+Utils.valNull(Utils.ToDateString(StartDate_2)))
                    + (DurationInHours_1 == null ? "" : @",@DurationInHours_1="+Utils.valNull(DurationInHours_1.ToString(), true))
                    + (DurationInHours_2 == null ? "" : @",@DurationInHours_2="+Utils.valNull(DurationInHours_2.ToString(), true))
                    + (IsRegistrationRequired_1 == null ? "" : @",@IsRegistrationRequired_1="+Utils.valNull(IsRegistrationRequired_1.ToString(), true))
                    + (IsAutoRemind_1 == null ? "" : @",@IsAutoRemind_1="+Utils.valNull(IsAutoRemind_1.ToString(), true))
                    + (IsAutoRenew_1 == null ? "" : @",@IsAutoRenew_1="+Utils.valNull(IsAutoRenew_1.ToString(), true))
                    + (ParticipantFee_1 == null ? "" : @",@ParticipantFee_1="+Utils.valNull(ParticipantFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (ParticipantFee_2 == null ? "" : @",@ParticipantFee_2="+Utils.valNull(ParticipantFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }

        #region From Database - Do NOT Modify, use Partial Class if customizing is needed

        /// <summary>
        /// Filter backing fields; nullable so that "not set" is distinct from zero or false.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CourseFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CourseVenueFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _StartDate_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte? _DurationInHours_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsRegistrationRequired_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsAutoRemind_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsAutoRenew_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _ParticipantFee_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CourseFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CourseVenueFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _StartDate_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte? _DurationInHours_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsRegistrationRequired_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsAutoRemind_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsAutoRenew_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _ParticipantFee_2;

        /// <summary>
        /// Per-instance procedure name. The Bind exclusion on the class stops MVC model binding
        /// from filling it from request values.
        /// </summary>
        private string _SysDataSP = "SYS_DATA_SP";

        #endregion

        /// <summary>
        /// Search reads these properties to decide which parameters to emit.
        /// </summary>
        public int? CourseFK_1 { get { return _CourseFK_1; } set { _CourseFK_1 = value; } }
        public int? CourseFK_2 { get { return _CourseFK_2; } set { _CourseFK_2 = value; } }
        public int? CourseVenueFK_1 { get { return _CourseVenueFK_1; } set { _CourseVenueFK_1 = value; } }
        public int? CourseVenueFK_2 { get { return _CourseVenueFK_2; } set { _CourseVenueFK_2 = value; } }
        public byte? DurationInHours_1 { get { return _DurationInHours_1; } set { _DurationInHours_1 = value; } }
        public byte? DurationInHours_2 { get { return _DurationInHours_2; } set { _DurationInHours_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsAutoRemind_1 { get { return _IsAutoRemind_1; } set { _IsAutoRemind_1 = value; } }
        public bool? IsAutoRenew_1 { get { return _IsAutoRenew_1; } set { _IsAutoRenew_1 = value; } }
        public bool? IsRegistrationRequired_1 { get { return _IsRegistrationRequired_1; } set { _IsRegistrationRequired_1 = value; } }
        public decimal? ParticipantFee_1 { get { return _ParticipantFee_1; } set { _ParticipantFee_1 = value; } }
        public decimal? ParticipantFee_2 { get { return _ParticipantFee_2; } set { _ParticipantFee_2 = value; } }
        public DateTime? StartDate_1 { get { return _StartDate_1; } set { _StartDate_1 = value; } }
        public DateTime? StartDate_2 { get { return _StartDate_2; } set { _StartDate_2 = value; } }
        /// <summary>
        /// Instance property, separate from the static CourseScheduling.SysDataSP; changing one
        /// does not affect the other.
        /// </summary>
        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }

}
#pragma warning restore 1591
