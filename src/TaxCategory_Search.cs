#nullable disable annotations

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class TaxCategory_Search
	{		
		       //Backing Field For Column [tbTaxCategory].[EntryID]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
 		private int? _EntryID_1;
		 
		       //Backing Field For Column [tbTaxCategory].[TaxCategoryName]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
 		private string _TaxCategoryName_1;
		 
		       //Backing Field For Column [tbTaxCategory].[ParentFK]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
 		private int? _ParentFK_1;
		 
		       //Backing Field For Column [tbTaxCategory].[EntryID]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
 		private int? _EntryID_2;
		 
		       //Backing Field For Column [tbTaxCategory].[TaxCategoryName]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
 		private string _TaxCategoryName_2;
		 
		       //Backing Field For Column [tbTaxCategory].[ParentFK]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
 		private int? _ParentFK_2;

		private string _SysDataSP = "";
		
		public TaxCategory_Search()
		{
		}

        #if REPEAT // built in SystemCls.cs
        public string Search()
        {
            return SysDataSP + "Grid " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (!EntryID_1.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
              + (!EntryID_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
              + (TaxCategoryName_1 == null ? "" : "," + Utils.valNull(this.TaxCategoryName_1))
              + (!ParentFK_1.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.ParentFK_1.ToString(), true))
              + (!ParentFK_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.ParentFK_2.ToString(), true))
		      + "";
        }
        #endif
	}
}
