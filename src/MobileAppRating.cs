/*
 * Maps one row of table dbo.tbMobileAppRating and pairs it with a filter class,
 * MobileAppRating_Search; both build strings by joining OTWB.B pieces with field values. The two
 * parent getters fetch the MobileApp and Noncorporate rows through DTO on first read and keep
 * them. ToStringUrlParameters, which can nest those parents, is the base string that ToString,
 * ToStringJson and ToStringUrl rewrite with Replace. ALL, the Row* methods and Search each embed
 * SysDataSP followed by the session's user entry id and session id, so the value last assigned to
 * SysDataSP shapes all their output.
 */
namespace ErpWeb.Services.Models {
	using System.Linq;
	using System;
	using MyCode;
	using A;

	[System.ComponentModel.DataAnnotations.Schema.Table("tbMobileAppRating", Schema = "dbo")]
	public partial class MobileAppRating {

		/// <summary>
		/// Static, so one value is shared by every MobileAppRating in the process and by all
		/// threads; the SysDataSP setter replaces it for all later calls of ALL and the Row*
		/// methods.
		/// </summary>
		private static string SP = OTWB.B(1326356);
		public string _ModelName { get { return (OTWB.B(1326161)); } }
		public string _TableName { get { return (OTWB.B(1326192)); } }
		public string _SelectSQL { get { return (OTWB.B(1326227)); } }

		//-- Properties :

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int mEntryID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int mMobileAppFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int mRatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int mRating;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string mComments;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mCreatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? mCreatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mUpdatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? mUpdatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private bool mIsDeleted;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private long mSysRowVersion;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string mSysRef;

		private MobileApp mMobileAppMobileAppFK;
		private Noncorporate mNoncorporateRatedBy;

		//-- Parents :
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("MobileAppFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("MobileAppRatingMobileAppFKs")]
		public virtual MobileApp MobileAppMobileAppFK {
			// A foreign key below 1 counts as no parent and yields null without any lookup, so 0
			// and negative keys never reach DTO.
			get {
				if (MobileAppFK >= 1) {
					// The lookup text is a fixed OTWB.B piece followed by the key in decimal, so
					// key 12 appends "12". FirstOrDefault gives null when DTO returns no rows, and
					// that null is not stored, so a missing parent is looked up again on every
					// read. A parent that was found is returned from the cache even after
					// MobileAppFK is reassigned.
					if (mMobileAppMobileAppFK == null) mMobileAppMobileAppFK = DTO.MobileApp_X(OTWB.B(1046605) + MobileAppFK.ToString()).FirstOrDefault();
					return mMobileAppMobileAppFK;
				} else return (null);
			}
		}
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("RatedBy")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("MobileAppRatingRatedBys")]
		public virtual Noncorporate NoncorporateRatedBy {
			// Follows the same pattern as MobileAppMobileAppFK: a RatedBy below 1 gives null, and
			// otherwise the Noncorporate row is fetched once through DTO.Noncorporate_X and then
			// served from mNoncorporateRatedBy.
			get {
				if (RatedBy >= 1) {
					if (mNoncorporateRatedBy == null) mNoncorporateRatedBy = DTO.Noncorporate_X(OTWB.B(179161) + RatedBy.ToString()).FirstOrDefault();
					return mNoncorporateRatedBy;
				} else return (null);
			}
		}

		//-- Return parameters
		public override string ToString() => ToStringUrlParameters(false).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
		/// <summary>
		/// Starts from ToStringUrlParameters with parents included by default and applies the same
		/// first two replacements as ToString, then three more; unlike ToString it keeps the
		/// OTWB.B(6461) pieces.
		/// </summary>
		public string ToStringJson(bool withParents = true) => this.ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));

		/// <summary>
		/// Emits an opening piece, one segment per column, then a closing piece. A present value
		/// becomes a fixed piece, the value and OTWB.B(6461), while an absent one (below 1, null or
		/// empty) gets its own fixed piece: EntryID 0 yields OTWB.B(15109), but EntryID 7 yields
		/// OTWB.B(15084) + "7" + OTWB.B(6461). Foreign keys below 1 add nothing. With withParents,
		/// the parent's string is nested before OTWB.B(3607) and read through the getter, so it may
		/// hit DTO.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) => OTWB.B(8419) + 
				(EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461)) 
				+ (MobileAppFK < 1 ? "" : (withParents ? OTWB.B(1024978) + MobileAppMobileAppFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1024945) + MobileAppFK.ToString() + OTWB.B(6461)))
 				+ (RatedBy < 1 ? "" : (withParents ? OTWB.B(611630) + NoncorporateRatedBy.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(611605) + RatedBy.ToString() + OTWB.B(6461)))
 				+ (Rating < 1 ? OTWB.B(206895) : OTWB.B(206872) + Rating.ToString() + OTWB.B(6461)) 
				+ (string.IsNullOrEmpty(Comments) ? OTWB.B(1326327) : OTWB.B(1326300) + Comments + OTWB.B(6461)) 
				+ (CreatedBy == null ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) 
				+ (CreatedOn == null ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) 
				+ (UpdatedBy == null ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) 
				+ (UpdatedOn == null ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) 
				+ OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461))
				+ OTWB.B(16224);
				
		/// <summary>
		/// Removes every occurrence of the opening, closing and separator pieces from the
		/// parentless string, including any that occur inside Comments or SysRef text.
		/// </summary>
		public string ToStringUrl() => ToStringUrlParameters(false).Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
		/// <summary>
		/// The getter is private, so outside code can assign this static value but cannot read it
		/// back.
		/// </summary>
		public static string SysDataSP { private get => SP; set => SP = value; }

		/// <summary>
		/// Joins, in order, OTWB.B(5722), SysDataSP, the session user entry id, the session id,
		/// search passed through Utils.valNull, then pageNo and pageSize in the invariant culture.
		/// ALL("x", 2, 50) therefore ends with "2", a piece, and "50".
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext share ALL's prefix up to the search text and
		/// differ only in the OTWB.B piece placed before id.
		/// </summary>
		public static string RowFirst(int id, string search = "") => OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16506) + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
		public static string RowLast(int id, string search = "") => OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16535) + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
		public static string RowPrevious(int id, string search = "") => OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16562) + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
		public static string RowNext(int id, string search = "") => OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16597) + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string Comments { get; set; }
		/// <summary>
		/// In ToStringUrlParameters, a null in these audit columns picks a fixed piece. A value is
		/// written through ToString with no culture, so the CreatedOn text follows the current
		/// thread culture.
		/// </summary>
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public int MobileAppFK { get; set; }
		public int RatedBy { get; set; }
		/// <summary>
		/// A Rating below 1 is written as OTWB.B(206895), the same as an unset value, so a 0 or
		/// negative rating looks like no rating in the string.
		/// </summary>
		public int Rating { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class MobileAppRating_Search {

		/// <summary>
		/// Per instance, unlike MobileAppRating's static SP, though it starts from the same
		/// OTWB.B(1326356); assigning MobileAppRating.SysDataSP does not change it.
		/// </summary>
		private string SP = OTWB.B(1326356);
		public MobileAppRating_Search() { } // Initialize
		//-- Search Parameters :
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mEntryID_1; // EntryID
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mEntryID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mMobileAppFK_1; // MobileAppFK
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mMobileAppFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string mMobileAppFK_Text;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mRatedBy_1; // RatedBy
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mRatedBy_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mRating_1; // Rating
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mRating_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string mComments_1; // Comments

		/// <summary>
		/// The class's Bind attribute excludes this from MVC model binding, so request data can't
		/// set it and only code can.
		/// </summary>
		public string SysDataSP { private get => SP; set => SP = value; }
		/// <summary>
		/// Shares the ALL prefix up to the session id, then adds a piece and a value for each
		/// filter that is not null, in column order. With only EntryID_1 = 5 set, it appends
		/// OTWB.B(16669) and valNull("5", true). Numbers go to valNull with true, Comments_1 with
		/// false.
		/// </summary>
		public string Search() => OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
				+ (EntryID_1 == null ? "" : OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (MobileAppFK_1 == null ? "" : OTWB.B(1025180) + ErpWeb.Services.MyCode.Utils.valNull(MobileAppFK_1.ToString(), true)) + (MobileAppFK_2 == null ? "" : OTWB.B(1025219) + ErpWeb.Services.MyCode.Utils.valNull(MobileAppFK_2.ToString(), true))
				+ (RatedBy_1 == null ? "" : OTWB.B(611913) + ErpWeb.Services.MyCode.Utils.valNull(RatedBy_1.ToString(), true)) + (RatedBy_2 == null ? "" : OTWB.B(611944) + ErpWeb.Services.MyCode.Utils.valNull(RatedBy_2.ToString(), true))
				+ (Rating_1 == null ? "" : OTWB.B(207413) + ErpWeb.Services.MyCode.Utils.valNull(Rating_1.ToString(), true)) + (Rating_2 == null ? "" : OTWB.B(207442) + ErpWeb.Services.MyCode.Utils.valNull(Rating_2.ToString(), true))
				+ (Comments_1 == null ? "" : OTWB.B(1326399) + ErpWeb.Services.MyCode.Utils.valNull(Comments_1, false))
				;
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string Comments_1 { get; set; }
		/// <summary>
		/// Each side of an _1/_2 pair is added on its own, so setting just one side adds just that
		/// side's piece. Comments_1 has no _2 partner.
		/// </summary>
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? MobileAppFK_1 { get; set; }
		public int? MobileAppFK_2 { get; set; }
		public int? RatedBy_1 { get; set; }
		public int? RatedBy_2 { get; set; }
		public int? Rating_1 { get; set; }
		public int? Rating_2 { get; set; }
	}
}
