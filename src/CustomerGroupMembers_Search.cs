/*
 * Holds optional filters for customer group membership and turns them into the text of a stored
 * procedure call. Search reads the current user and session IDs from session state. It then
 * appends one named parameter for each filter that is set, so the properties must be filled before
 * Search is called.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CustomerGroupMembers_Search
	{
		/// <summary>
		/// Backing fields are hidden in the debugger; the public properties below expose them.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int?  _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int?  _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int?  _CustomerFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int?  _CustomerFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int?  _CustomerGroupFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int?  _CustomerGroupFK_2;

		/// <summary>
		/// This is the procedure name placed after EXEC. The Bind attribute excludes it from model
		/// binding, so request data does not set it.
		/// </summary>
		string _SysDataSP="app_DATA_CustomerGroupMembers";
		public string SysDataSP {private get {return _SysDataSP; } set {_SysDataSP=value;}}

		public string Search()
        {
            // A null filter adds nothing and leaves that parameter out of the call. For example,
            // with only CustomerFK_1 set, the string ends with the @SID value, then ",
            // @CustomerFK_1 = " and the value passed through valNull.
            return "EXEC " + SysDataSP + " @UID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(),true) + "") +
                (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "") +
                (CustomerFK_1 == null ? "" : ", @CustomerFK_1 = " + Utils.valNull(CustomerFK_1.ToString(), true) + "") +
                (CustomerFK_2 == null ? "" : ", @CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(), true) + "") +
                (CustomerGroupFK_1 == null ? "" : ", @CustomerGroupFK_1 = " + Utils.valNull(CustomerGroupFK_1.ToString(), true) + "") +
                (CustomerGroupFK_2 == null ? "" : ", @CustomerGroupFK_2 = " + Utils.valNull(CustomerGroupFK_2.ToString(), true) + "") +
				"";

        }
		public int? CustomerFK_1 { get { return _CustomerFK_1; } set { _CustomerFK_1 = value; } }
		public int? CustomerFK_2 { get { return _CustomerFK_2; } set { _CustomerFK_2 = value; } }
		public int? CustomerGroupFK_1 { get { return _CustomerGroupFK_1; } set { _CustomerGroupFK_1 = value; } }
		public int? CustomerGroupFK_2 { get { return _CustomerGroupFK_2; } set { _CustomerGroupFK_2 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
	}
}
