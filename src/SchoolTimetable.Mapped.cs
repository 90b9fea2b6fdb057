namespace ErpWeb.Services.Models
{
    using global::System;
    using global::System.Reflection;
    using global::System.Configuration;
    using global::System.Collections.Generic;
    using global::System.ComponentModel.DataAnnotations;
    using global::System.ComponentModel.DataAnnotations.Schema;
    using global::System.Data;
    using global::System.Globalization;
    using global::System.Web;
    using global::System.Threading.Tasks;
    using global::System.Diagnostics;
    using global::System.Linq;
    using global::System.IO;
    using A = global::A.OTWB;
    using System.Linq;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;

    using static Common;
    using ErpWeb.Services.Controllers;
    
	#region Model
    [Table("tbSchoolTimetable", Schema="dbo")]
    public partial class SchoolTimetable 
    {
        #region Field Declarations
        int _entryid;
        int _courseVenueFK;
        DateTime _startDate;
        DateTime? _endDate;
        bool _isexamtimetable;
        int? _createdby;
        DateTime? _createdon;
        int? _updatedby;
        DateTime? _updatedon;
        bool _isdeleted;
        long _sysrowversion;
        string _sysref;
        CourseVenue CourseVenueCourseVenueFK_backing;
        #endregion

        public SchoolTimetable()
        {
		
        }
		
        #region Properties
        /// <summary>
        /// Id
        /// Property is mandatory and is represented as: int
        /// </summary>
        [Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get { return _entryid; } set { _entryid = value; } }

        /// <summary>
        /// Course Venue
        /// Property is mandatory and is represented as: int
        /// </summary>
        [ForeignKey("CourseVenueCourseVenueFK")]
		[Display(Name = "Course Venue")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int CourseVenueFK { get { return _courseVenueFK; } set { _courseVenueFK = value; } }

        /// <summary>
        /// Start Date
        /// Property is mandatory and is represented as: DateTime
        /// </summary>
		[Display(Name = "Start Date")]
		[Required]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		public DateTime StartDate { get { return _startDate; } set { _startDate = value; } }

        /// <summary>
        /// End Date
        /// </summary>
		[Display(Name = "End Date")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		public DateTime? EndDate { get { return _endDate; } set { _endDate = value; } }

        /// <summary>
        /// Exam Timetable?
        /// Property is mandatory and is represented as: bool
        /// </summary>
		[Display(Name = "Exam Timetable?")]
		[Required]
		public bool IsExamTimetable { get { return _isexamtimetable; } set { _isexamtimetable = value; } }

        /// <summary>
        /// Created By
        /// </summary>
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get { return _createdby; } set { _createdby = value; } }

        /// <summary>
        /// Created On
        /// </summary>
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		public DateTime? CreatedOn { get { return _createdon; } set { _createdon = value; } }

        /// <summary>
        /// Updated By
        /// </summary>
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get { return _updatedby; } set { _updatedby = value; } }

        /// <summary>
        /// Updated On
        /// </summary>
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		public DateTime? UpdatedOn { get { return _updatedon; } set { _updatedon = value; } }

        /// <summary>
        /// Deleted?
        /// Property is mandatory and is represented as: bool
        /// </summary>
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get { return _isdeleted; } set { _isdeleted = value; } }

        /// <summary>
        /// Sys Row Version
        /// </summary>
        [HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get { return _sysrowversion; } set { _sysrowversion = value; } }

        /// <summary>
        /// Sys Ref
        /// </summary>
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get { return _sysref; } set { _sysref = value; } }
        #endregion
		
	    #region ModelInfo
        /// <summary>
        /// SchoolTimetable's Model Name
        /// </summary>
        public string _ModelName { get { return A.B(1314798); } }
        public string _TableName { get { return A.B(1314829); } }
        public string _SelectSQL { get { return A.B(1314864); } }
        #endregion
        #region ToString() Methods
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(A.B(10112), A.B(4394)).Replace(A.B(15062), A.B(8419)).Replace(A.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(A.B(10112), A.B(4394)).Replace(A.B(15062), A.B(8419)).Replace(A.B(3788), A.B(11900)).Replace(A.B(15067), A.B(3604)).Replace(A.B(15074), A.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return 
				A.B(8419) +
				(EntryID < 1 ? A.B(15109) : A.B(15084) + EntryID.ToString() + A.B(6461)) +
				(CourseVenueFK < 1 ? "" : (withParents ? A.B(358337) + CourseVenueCourseVenueFK.ToStringUrlParameters(withParents) + A.B(3607) : A.B(358300) + CourseVenueFK.ToString() + A.B(6461))) +
				A.B(194863) + StartDate.ToString() + A.B(6461) +
				(EndDate == null ? A.B(194917) : A.B(194892) + EndDate.ToString() + A.B(6461)) +
				A.B(1314937) + IsExamTimetable.ToString() + A.B(6461) +
				(CreatedBy == null ? A.B(15897) : A.B(15868) + CreatedBy.ToString() + A.B(6461)) +
				(CreatedOn == null ? A.B(15957) : A.B(15928) + CreatedOn.ToString() + A.B(6461)) +
				(UpdatedBy == null ? A.B(16017) : A.B(15988) + UpdatedBy.ToString() + A.B(6461)) +
				(UpdatedOn == null ? A.B(16077) : A.B(16048) + UpdatedOn.ToString() + A.B(6461)) +
				A.B(16108) + IsDeleted.ToString() +
				A.B(16137) + SysRowVersion.ToString() + A.B(6461) +
				(string.IsNullOrEmpty(SysRef) ? A.B(16199) : A.B(16176) + SysRef + A.B(6461)) +
			A.B(16224);
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(A.B(8419), "").Replace(A.B(16224), "").Replace(A.B(6461), "");
        }
        #endregion

        #region Child Records

        public virtual async Task<ICollection<ClassTimetable>> ClassTimetableSchoolTimetableFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(A.B(1490789)))
            {
                sqlFilter = A.B(1479106) + sqlFilter;
            }
			var childRecords = await DTO.ClassTimetable(A.B(4357615) + EntryID.ToString() + sqlFilter + A.B(1490921));
            return childRecords;
        }

        public virtual async Task<ICollection<CourseTimetable>> CourseTimetableSchoolTimetableFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(A.B(1490789)))
            {
                sqlFilter = A.B(1479106) + sqlFilter;
            }
			var childRecords = await DTO.CourseTimetable(A.B(4357615) + EntryID.ToString() + sqlFilter + A.B(1490921));
            return childRecords;
        }
        #endregion

        #region Parents

        #if REPEAT // built in SchoolTimetable.cs
        [InverseProperty("SchoolTimetableCourseVenueFKs")]
        [ForeignKey("CourseVenueFK")]
		public virtual CourseVenue CourseVenueCourseVenueFK { get { return CourseVenueFK < 1 ? null : CourseVenueCourseVenueFK_backing ?? (CourseVenueCourseVenueFK_backing = DTO.CourseVenue_X(A.B(358665) + CourseVenueFK.ToString()).FirstOrDefault()); } }
        #endif

        #endregion

        public static string SysDataSP { private get; set; } = A.B(1314978); // this is to define and cascade the SP to use in the fetch queries

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.B(5722) + SysDataSP + A.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.B(1525)) + A.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.B(1525)) + A.B(16427) + Utils.valNull(search) + A.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return A.B(5722) + SysDataSP + A.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.B(1525)) + A.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.B(1525)) + A.B(16427) + Utils.valNull(search) + A.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return A.B(5722) + SysDataSP + A.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.B(1525)) + A.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.B(1525)) + A.B(16427) + Utils.valNull(search) + A.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return A.B(5722) + SysDataSP + A.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.B(1525)) + A.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.B(1525)) + A.B(16427) + Utils.valNull(search) + A.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return A.B(5722) + SysDataSP + A.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.B(1525)) + A.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.B(1525)) + A.B(16427) + Utils.valNull(search) + A.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
    }
    #endregion   
}
