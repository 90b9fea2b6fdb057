/*
 * Builds, without running it, an SQL query string that selects every column from the bore hole
 * issue row-getting function named by BoreHoleIssue.NameSPGet. Properties filled by MVC model
 * binding act as optional filters. Search joins the fixed leading arguments with one named
 * argument for each filter that holds a value. SysDataSP is excluded from binding, so code has to
 * assign it before Search runs.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BoreHoleIssue_Search
    {
		#region Properties
		
		/// <summary>
		/// Backing fields for the filter properties, marked so the debugger shows the properties
		/// and not these fields.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BoreHoleFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BoreHoleFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _InspectionDate_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _InspectionDate_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2;

		private string _FullTableName = nameof(Services) + "." + nameof(BoreHoleIssue);

		#endregion

		
        #region Search

		public string Search()
		{
		var sqlSearch = "SELECT *";
            // The first three arguments are SysDataSP, the session user entry ID and the session
            // ID; the ID is quoted unless it is null. A filter left null adds nothing. For
            // example, with only BoreHoleFK_1 = 12 set, the call ends "..., Argument_1 := " plus
            // valNull("12", true) and ")".
            sqlSearch += " FROM " + nameof(Main) + "." + BoreHoleIssue.NameSPGet + "(" + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			(EntryID_1 == null ? "" : ", Argument1 := " + Utils.valNull(EntryID_1.ToString(), true)) +
			(EntryID_2 == null ? "" : ", Argument2 := " + Utils.valNull(EntryID_2.ToString(), true)) +
			(BoreHoleFK_1 == null ? "" : ", Argument_1 := " + Utils.valNull(BoreHoleFK_1.ToString(), true)) +
			(BoreHoleFK_2 == null ? "" : ", Argument_2 := " + Utils.valNull(BoreHoleFK_2.ToString(), true)) +
			(InspectionDate_1 == null ? "" : ", Argument_1 := " + Utils.valNull(Utils.ToDateString(InspectionDate_1))) +
			(InspectionDate_2 == null ? "" : ", Argument_2 := " + Utils.valNull(Utils.ToDateString(InspectionDate_2))) +
			(Notes_1 == null ? "" : ", Argument_1 := " + Utils.valNull(Notes_1, false)) + ")";
			return sqlSearch;
		}
		
		#endregion

        /// <summary>
        /// The public filter properties simply read and write their backing fields.
        /// </summary>
        public int? BoreHoleFK_1 { get { return _BoreHoleFK_1; } set { _BoreHoleFK_1 = value; } }
        public int? BoreHoleFK_2 { get { return _BoreHoleFK_2; } set { _BoreHoleFK_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public DateTime? InspectionDate_1 { get { return _InspectionDate_1; } set { _InspectionDate_1 = value; } }
        public DateTime? InspectionDate_2 { get { return _InspectionDate_2; } set { _InspectionDate_2 = value; } }
        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
        /// <summary>
        /// Search inserts this raw text as the function's first argument. The Bind attribute stops
        /// it from coming from request data.
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
