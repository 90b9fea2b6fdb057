using System.Diagnostics;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class EmploymentApplication_Search
	{
		private string OrderBy = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _VacancyFK_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _VacancyFK_2 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _NoncorporateFK_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _NoncorporateFK_2 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CoverLetter_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CoverLetter_2 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _DateAccepted_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _DateAccepted_2 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _DateRejected_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _DateRejected_2 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2 = null;

		public EmploymentApplication_Search()
		{
		}

		#if REPEAT // built in EmploymentApplication_Search.Criteria.cs
		public string Search()
		{
			return "Search" + SysDataSP + " @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @pSessionStateID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
				+ (!EntryID_1.HasValue ? "" : ", @rEntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : ", @rEntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ (!VacancyFK_1.HasValue ? "" : ", @rVacancyFK_1=" + Utils.valNull(VacancyFK_1.ToString(), true))
				+ (!VacancyFK_2.HasValue ? "" : ", @rVacancyFK_2=" + Utils.valNull(VacancyFK_2.ToString(), true))
				+ (!NoncorporateFK_1.HasValue ? "" : ", @rNoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true))
				+ (!NoncorporateFK_2.HasValue ? "" : ", @rNoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true))
				+ (CoverLetter_1 == null ? "" : ", @rCoverLetter_1=" + Utils.valNull(CoverLetter_1, false))
				+ (!DateAccepted_1.HasValue ? "" : ", @rDateAccepted_1=" + Utils.valNull(Utils.ToDateString(DateAccepted_1)))
				+ (!DateAccepted_2.HasValue ? "" : ", @rDateAccepted_2=" + Utils.valNull(Utils.ToDateString(DateAccepted_2)))
				+ (!DateRejected_1.HasValue ? "" : ", @rDateRejected_1=" + Utils.valNull(Utils.ToDateString(DateRejected_1)))
				+ (!DateRejected_2.HasValue ? "" : ", @rDateRejected_2=" + Utils.valNull(Utils.ToDateString(DateRejected_2)))
				+ (Notes_1 == null ? "" : ", @rNotes_1=" + Utils.valNull(Notes_1, false));
		}
		#endif
	}
}
