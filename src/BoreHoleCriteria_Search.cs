/*
 * Builds, without running it, an SQL query string that selects every column from the row-getting
 * function for bore hole criteria. The function's schema is named by Main and its name comes from
 * BoreHoleCriteria.NameSPGet. The call is given SysDataSP, the session's user entry ID and the
 * quoted session ID, then one named argument for each filter property that is set.
 */
using ErpWeb.Services.MyCode;
using System.Diagnostics;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BoreHoleCriteria_Search
    {
		#region Properties
		
		/// <summary>
		/// Backing fields for the filter properties, hidden from the debugger so that only the
		/// public properties show.
		/// </summary>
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
            // The three leading arguments are always passed. Each filter adds its ", ArgumentX :=
            // value" part only when it is non-null, so with only EntryID_1 = 5 the call ends "...,
            // Argument1 := " plus valNull("5", true) and ")".
            sqlSearch += " FROM " + nameof(Main) + "." + BoreHoleCriteria.NameSPGet + "(" + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			(EntryID_1 == null ? "" : ", Argument1 := " + Utils.valNull(EntryID_1.ToString(), true)) +
			(EntryID_2 == null ? "" : ", Argument2 := " + Utils.valNull(EntryID_2.ToString(), true)) +
			(BoreHoleCriteriaName_1 == null ? "" : ", Argument_1 := " + Utils.valNull(BoreHoleCriteriaName_1, false)) + ")";
			return sqlSearch;
		}
		
		#endregion

        public string BoreHoleCriteriaName_1 { get { return _BoreHoleCriteriaName_1; } set { _BoreHoleCriteriaName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        /// <summary>
        /// Excluded from MVC model binding by the class attribute, so code must set it before
        /// Search is called. Search concatenates its text directly as the function's first
        /// argument.
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
