/*
 * Builds the text of a command that runs a holiday search stored procedure, using whichever filter
 * values have been set on the model. Search reads the user entry ID and session ID from the
 * session and adds one named parameter for each filter that has a value. Filters left null are not
 * added to the command at all. The procedure name comes from SysDataSP, which the Bind attribute
 * keeps out of MVC model binding.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Holidays_Search {
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _Holiday_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool? _IsRecurring_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _Holiday_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool? _IsRecurring_2;
		/// <summary>
		/// Default procedure name for Search; the SysDataSP setter can replace it.
		/// </summary>
		private string _SysDataSP = "Services_Holidays";

		public Holidays_Search() { }

		public string Search() {
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
				+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ (!Holiday_1.HasValue ? "" : ",@Holiday_1=" + Utils.valNull(Utils.ToDateString(Holiday_1)))
				+ (!Holiday_2.HasValue ? "" : ",@Holiday_2=" + Utils.valNull(Utils.ToDateString(Holiday_2)))
				+ (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(this.Notes_1, false))
				+ (!IsRecurring_1.HasValue ? "" : ",@IsRecurring_1=" + Utils.valNull(IsRecurring_1.ToString(), true))

			;
		}
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public DateTime? Holiday_1 { get { return _Holiday_1; } set { _Holiday_1 = value; } }
		public DateTime? Holiday_2 { get { return _Holiday_2; } set { _Holiday_2 = value; } }
		public bool? IsRecurring_1 { get { return _IsRecurring_1; } set { _IsRecurring_1 = value; } }
		public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
		/// <summary>
		/// Setting this changes which procedure Search executes.
		/// </summary>
		public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
	}
}
