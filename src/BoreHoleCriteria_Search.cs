using ErpWeb.Services.MyCode;
using System.Diagnostics;


namespace ErpWeb.Services.Models
{
    public partial class BoreHoleCriteria_Search
    {
		#region Properties
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BoreHoleCriteriaName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BoreHoleCriteriaName_2;

		private string _FullTableName = nameof(Services) + "." + nameof(BoreHoleCriteria);

		#endregion

		
        #region Search

		public string Search()
		{
		var sqlSearch = "SELECT *";
            sqlSearch += " FROM " + nameof(Main) + "." + NameSPGet + "(" + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) +
			(EntryID_1 == null ? "" : ", Argument1 := " + Utils.valNull(EntryID_1.ToString(), true)) +
			(EntryID_2 == null ? "" : ", Argument2 := " + Utils.valNull(EntryID_2.ToString(), true)) +
			(BoreHoleCriteriaName_1 == null ? "" : ", Argument_1 := " + Utils.valNull(BoreHoleCriteriaName_1, false));
			return sqlSearch;
		}
		
		#endregion

    }
}
