/*
 * Builds the text of a stored procedure call for a supplies type search. Search starts with the
 * user and session identifiers read from session state, then appends a filter parameter only for
 * each property that holds a value, and takes the procedure name from SysDataSP.
 */
using System.Diagnostics;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SuppliesType_Search
	{

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SuppliesTypeName_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CACCode_1 = null;
		

        public SuppliesType_Search()
		{

		}


        private string _SysDataSP = "SysData_CRUD " ;
        /// <summary>
        /// MVC model binding excludes this property, and its getter is private, so callers in code
        /// can swap the procedure but request data cannot.
        /// </summary>
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Example: with only EntryID_1 = 5 set, the text ends with ", @EntryID_1 = " plus
            // valNull's rendering of "5". A null SuppliesTypeName_1 adds nothing, but an empty
            // string still adds the parameter.
            return "EXEC " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                                        + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
								+ (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
								+ (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
								+ (SuppliesTypeName_1 != null ? ", @SuppliesTypeName_1 = " + Utils.valNull(SuppliesTypeName_1, false) : "")
								;
        }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public string SuppliesTypeName_1 { get { return _SuppliesTypeName_1; } set { _SuppliesTypeName_1 = value; } }
	}
}
