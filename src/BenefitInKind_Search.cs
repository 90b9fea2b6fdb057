using System.Globalization;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class BenefitInKind_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerTaxAuthorityFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerTaxAuthorityFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _Staff_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _Staff_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BenefitTypeFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BenefitTypeFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStarted_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStarted_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _MonthlyMonetaryEquivalent_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _MonthlyMonetaryEquivalent_2;
		private string _SearchText="tbBenefitInKind";

		public BenefitInKind_Search() { }
		
		#if REPEAT // built in BenefitInKind_Search.Criteria.cs
		public string Search() {
			return "exec " + SysDataSP + " 'BenefitInKind_SEARCH',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) 
		 	+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true) + "")
			+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true) + "")
			+ (!CustomerTaxAuthorityFK_1.HasValue ? "" : ",@CustomerTaxAuthorityFK_1=" + Utils.valNull(CustomerTaxAuthorityFK_1.ToString(),true) + "")
			+ (!CustomerTaxAuthorityFK_2.HasValue ? "" : ",@CustomerTaxAuthorityFK_2=" + Utils.valNull(CustomerTaxAuthorityFK_2.ToString(),true) + "")
			+ (!Staff_1.HasValue ? "" : ",@Staff_1=" + Utils.valNull(Staff_1.ToString(),true) + "")
			+ (!Staff_2.HasValue ? "" : ",@Staff_2=" + Utils.valNull(Staff_2.ToString(),true) + "")
			+ (!BenefitTypeFK_1.HasValue ? "" : ",@BenefitTypeFK_1=" + Utils.valNull(BenefitTypeFK_1.ToString(),true) + "")
			+ (!BenefitTypeFK_2.HasValue ? "" : ",@BenefitTypeFK_2=" + Utils.valNull(BenefitTypeFK_2.ToString(),true) + "")
			+ (!DateStarted_1.HasValue ? "" : ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
			+ (!DateStarted_2.HasValue ? "" : ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
			+ (!DateStopped_1.HasValue ? "" : ",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)))
			+ (!DateStopped_2.HasValue ? "" : ",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)))
			+ (!MonthlyMonetaryEquivalent_1.HasValue ? "" : ",@MonthlyMonetaryEquivalent_1=" + Utils.valNull(MonthlyMonetaryEquivalent_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) + "")
			+ (!MonthlyMonetaryEquivalent_2.HasValue ? "" : ",@MonthlyMonetaryEquivalent_2=" + Utils.valNull(MonthlyMonetaryEquivalent_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) + "");
		}
		#endif
	}
}
