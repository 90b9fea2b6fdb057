/*
 * Holds optional filter values for a venue search and turns them into one string. Search joins
 * SysDataSP, the user entry and session values read through Utils.GetSessionValue, and one
 * fragment per filter that is set, in a fixed order; unset filters add nothing.
 */
using A;
using ErpWeb.Services.MyCode;

// ReSharper disable InconsistentNaming
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CourseVenue_Search
	{
        private string _sql = OTWB.B(360212); 

		#region Methods
        public CourseVenue_Search()
        {
        }

	    public string Search()
	    {
	        // Each fragment is OTWB.B text followed by the value passed through valNull; numeric
	        // and bool values go through ToString and valNull(true), while VenueName_1 uses
	        // valNull(). For example, with only EntryID_1 = 5 set, one filter fragment follows the
	        // session parts.
	        return string.Concat(
	            OTWB.B(5722), SysDataSP,
	            OTWB.B(16373), ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID),
	            OTWB.B(16392), ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID),
	            EntryID_1.HasValue ? OTWB.B(16669) + EntryID_1.ToString().valNull(true) : "",
	            !EntryID_2.HasValue ? "" : OTWB.B(16700) + EntryID_2.ToString().valNull(true),
	            VenueName_1 == null ? "" : OTWB.B(360247) + VenueName_1.valNull(),
	            !AddressLocationFK_1.HasValue ? "" : OTWB.B(243792) + (AddressLocationFK_1.ToString()).valNull(true),
	            !AddressLocationFK_2.HasValue ? "" : OTWB.B(243843) + (AddressLocationFK_2.ToString()).valNull(true),
	            !IsUnavailable_1.HasValue ? "" : OTWB.B(360282) + (IsUnavailable_1.ToString()).valNull(true),
	            !SeatingCapacity_1.HasValue ? "" : OTWB.B(360325) + (SeatingCapacity_1.ToString()).valNull(true),
	            !SeatingCapacity_2.HasValue ? "" : OTWB.B(360372) + (SeatingCapacity_2.ToString()).valNull(true),
	            !BelongsTo_1.HasValue ? "" : OTWB.B(206388) + (BelongsTo_1.ToString()).valNull(true),
	            !BelongsTo_2.HasValue ? "" : OTWB.B(206423) + (BelongsTo_2.ToString()).valNull(true)
	        );
	    }
		#endregion Methods
        public int? AddressLocationFK_1 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public int? BelongsTo_1 { get; set; }
        public int? BelongsTo_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsUnavailable_1 { get; set; }
        public short? SeatingCapacity_1 { get; set; }
        public short? SeatingCapacity_2 { get; set; }
        /// <summary>
        /// The Bind attribute excludes this from MVC model binding, so request data cannot fill it
        /// and code must assign it before Search; if null, string.Concat adds nothing for it.
        /// </summary>
        public string SysDataSP { get; set; }
        public string VenueName_1 { get; set; }
	}
}
// ReSharper restore InconsistentNaming
