/*
 * Builds the stored-procedure call that searches cash flow mandate records. Each pair of nullable
 * fields is an optional inclusive range on one column. Search starts with an EXEC of the procedure
 * named by SysDataSP plus "_Data" and passes the session's user and session ids, each defaulting
 * to "1". It then appends an " AND column >= value" or " AND column <= value" clause for every
 * bound that has a value.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
	// CashFlowMandate

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CashFlowMandate_Search
	{
		/// <summary>
		/// Defaults the procedure prefix, so the call targets spSysBase_Data unless the prefix is
		/// replaced.
		/// </summary>
		string _SysDataSP = "spSysBase";
		/// <summary>
		/// Only Search reads this, because the getter is private, and the class-level Bind Exclude
		/// stops MVC model binding from setting it from a request.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


		
		/* fields ------------------------------------------------------ */

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		/// <summary>
		/// A _1 field feeds the "&gt;=" clause and its _2 partner feeds the "&lt;=" clause.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CashFlowFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CashFlowFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerMandateFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerMandateFK_2;

		/// <summary>
		/// Dates go through Utils.ToDateString, and their valNull call omits the true flag that the
		/// numeric bounds pass.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateConfirmed_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateConfirmed_2;

		/// <summary>
		/// Amounts use the invariant culture, so 1234.5 is written as "1234.5" even on a server
		/// whose culture would write "1234,5".
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _RequestedAmount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _RequestedAmount_2;

		/* end of fields ----------------------------------------------- */

		public string Search()
		{
			// An unset bound contributes an empty string, so with no bounds the command ends right
			// after @SessionID.
			return @"EXEC " + SysDataSP + @"_Data @Method=
                'CashFlowMandate_X',@TableName='CashFlowMandate',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @"" + 
				(!EntryID_1.HasValue ? "" : " AND EntryID >= " + Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : " AND EntryID <= " + Utils.valNull(EntryID_2.ToString(), true)) +
				(!CashFlowFK_1.HasValue ? "" : " AND CashFlowFK >= " + Utils.valNull(CashFlowFK_1.ToString(), true)) +
				(!CashFlowFK_2.HasValue ? "" : " AND CashFlowFK <= " + Utils.valNull(CashFlowFK_2.ToString(), true)) +
				(!CustomerMandateFK_1.HasValue ? "" : " AND CustomerMandateFK >= " + Utils.valNull(CustomerMandateFK_1.ToString(), true)) +
				(!CustomerMandateFK_2.HasValue ? "" : " AND CustomerMandateFK <= " + Utils.valNull(CustomerMandateFK_2.ToString(), true)) +
				(!DateConfirmed_1.HasValue ? "" : " AND DateConfirmed >= " + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) +
				(!DateConfirmed_2.HasValue ? "" : " AND DateConfirmed <= " + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) +
				(!RequestedAmount_1.HasValue ? "" : " AND RequestedAmount >= " + Utils.valNull(RequestedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(!RequestedAmount_2.HasValue ? "" : " AND RequestedAmount <= " + Utils.valNull(RequestedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				"";
		}


	}
}
