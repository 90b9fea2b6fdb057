/*
 * Builds the positional argument string for a tax classification grid search from optional filter
 * fields. Search starts with the SysDataSP prefix and "Grid", then the session user and quoted
 * session id, then one slot per filter, each passed through Utils.valNull.
 */
#nullable disable annotations

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class TaxClassification_Search
	{		
		       //Backing Field For Column [tbTaxClassification].[EntryID]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
 		private int? _EntryID_1;
		 
		       //Backing Field For Column [tbTaxClassification].[ParentFK]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
 		private int? _ParentFK_1;
		 
		       //Backing Field For Column [tbTaxClassification].[ClassName]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
 		private string _ClassName_1;
		 
		       //Backing Field For Column [tbTaxClassification].[Notes]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
 		private string _Notes_1;
		 
		       //Backing Field For Column [tbTaxClassification].[EntryID]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
 		private int? _EntryID_2;
		 
		       //Backing Field For Column [tbTaxClassification].[ParentFK]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
 		private int? _ParentFK_2;
		 
		       //Backing Field For Column [tbTaxClassification].[ClassName]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
 		private string _ClassName_2;
		 
		       //Backing Field For Column [tbTaxClassification].[Notes]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
 		private string _Notes_2;

		private string _SysDataSP = "";
		
		/// <summary>
		/// Every filter field starts out null until a caller sets it.
		/// </summary>
		public TaxClassification_Search()
		{
		}

        /// <summary>
        /// Unlike a search that skips unset filters, this one always emits six filter slots in the
        /// same order, so a missing value never shifts the later arguments.
        /// </summary>
        public string Search()
        {
            // Order is EntryID_1, EntryID_2, ParentFK_1, ParentFK_2, ClassName_1, Notes_1, and it
            // must match the procedure's parameters. The ?. turns an unset int into null, so with
            // only EntryID_1 = 5, valNull receives "5" and then null for every other slot.
            return SysDataSP + "Grid " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                "," + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1?.ToString(), true)
              + "," + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2?.ToString(), true)
              + "," + ErpWeb.Services.MyCode.Utils.valNull(this.ParentFK_1?.ToString(), true)
              + "," + ErpWeb.Services.MyCode.Utils.valNull(this.ParentFK_2?.ToString(), true)
              + "," + Utils.valNull(this.ClassName_1)
              + "," + Utils.valNull(this.Notes_1)
		      + "";
        }
	}
}
