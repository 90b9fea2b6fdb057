using A;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Linq;

// ReSharper disable InconsistentNaming
namespace ErpWeb.Services.Models
{
	#if REPEAT // built in CourseVenue.Mapped.cs
	[Table("tbCourseVenue", Schema= "dbo")]
	#endif
	public partial class CourseVenue
	{
	    #if REPEAT // built in CourseVenue.Mapped.cs
	    public string _ModelName => OTWB.B(359916);
	    #endif

	    #if REPEAT // built in CourseVenue.Mapped.cs
	    public string _TableName => OTWB.B(359939);
	    #endif

	    #if REPEAT // built in CourseVenue.Mapped.cs
	    public string _SelectSQL => OTWB.B(359966);
	    #endif

	    #region Fields
		private AddressLocation _addressLocation;
		private Noncorporate _noncorporate;
		private static string _sql = OTWB.B(360212);
		#endregion Fields

		
		#region Methods
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        #if REPEAT // built in CourseVenue.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419)
                   + (EntryID >= 1 ? OTWB.B(15084) + EntryID + OTWB.B(6461) : OTWB.B(15109))
                   + (string.IsNullOrEmpty(VenueName) ? OTWB.B(360060) : OTWB.B(360031) + VenueName + OTWB.B(6461))
                   + (AddressLocationFK < 1 ? "" : withParents ? OTWB.B(243542) + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(243497) + AddressLocationFK + OTWB.B(6461))
                   + OTWB.B(360091) + IsUnavailable + OTWB.B(6461)
                   + (CreatedBy.HasValue ? OTWB.B(15868) + CreatedBy + OTWB.B(6461) : OTWB.B(15897))
                   + (CreatedOn.HasValue ? OTWB.B(15928) + CreatedOn + OTWB.B(6461) : OTWB.B(15957))
                   + (UpdatedBy.HasValue ? OTWB.B(15988) + UpdatedBy + OTWB.B(6461) : OTWB.B(16017))
                   + (UpdatedOn.HasValue ? OTWB.B(16048) + UpdatedOn + OTWB.B(6461) : OTWB.B(16077))
                   + OTWB.B(16108) + IsDeleted
                   + OTWB.B(16137) + SysRowVersion + OTWB.B(6461)
                   + (SeatingCapacity.HasValue ? OTWB.B(360128) + SeatingCapacity + OTWB.B(6461) : OTWB.B(360169))
                   + (!BelongsTo.HasValue ? "" : withParents ? OTWB.B(205818) + NoncorporateBelongsTo.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(205789) + BelongsTo + OTWB.B(6461))
                   + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461))
                   + OTWB.B(16224);
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

	    #if REPEAT // built in CourseVenue.Mapped.cs
	    public virtual async Task<ICollection<ClassTimetable>> ClassTimetableCourseVenueFKs(string sqlFilter = "")
	    {
	        return await DTO.ClassTimetable_X(string.Concat(OTWB.B(360187), EntryID.ToString(), sqlFilter));
	    }
	    #endif

	    #if REPEAT // built in CourseVenue.Mapped.cs
	    public virtual async Task<ICollection<CourseScheduling>> CourseSchedulingCourseVenueFKs(string sqlFilter = "")
	    {
	        return await DTO.CourseScheduling_X(string.Concat(OTWB.B(360201), EntryID.ToString(), sqlFilter));
	    }
	    #endif

	    #if REPEAT // built in CourseVenue.Mapped.cs
	    public virtual async Task<ICollection<CourseTimetable>> CourseTimetableCourseVenueFKs(string sqlFilter = "")
	    {
	        return await DTO.CourseTimetable_X(string.Concat(OTWB.B(360236), EntryID.ToString(), sqlFilter));
	    }
	    #endif

	    #if REPEAT // built in CourseVenue.Mapped.cs
	    public virtual async Task<ICollection<CourseVenueAvailability>>
	        CourseVenueAvailabilityCourseVenueFKs(string sqlFilter = "")
	    {
	        return await DTO.CourseVenueAvailability_X(string.Concat(OTWB.B(360783), EntryID.ToString(), sqlFilter));
	    }
	    #endif

	    #if REPEAT // built in CourseVenue.Mapped.cs
	    public virtual async Task<ICollection<Meeting>> MeetingMeetingVenueFKs(string sqlFilter = "")
	    {
	        return await DTO.Meeting_X(string.Concat(OTWB.B(360765), EntryID.ToString(), sqlFilter));
	    }
	    #endif
	    #endregion Methods


        #region Properties
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("CourseVenueAddressLocationFKs")]
	    public virtual AddressLocation AddressLocationAddressLocationFK

	    {
	        get { return AddressLocationFK >= 1 ? _addressLocation ?? (_addressLocation = (DTO.AddressLocation_X(OTWB.B(243587) + AddressLocationFK)).FirstOrDefault()) : null; }
	    }
        [ForeignKey("BelongsTo")]
        [InverseProperty("CourseVenueBelongsTos")]
	    public virtual Noncorporate NoncorporateBelongsTo

	    {
	        get { return BelongsTo.HasValue ? _noncorporate ?? (_noncorporate = (DTO.Noncorporate_X(OTWB.B(179161) + BelongsTo)).FirstOrDefault()) : null; }
	    }
        #endregion Properties


        #region Static

        #if REPEAT // built in CourseVenue.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) +
                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + search.valNull() + OTWB.B(16452) +
                   pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CourseVenue.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) +
                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + search.valNull() + OTWB.B(16506) +
                   id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CourseVenue.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) +
                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + search.valNull() + OTWB.B(16535) +
                   id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CourseVenue.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) +
                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + search.valNull() + OTWB.B(16562) +
                   id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CourseVenue.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) +
                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + search.valNull() + OTWB.B(16597) +
                   id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #endregion Static
		public int CourseFK { get; set; }
		public int VenueFK { get; set; }
	}
}
// ReSharper restore InconsistentNaming
