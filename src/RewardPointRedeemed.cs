/*
 * Maps one row of dbo.tbRewardPointRedeemed, holding PointsRedeemed and keys to a
 * RewardPointEarned row and an IceCheck row, together with its filter class. The parent getters
 * fetch each parent once through DTO and cache it. ToStringUrlParameters builds the base string,
 * nesting parents on request, and ToString, ToStringJson and ToStringUrl rewrite it with Replace
 * chains. ALL, the Row* methods and Search build strings from OTWB.B pieces, SysDataSP, the
 * session user entry id and session id, and their own arguments or filter values.
 */
namespace ErpWeb.Services.Models {
	using System.Linq;
	using System;
	using MyCode;
	using A;

	[System.ComponentModel.DataAnnotations.Schema.Table("tbRewardPointRedeemed", Schema = "dbo")]
	public partial class RewardPointRedeemed {

		/// <summary>
		/// A shared static default, separate from MobileAppRating's SP and read from its own OTWB.B
		/// number; assigning SysDataSP here affects only this class's ALL and Row* calls.
		/// </summary>
		private static string SP = OTWB.B(1325910);
		public string _ModelName { get { return (OTWB.B(1325456)); } }
		public string _TableName { get { return (OTWB.B(1325495)); } }
		public string _SelectSQL { get { return (OTWB.B(1325538)); } }

		//-- Properties :

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int mEntryID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int mRewardPointEarnedFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int mIceCheckFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int mPointsRedeemed;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mCreatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? mCreatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mUpdatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? mUpdatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private bool mIsDeleted;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private long mSysRowVersion;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string mSysRef;

		/// <summary>
		/// Parent caches that stay null until the matching getter first finds a row; a later change
		/// to RewardPointEarnedFK or IceCheckFK does not clear them.
		/// </summary>
		private RewardPointEarned mRewardPointEarnedRewardPointEarnedFK;
		private IceCheck mIceCheckIceCheckFK;

		//-- Parents :
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("RewardPointEarnedFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("RewardPointRedeemedRewardPointEarnedFKs")]
		public virtual RewardPointEarned RewardPointEarnedRewardPointEarnedFK {
			get {
				// A key of 0 or below returns null at once. Otherwise the parent comes from the
				// cache or, on a miss, from DTO.RewardPointEarned_X given a fixed piece plus the
				// key, so key 40 appends "40". When DTO finds nothing, FirstOrDefault's null is
				// not cached and the next read queries again.
				if (RewardPointEarnedFK >= 1) {
					if (mRewardPointEarnedRewardPointEarnedFK == null) mRewardPointEarnedRewardPointEarnedFK = DTO.RewardPointEarned_X(OTWB.B(1325797) + RewardPointEarnedFK.ToString()).FirstOrDefault();
					return mRewardPointEarnedRewardPointEarnedFK;
				} else return (null);
			}
		}
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("IceCheckFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("RewardPointRedeemedIceCheckFKs")]
		public virtual IceCheck IceCheckIceCheckFK {
			get {
				// Applies the same rule to IceCheckFK through DTO.IceCheck_X.
				if (IceCheckFK >= 1) {
					if (mIceCheckIceCheckFK == null) mIceCheckIceCheckFK = DTO.IceCheck_X(OTWB.B(227903) + IceCheckFK.ToString()).FirstOrDefault();
					return mIceCheckIceCheckFK;
				} else return (null);
			}
		}

		//-- Return parameters
		public override string ToString() => ToStringUrlParameters(false).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
		/// <summary>
		/// Parents are nested by default here; pass withParents false to keep the output to this
		/// row's own columns and avoid parent lookups.
		/// </summary>
		public string ToStringJson(bool withParents = true) => this.ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));

		/// <summary>
		/// Segments follow the columns: EntryID, the two foreign keys, PointsRedeemed, the audit
		/// columns, then IsDeleted and SysRowVersion, which are written unconditionally, and
		/// SysRef. A PointsRedeemed of 0 or less takes the fixed piece OTWB.B(1325756), as if
		/// unset, while 15 becomes OTWB.B(1325717) + "15" + OTWB.B(6461). Foreign keys below 1 add
		/// no segment in either mode.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) => OTWB.B(8419) + 
				(EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461)) 
				+ (RewardPointEarnedFK < 1 ? "" : (withParents ? OTWB.B(1325668) + RewardPointEarnedRewardPointEarnedFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1325619) + RewardPointEarnedFK.ToString() + OTWB.B(6461)))
 				+ (IceCheckFK < 1 ? "" : (withParents ? OTWB.B(227012) + IceCheckIceCheckFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(226981) + IceCheckFK.ToString() + OTWB.B(6461)))
 				+ (PointsRedeemed < 1 ? OTWB.B(1325756) : OTWB.B(1325717) + PointsRedeemed.ToString() + OTWB.B(6461)) 
				+ (CreatedBy == null ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) 
				+ (CreatedOn == null ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) 
				+ (UpdatedBy == null ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) 
				+ (UpdatedOn == null ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) 
				+ OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461))
				+ OTWB.B(16224);
				
		/// <summary>
		/// Strips every opening, closing and separator piece, leaving the column segments joined
		/// without those wrappers.
		/// </summary>
		public string ToStringUrl() => ToStringUrlParameters(false).Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
		/// <summary>
		/// Outside code can only write this value, because the private getter lets only this
		/// class's string builders read it.
		/// </summary>
		public static string SysDataSP { private get => SP; set => SP = value; }

		/// <summary>
		/// Page and size are formatted in the invariant culture, and the session values come from
		/// Utils.GetSessionValue with OTWB.B(1525) as second argument. ALL() with no arguments
		/// passes an empty search through valNull, page 1 and size 25.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		public static string RowFirst(int id, string search = "") => OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16506) + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
		/// <summary>
		/// RowLast differs from RowFirst only in putting OTWB.B(16535) before id; RowPrevious and
		/// RowNext use OTWB.B(16562) and OTWB.B(16597) in the same slot.
		/// </summary>
		public static string RowLast(int id, string search = "") => OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16535) + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
		public static string RowPrevious(int id, string search = "") => OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16562) + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
		public static string RowNext(int id, string search = "") => OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16597) + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		/// <summary>
		/// CreatedOn and UpdatedOn are written with DateTime.ToString(), so they take the current
		/// culture's format, and a null takes its own fixed piece.
		/// </summary>
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public int IceCheckFK { get; set; }
		public bool IsDeleted { get; set; }
		/// <summary>
		/// Stored as a plain int, so negative values are accepted here; ToStringUrlParameters
		/// treats them like 0.
		/// </summary>
		public int PointsRedeemed { get; set; }
		public int RewardPointEarnedFK { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class RewardPointRedeemed_Search {

		/// <summary>
		/// An instance copy that starts from OTWB.B(1325910), the same number as the model's static
		/// SP; changing either one leaves the other as it is.
		/// </summary>
		private string SP = OTWB.B(1325910);
		/// <summary>
		/// Sets no filter, so an untouched instance's Search() returns only the prefix.
		/// </summary>
		public RewardPointRedeemed_Search() { } // Initialize
		//-- Search Parameters :
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mEntryID_1; // EntryID
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mEntryID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mRewardPointEarnedFK_1; // RewardPointEarnedFK
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mRewardPointEarnedFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mIceCheckFK_1; // IceCheckFK
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mIceCheckFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mPointsRedeemed_1; // PointsRedeemed
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? mPointsRedeemed_2;

		/// <summary>
		/// Bind(Exclude) on the class keeps MVC model binding from filling this from a request.
		/// </summary>
		public string SysDataSP { private get => SP; set => SP = value; }
		/// <summary>
		/// Adds a piece and valNull(value, true) for each non-null bound, checking EntryID,
		/// RewardPointEarnedFK, IceCheckFK and PointsRedeemed in that order. With PointsRedeemed_1
		/// = 10 and PointsRedeemed_2 = 50, both the OTWB.B(1326071) and OTWB.B(1326116) segments
		/// appear. Every filter here is a number, so valNull always gets true.
		/// </summary>
		public string Search() => OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
				+ (EntryID_1 == null ? "" : OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (RewardPointEarnedFK_1 == null ? "" : OTWB.B(1325961) + ErpWeb.Services.MyCode.Utils.valNull(RewardPointEarnedFK_1.ToString(), true)) + (RewardPointEarnedFK_2 == null ? "" : OTWB.B(1326016) + ErpWeb.Services.MyCode.Utils.valNull(RewardPointEarnedFK_2.ToString(), true))
				+ (IceCheckFK_1 == null ? "" : OTWB.B(230188) + ErpWeb.Services.MyCode.Utils.valNull(IceCheckFK_1.ToString(), true)) + (IceCheckFK_2 == null ? "" : OTWB.B(230225) + ErpWeb.Services.MyCode.Utils.valNull(IceCheckFK_2.ToString(), true))
				+ (PointsRedeemed_1 == null ? "" : OTWB.B(1326071) + ErpWeb.Services.MyCode.Utils.valNull(PointsRedeemed_1.ToString(), true)) + (PointsRedeemed_2 == null ? "" : OTWB.B(1326116) + ErpWeb.Services.MyCode.Utils.valNull(PointsRedeemed_2.ToString(), true))
				;
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get; set; }
		/// <summary>
		/// A null bound is simply left out, so each side of a range can be used alone.
		/// </summary>
		public int? EntryID_2 { get; set; }
		public int? IceCheckFK_1 { get; set; }
		public int? IceCheckFK_2 { get; set; }
		public int? PointsRedeemed_1 { get; set; }
		public int? PointsRedeemed_2 { get; set; }
		public int? RewardPointEarnedFK_1 { get; set; }
		public int? RewardPointEarnedFK_2 { get; set; }
	}
}
