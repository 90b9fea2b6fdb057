using System.Globalization;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class EnvironmentalNuisanceComplaint_Search
	{
		private string OrderBy = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _NuisanceBy_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _NuisanceBy_2 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _NuisanceTypeFK_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _NuisanceTypeFK_2 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _ViolationDate_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _ViolationDate_2 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BookedBy_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BookedBy_2 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ReportedBy_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ReportedBy_2 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _AmountDue_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _AmountDue_2 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _DueDate_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _DueDate_2 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillDetailsFK_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillDetailsFK_2 = null;

		public EnvironmentalNuisanceComplaint_Search()
		{
		}

		#if REPEAT // built in EnvironmentalNuisanceComplaint_Search.Criteria.cs
		public string Search()
		{
			return "Search" + SysDataSP + " @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @pSessionStateID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ (!EntryID_1.HasValue ? "" : ", @rEntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : ", @rEntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ (!NuisanceBy_1.HasValue ? "" : ", @rNuisanceBy_1=" + Utils.valNull(NuisanceBy_1.ToString(), true))
				+ (!NuisanceBy_2.HasValue ? "" : ", @rNuisanceBy_2=" + Utils.valNull(NuisanceBy_2.ToString(), true))
				+ (!NuisanceTypeFK_1.HasValue ? "" : ", @rNuisanceTypeFK_1=" + Utils.valNull(NuisanceTypeFK_1.ToString(), true))
				+ (!NuisanceTypeFK_2.HasValue ? "" : ", @rNuisanceTypeFK_2=" + Utils.valNull(NuisanceTypeFK_2.ToString(), true))
				+ (!ViolationDate_1.HasValue ? "" : ", @rViolationDate_1=" + Utils.valNull(Utils.ToDateString(ViolationDate_1)))
				+ (!ViolationDate_2.HasValue ? "" : ", @rViolationDate_2=" + Utils.valNull(Utils.ToDateString(ViolationDate_2)))
				+ (!BookedBy_1.HasValue ? "" : ", @rBookedBy_1=" + Utils.valNull(BookedBy_1.ToString(), true))
				+ (!BookedBy_2.HasValue ? "" : ", @rBookedBy_2=" + Utils.valNull(BookedBy_2.ToString(), true))
				+ (!ReportedBy_1.HasValue ? "" : ", @rReportedBy_1=" + Utils.valNull(ReportedBy_1.ToString(), true))
				+ (!ReportedBy_2.HasValue ? "" : ", @rReportedBy_2=" + Utils.valNull(ReportedBy_2.ToString(), true))
				+ (!AmountDue_1.HasValue ? "" : ", @rAmountDue_1=" + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!AmountDue_2.HasValue ? "" : ", @rAmountDue_2=" + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!DueDate_1.HasValue ? "" : ", @rDueDate_1=" + Utils.valNull(Utils.ToDateString(DueDate_1)))
				+ (!DueDate_2.HasValue ? "" : ", @rDueDate_2=" + Utils.valNull(Utils.ToDateString(DueDate_2)))
				+ (!BillDetailsFK_1.HasValue ? "" : ", @rBillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true))
				+ (!BillDetailsFK_2.HasValue ? "" : ", @rBillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true));
		}
		#endif
	}
}
