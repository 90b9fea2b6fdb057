/*
 * Holds optional lower and upper bounds for four BillingServiceTax columns and turns them into the
 * text of a stored-procedure call. A caller sets SysDataSP to the procedure name, fills any
 * bounds, then calls Search. A bound left null adds nothing. With every bound null, only the
 * procedure name, table name, 'ALL' and the session's user and session IDs appear.
 */
using System.Globalization;
using System.Diagnostics;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;

using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BillingServiceTax_Search
	{
		
		/// <summary>
		/// Backing fields for the bound properties; a null value leaves that condition out of
		/// Search.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillingServiceFK_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillingServiceFK_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _TaxTypeFK_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _TaxTypeFK_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _TaxAmount_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _TaxAmount_2;

		/// <summary>
		/// The class's Bind attribute excludes this property from MVC model binding, so only code
		/// sets it.
		/// </summary>
		private string _SysDataSP = "";
		public BillingServiceTax_Search()
		{
		}
		
		public string SysDataSP{
			
			// The getter is private, so only Search reads the procedure name.
			private get{ return _SysDataSP; }
			set{ _SysDataSP = value; }
		}
		
		/// <summary>
		/// Passes "0" as the default for both session lookups.
		/// </summary>
		public string Search()
		{
			// Fragments are appended in a fixed column order. Example: with EntryID_1 = 5 and the
			// rest null, only "+ ' and (EntryID >= " followed by valNull("5", true) is added.
			return "exec " + SysDataSP + " 'BillingServiceTax','ALL','||=UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") + "=EntryID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")
				  				+ (EntryID_1 == null ? "" : "+ ' and (EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(),true))
                				+ (EntryID_2 == null ? "" : "+ ' and (EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(),true))
                				+ (BillingServiceFK_1 == null ? "" : "+ ' and (BillingServiceFK >= " + MyCode.Utils.valNull(BillingServiceFK_1.ToString(),true))
                				+ (BillingServiceFK_2 == null ? "" : "+ ' and (BillingServiceFK <= " + MyCode.Utils.valNull(BillingServiceFK_2.ToString(),true))
                				+ (TaxTypeFK_1 == null ? "" : "+ ' and (TaxTypeFK >= " + MyCode.Utils.valNull(TaxTypeFK_1.ToString(),true))
                				+ (TaxTypeFK_2 == null ? "" : "+ ' and (TaxTypeFK <= " + MyCode.Utils.valNull(TaxTypeFK_2.ToString(),true))
                				+ (TaxAmount_1 == null ? "" : "+ ' and (TaxAmount >= " + MyCode.Utils.valNull(TaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                				+ (TaxAmount_2 == null ? "" : "+ ' and (TaxAmount <= " + MyCode.Utils.valNull(TaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                				;
		}
		
		/// <summary>
		/// Suffix _1 gives a "&gt;=" bound and suffix _2 a "&lt;=" bound on the same column.
		/// </summary>
		public int? BillingServiceFK_1 { get { return _BillingServiceFK_1; } set { _BillingServiceFK_1 = value; } }
		public int? BillingServiceFK_2 { get { return _BillingServiceFK_2; } set { _BillingServiceFK_2 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		/// <summary>
		/// Search formats these with the invariant culture, so 12.5 is written with a period even
		/// under a decimal-comma culture.
		/// </summary>
		public decimal? TaxAmount_1 { get { return _TaxAmount_1; } set { _TaxAmount_1 = value; } }
		public decimal? TaxAmount_2 { get { return _TaxAmount_2; } set { _TaxAmount_2 = value; } }
		public int? TaxTypeFK_1 { get { return _TaxTypeFK_1; } set { _TaxTypeFK_1 = value; } }
		public int? TaxTypeFK_2 { get { return _TaxTypeFK_2; } set { _TaxTypeFK_2 = value; } }
	}
}
