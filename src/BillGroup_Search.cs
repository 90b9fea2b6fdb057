using System.Globalization;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Web.Security;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class BillGroup_Search
	{
		//Entity
		#if REPEAT // built in BillGroup_Search.Criteria.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
		#endif
		/// <summary>
		/// Fields ending in _1 and _2 pair up as two bounds of one criterion, such as DueDays_1 and
		/// DueDays_2. BillGroupName, the Notes fields and Email are read only through their _1
		/// member when the query is built, so their _2 values never reach the search.
		/// </summary>
		#if REPEAT // built in BillGroup_Search.Criteria.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _BillGroupName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _DueDays_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _EarlyPaymentDiscountRate_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _LatePaymentInterestRate_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EarlyPaymentDaysForDiscount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _LatePaymentDaysForInterest_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes1_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes2_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes3_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes4_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Email_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _DepartmentFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _BelongsTo_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ParentFK_1;
		#endif
		/// <summary>
		/// EntryID_2 is emitted right after EntryID_1, keeping the two ends of the range next to
		/// each other in the query.
		/// </summary>
		#if REPEAT // built in BillGroup_Search.Criteria.cs
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _BillGroupName_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _DueDays_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _EarlyPaymentDiscountRate_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _LatePaymentInterestRate_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EarlyPaymentDaysForDiscount_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _LatePaymentDaysForInterest_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes1_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes2_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes3_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes4_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Email_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _DepartmentFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _BelongsTo_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ParentFK_2;
		#endif
		/// <summary>
		/// The stored procedure name sent as SysDataSP, the first key of every query this class
		/// builds.
		/// </summary>
		#if REPEAT // built in BillGroup_Search.Criteria.cs
		private string _SysDataSP = "Search_BillGroup";
		#endif

		/// <summary>
		/// Every criterion starts out null, so a new instance searches with only the procedure
		/// name, user and session.
		/// </summary>
		public BillGroup_Search()
		{
		}

		/// <summary>
		/// Builds the query string for the search procedure named by SysDataSP, always starting
		/// with that name and the current session's user entry ID and session ID, so it needs a
		/// live session.
		/// </summary>
		public string Search()
		{
			// Each criterion is appended only when its value is non-null, so an unset filter
			// leaves its key out of the query string instead of sending an empty value. Numeric
			// and date-free values pass true to Utils.valNull and text values pass false, which
			// keeps that flag paired with the field's type.
			return ""
                          + "SysDataSP=" + SysDataSP
                    + "&SEntryUserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)


			//Entity
			+ (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
			+ (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
			+ (BillGroupName_1 == null ? "" : "&BillGroupName_1=" + System.Uri.EscapeDataString(Utils.valNull(BillGroupName_1, false)))
			+ (DueDays_1 == null ? "" : "&DueDays_1=" + Utils.valNull(DueDays_1.ToString(), true))
			+ (DueDays_2 == null ? "" : "&DueDays_2=" + Utils.valNull(DueDays_2.ToString(), true))
			+ (EarlyPaymentDiscountRate_1 == null ? "" : "&EarlyPaymentDiscountRate_1=" + Utils.valNull(EarlyPaymentDiscountRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (EarlyPaymentDiscountRate_2 == null ? "" : "&EarlyPaymentDiscountRate_2=" + Utils.valNull(EarlyPaymentDiscountRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (LatePaymentInterestRate_1 == null ? "" : "&LatePaymentInterestRate_1=" + Utils.valNull(LatePaymentInterestRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (LatePaymentInterestRate_2 == null ? "" : "&LatePaymentInterestRate_2=" + Utils.valNull(LatePaymentInterestRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (EarlyPaymentDaysForDiscount_1 == null ? "" : "&EarlyPaymentDaysForDiscount_1=" + Utils.valNull(EarlyPaymentDaysForDiscount_1.ToString(), true))
			+ (EarlyPaymentDaysForDiscount_2 == null ? "" : "&EarlyPaymentDaysForDiscount_2=" + Utils.valNull(EarlyPaymentDaysForDiscount_2.ToString(), true))
			+ (LatePaymentDaysForInterest_1 == null ? "" : "&LatePaymentDaysForInterest_1=" + Utils.valNull(LatePaymentDaysForInterest_1.ToString(), true))
			+ (LatePaymentDaysForInterest_2 == null ? "" : "&LatePaymentDaysForInterest_2=" + Utils.valNull(LatePaymentDaysForInterest_2.ToString(), true))
			+ (Notes1_1 == null ? "" : "&Notes1_1=" + System.Uri.EscapeDataString(Utils.valNull(Notes1_1, false)))
			+ (Notes2_1 == null ? "" : "&Notes2_1=" + System.Uri.EscapeDataString(Utils.valNull(Notes2_1, false)))
			+ (Notes3_1 == null ? "" : "&Notes3_1=" + System.Uri.EscapeDataString(Utils.valNull(Notes3_1, false)))
			+ (Notes4_1 == null ? "" : "&Notes4_1=" + System.Uri.EscapeDataString(Utils.valNull(Notes4_1, false)))
			+ (Email_1 == null ? "" : "&Email_1=" + System.Uri.EscapeDataString(Utils.valNull(Email_1, false)))
			+ (DepartmentFK_1 == null ? "" : "&DepartmentFK_1=" + Utils.valNull(DepartmentFK_1.ToString(), true))
			+ (DepartmentFK_2 == null ? "" : "&DepartmentFK_2=" + Utils.valNull(DepartmentFK_2.ToString(), true))
			+ (BelongsTo_1 == null ? "" : "&BelongsTo_1=" + Utils.valNull(BelongsTo_1.ToString(), true))
			+ (BelongsTo_2 == null ? "" : "&BelongsTo_2=" + Utils.valNull(BelongsTo_2.ToString(), true))
			+ (ParentFK_1 == null ? "" : "&ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true))
			+ (ParentFK_2 == null ? "" : "&ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true));
		}


	}
}
