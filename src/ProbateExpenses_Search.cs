using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ProbateExpenses_Search
	{
		public ProbateExpenses_Search()
		{
		}
		#region Fields

		private string _sysDataSP = "spApp_Srv_tbProbateExpenses";

		#endregion

		#region Public properties

		public string SysDataSP
		{
			private get
			{
				return _sysDataSP;
			}
			set
			{
				_sysDataSP = value;
			}
		}

		#endregion

		#region StaticTableOperations

		/// <summary>
		/// Returns "SELECT ... from ProbateExpenses WHERE ..." data, by Fields.
		/// </summary>
		#if REPEAT // built in ProbateExpenses_Search.Criteria.cs
		public string Search()
		{
			return "Select * from " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ (EntryID_1.HasValue ? ", " + Utils.valNull(EntryID_1.ToString(), true) : "")
				+ (!EntryID_2.HasValue ? "" : ", " + Utils.valNull(EntryID_2.ToString(), true))
				+ (!ProbateFK_1.HasValue ? "" : ", " + Utils.valNull(ProbateFK_1.ToString(), true))
				+ (!ProbateFK_2.HasValue ? "" : ", " + Utils.valNull(ProbateFK_2.ToString(), true))
				+ (!ExpenseTypeFK_1.HasValue ? "" : ", " + Utils.valNull(ExpenseTypeFK_1.ToString(), true))
				+ (!ExpenseTypeFK_2.HasValue ? "" : ", " + Utils.valNull(ExpenseTypeFK_2.ToString(), true))
				+ (!EstimatedAmount_1.HasValue ? "" : ", " + Utils.valNull(EstimatedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!EstimatedAmount_2.HasValue ? "" : ", " + Utils.valNull(EstimatedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!EstimatedDate_1.HasValue ? "" : ", " + Utils.valNull(EstimatedDate_1.ToDateString()))
				+ (!EstimatedDate_2.HasValue ? "" : ", " + Utils.valNull(EstimatedDate_2.ToDateString()))
				+ (!ActualAmount_1.HasValue ? "" : ", " + Utils.valNull(ActualAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!ActualAmount_2.HasValue ? "" : ", " + Utils.valNull(ActualAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!ActualDate_1.HasValue ? "" : ", " + Utils.valNull(ActualDate_1.ToDateString()))
				+ (!ActualDate_2.HasValue ? "" : ", " + Utils.valNull(ActualDate_2.ToDateString()))
				+ (Notes_1 == null ? "" : ", " + Utils.valNull(Notes_1.ToString()))
				+ (!ProbateAttachmentFK_1.HasValue ? "" : ", " + Utils.valNull(ProbateAttachmentFK_1.ToString(), true))
				+ (!ProbateAttachmentFK_2.HasValue ? "" : ", " + Utils.valNull(ProbateAttachmentFK_2.ToString(), true)) + ")";
		}
		#endif

		#endregion
	}
}
