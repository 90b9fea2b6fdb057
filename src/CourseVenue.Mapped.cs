using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web.Mvc;
using System.Globalization;
using System.Runtime.InteropServices.WindowsRuntime;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCourseVenue", Schema = "dbo")]
    public partial class CourseVenue
    {
        public CourseVenue()
        {
        }
        #region itemModel
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string venueName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int addressLocationFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isUnavailable;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short? seatingCapacity;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? belongsTo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string sysRef;
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID
        {
            get
            {
                return this.entryID;
            }
            set
            {
                this.entryID = value;
            }
        }
        [Display(Name = "Venue Name")]
        [Required][MaxLength(150)] 
        public string VenueName
        {
            get
            {
                return this.venueName;
            }
            set
            {
                this.venueName = value;
            }
        }
        [Display(Name = "Address Location")]
        [ForeignKey("AddressLocationAddressLocationFK")]
        [Required][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int AddressLocationFK
        {
            get
            {
                return this.addressLocationFK;
            }
            set
            {
                this.addressLocationFK = value;
            }
        }
        [Display(Name = "Unavailable?")]
        [Required] 
        public bool IsUnavailable
        {
            get
            {
                return this.isUnavailable;
            }
            set
            {
                this.isUnavailable = value;
            }
        }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? CreatedBy
        {
            get
            {
                return this.createdBy;
            }
            set
            {
                this.createdBy = value;
            }
        }
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        public DateTime? CreatedOn
        {
            get
            {
                return this.createdOn;
            }
            set
            {
                this.createdOn = value;
            }
        }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? UpdatedBy
        {
            get
            {
                return this.updatedBy;
            }
            set
            {
                this.updatedBy = value;
            }
        }
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        public DateTime? UpdatedOn
        {
            get
            {
                return this.updatedOn;
            }
            set
            {
                this.updatedOn = value;
            }
        }
        [Display(Name = "Deleted?")]
        [Required] 
        public bool IsDeleted
        {
            get
            {
                return this.isDeleted;
            }
            set
            {
                this.isDeleted = value;
            }
        }
        [Display(Name = "Sys Row Version")]
        [HiddenInput] 
        public long SysRowVersion
        {
            get
            {
                return this.sysRowVersion;
            }
            set
            {
                this.sysRowVersion = value;
            }
        }
        [Display(Name = "Seating Capacity")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public short? SeatingCapacity
        {
            get
            {
                return this.seatingCapacity;
            }
            set
            {
                this.seatingCapacity = value;
            }
        }
        [Display(Name = "Belongs To")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? BelongsTo
        {
            get
            {
                return this.belongsTo;
            }
            set
            {
                this.belongsTo = value;
            }
        }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)] 
        public string SysRef
        {
            get
            {
                return this.sysRef;
            }
            set
            {
                this.sysRef = value;
            }
        }
        public string _ModelName { get { return "CourseVenue"; } }
        public string _TableName { get { return "tbCourseVenue"; } }
        public string _SelectSQL { get { return "p1.tbCourseVenue_SelA"; } }
        #if REPEAT // built in CourseVenue.cs
        public override string ToString() { return ToStringUrlParameters(withParents: false).Replace("new CourseVenue? ", "").Replace("new CourseVenue{", "").Replace("}", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("new CourseVenue? ", "").Replace("new CourseVenue{", "").Replace("True", "true").Replace("False", "false").Replace("\"null\"", "null"); }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            string ret =
                "new CourseVenue? {" +
                (EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + ",") +
                (string.IsNullOrEmpty(VenueName) ? "" : @"VenueName=""" + VenueName + @""",") +
                (AddressLocationFK < 1 ? "" : withParents ? "AddressLocationAddressLocationFK=" + this.AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "," : "AddressLocationFK=" + this.AddressLocationFK.ToString() + ",") +
                @"IsUnavailable=" + this.IsUnavailable.ToString() + "," +
                (CreatedBy == null ? "" : @"CreatedBy=" + this.CreatedBy.ToString() + ",") +
                (CreatedOn == null ? "" : @"CreatedOn=""" + this.CreatedOn.ToString() + @""",") +
                (UpdatedBy == null ? "" : @"UpdatedBy=" + this.UpdatedBy.ToString() + ",") +
                (UpdatedOn == null ? "" : @"UpdatedOn=""" + this.UpdatedOn.ToString() + @""",") +
                @"IsDeleted=" + this.IsDeleted.ToString() + "," +
                @"SysRowVersion=" + this.SysRowVersion.ToString() + "," +
                (SeatingCapacity == null ? "" : @"SeatingCapacity=" + this.SeatingCapacity.ToString() + ",") +
                (BelongsTo == null ? "" : withParents ? "NoncorporateBelongsTo=" + this.NoncorporateBelongsTo.ToStringUrlParameters(withParents) + "," : "BelongsTo=" + this.BelongsTo.ToString() + ",") +
                (string.IsNullOrEmpty(SysRef) ? "" : @"SysRef=""" + SysRef + @"""") +
                "}";
            return ret;
        }
        #if REPEAT // built in CourseVenue.cs
        public string ToStringUrl() { return ToStringUrlParameters(withParents: false).Replace("new CourseVenue? {", "").Replace("}", "").Replace("\"", ""); }
        #endif
        /// <summary>
        /// PK(EntryID) FK(ClassTimetable.CourseVenueFK)
        /// </summary>
        public virtual async Task<ICollection<ClassTimetable>> ClassTimetableCourseVenueFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " and " + sqlFilter;
            }

            var ret = await DTO.ClassTimetable("select * from tbClassTimetable where CourseVenueFK=" + this.EntryID.ToString() + sqlFilter + ";");
            return ret;
        }
        /// <summary>
        /// PK(EntryID) FK(CourseScheduling.CourseVenueFK)
        /// </summary>
        public virtual async Task<ICollection<CourseScheduling>> CourseSchedulingCourseVenueFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " and " + sqlFilter;
            }

            var ret = await DTO.CourseScheduling("select * from tbCourseScheduling where CourseVenueFK=" + this.EntryID.ToString() + sqlFilter + ";");
            return ret;
        }
        /// <summary>
        /// PK(EntryID) FK(CourseTimetable.CourseVenueFK)
        /// </summary>
        public virtual async Task<ICollection<CourseTimetable>> CourseTimetableCourseVenueFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " and " + sqlFilter;
            }

            var ret = await DTO.CourseTimetable("select * from tbCourseTimetable where CourseVenueFK=" + this.EntryID.ToString() + sqlFilter + ";");
            return ret;
        }
        /// <summary>
        /// PK(EntryID) FK(SchoolTimetable.CourseVenueFK)
        /// </summary>
        public virtual async Task<ICollection<SchoolTimetable>> SchoolTimetableCourseVenueFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " and " + sqlFilter;
            }

            var ret = DTO.SchoolTimetable(await Utils.V("select * from tbSchoolTimetable where CourseVenueFK=@EntryID" + sqlFilter + ";", new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
            return ret;
        }
        /// <summary>
        /// PK(EntryID) FK(CourseVenueAvailability.CourseVenueFK)
        /// </summary>
        public virtual async Task<ICollection<CourseVenueAvailability>> CourseVenueAvailabilityCourseVenueFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " and " + sqlFilter;
            }

            var ret = await DTO.CourseVenueAvailability("select * from tbCourseVenueAvailability where CourseVenueFK=" + this.EntryID.ToString() + sqlFilter + ";");
            return ret;
        }
        /// <summary>
        /// PK(EntryID) FK(Meeting.MeetingVenueFK)
        /// </summary>
        public virtual async Task<ICollection<Meeting>> MeetingMeetingVenueFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            var ret = await DTO.Meeting("select * from tbMeeting where MeetingVenueFK=" + this.EntryID.ToString() + sqlFilter + ";");
            return ret;
        }
        private AddressLocation addressLocationAddressLocationFK;
        /// <summary>
        /// FK(AddressLocationFK) PK(EntryID)
        /// </summary>
        #if REPEAT // built in CourseVenue.cs
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("CourseVenueAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK { get { if (AddressLocationFK < 1) { return null; } return addressLocationAddressLocationFK ?? (addressLocationAddressLocationFK = DTO.AddressLocation_X("select * from tbAddressLocation where EntryID=" + AddressLocationFK.ToString()).FirstOrDefault()); } }
        #endif
        private Noncorporate noncorporateBelongsTo;
        /// <summary>
        /// FK(BelongsTo) PK(EntryID)
        /// </summary>
        #if REPEAT // built in CourseVenue.cs
        [ForeignKey("BelongsTo")]
        [InverseProperty("CourseVenueBelongsTos")]
        public virtual Noncorporate NoncorporateBelongsTo { get { if (BelongsTo == null) { return null; } return noncorporateBelongsTo ?? (noncorporateBelongsTo = DTO.Noncorporate_X("select * from tbNoncorporate where EntryID=" + BelongsTo.ToString()).FirstOrDefault()); } }
        #endif
        #endregion
        #region SysDataSP
        static string sysDataSP = "p1.tbCourseVenue_SelList";
        static public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        private static string SqlLiteralText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
                "'" + SqlLiteralText(search) + "'," +
                pageNo.ToString(CultureInfo.InvariantCulture) + "," +
                pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
                "'" + SqlLiteralText(search) + "'," +
                "0," +
                "1" +
                "," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
                "'" + SqlLiteralText(search) + "'," +
                "0," +
                "2" +
                "," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
                "'" + SqlLiteralText(search) + "'," +
                "0," +
                "3" +
                "," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
                "'" + SqlLiteralText(search) + "'," +
                "0," +
                "4" +
                "," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
