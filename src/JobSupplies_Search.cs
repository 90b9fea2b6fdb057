namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class JobSupplies_Search
	{
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> entryID1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> jobFK1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> suppliesTypeFK1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> quantity1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> unitsOfMeasureFK1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> supplierFK1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> addressLocationFK1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<decimal> amount1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> currencyFK1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> transDate1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string reference1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string notes1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> goodsReceivedNotesFK1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> costAllocation1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> itemCount1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> entryID2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> jobFK2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> suppliesTypeFK2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> quantity2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> unitsOfMeasureFK2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> supplierFK2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> addressLocationFK2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<decimal> amount2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> currencyFK2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> transDate2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string reference2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string notes2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> goodsReceivedNotesFK2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> costAllocation2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> itemCount2;
		
	private string sysDataSP = A.OTWB.B(1166912);
		
		public JobSupplies_Search()
		{
		}
		
		public string SysDataSP
		{
		private get
		{
			return this.sysDataSP;
		}
		set
		{
			this.sysDataSP = value;
		}
		}
		
		#if REPEAT // built in JobSupplies_Search.Criteria.cs
		public string Search()
		{
			 return A.OTWB.B(5722) + this.SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, A.OTWB.B(1525)) + (!this.EntryID_1.HasValue ? "" : A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) + (!this.EntryID_2.HasValue ? "" : A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) + (!this.JobFK_1.HasValue ? "" : A.OTWB.B(229591) + ErpWeb.Services.MyCode.Utils.valNull(this.JobFK_1.ToString(), true)) + (!this.JobFK_2.HasValue ? "" : A.OTWB.B(229618) + ErpWeb.Services.MyCode.Utils.valNull(this.JobFK_2.ToString(), true)) + (!this.SuppliesTypeFK_1.HasValue ? "" : A.OTWB.B(1166947) + ErpWeb.Services.MyCode.Utils.valNull(this.SuppliesTypeFK_1.ToString(), true)) + (!this.SuppliesTypeFK_2.HasValue ? "" : A.OTWB.B(1166992) + ErpWeb.Services.MyCode.Utils.valNull(this.SuppliesTypeFK_2.ToString(), true)) + (!this.Quantity_1.HasValue ? "" : A.OTWB.B(280628) + ErpWeb.Services.MyCode.Utils.valNull(this.Quantity_1.ToString(), true)) + (!this.Quantity_2.HasValue ? "" : A.OTWB.B(280661) + ErpWeb.Services.MyCode.Utils.valNull(this.Quantity_2.ToString(), true)) + (!this.UnitsOfMeasureFK_1.HasValue ? "" : A.OTWB.B(280694) + ErpWeb.Services.MyCode.Utils.valNull(this.UnitsOfMeasureFK_1.ToString(), true)) + (!this.UnitsOfMeasureFK_2.HasValue ? "" : A.OTWB.B(280743) + ErpWeb.Services.MyCode.Utils.valNull(this.UnitsOfMeasureFK_2.ToString(), true)) + (!this.SupplierFK_1.HasValue ? "" : A.OTWB.B(433622) + ErpWeb.Services.MyCode.Utils.valNull(this.SupplierFK_1.ToString(), true)) + (!this.SupplierFK_2.HasValue ? "" : A.OTWB.B(433659) + ErpWeb.Services.MyCode.Utils.valNull(this.SupplierFK_2.ToString(), true)) + (!this.AddressLocationFK_1.HasValue ? "" : A.OTWB.B(243792) + ErpWeb.Services.MyCode.Utils.valNull(this.AddressLocationFK_1.ToString(), true)) + (!this.AddressLocationFK_2.HasValue ? "" : A.OTWB.B(243843) + ErpWeb.Services.MyCode.Utils.valNull(this.AddressLocationFK_2.ToString(), true)) + (!this.Amount_1.HasValue ? "" : A.OTWB.B(26928) + ErpWeb.Services.MyCode.Utils.valNull(this.Amount_1.ToString(), true)) + (!this.Amount_2.HasValue ? "" : A.OTWB.B(26957) + ErpWeb.Services.MyCode.Utils.valNull(this.Amount_2.ToString(), true)) + (!this.CurrencyFK_1.HasValue ? "" : A.OTWB.B(190519) + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_1.ToString(), true)) + (!this.CurrencyFK_2.HasValue ? "" : A.OTWB.B(190556) + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_2.ToString(), true)) + (!this.TransDate_1.HasValue ? "" : A.OTWB.B(184220) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.TransDate_1))) + (!this.TransDate_2.HasValue ? "" : A.OTWB.B(184255) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.TransDate_2))) + (this.Reference_1 == null ? "" : A.OTWB.B(353255) + ErpWeb.Services.MyCode.Utils.valNull(this.Reference_1, false)) + (this.Notes_1 == null ? "" : A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false)) + (!this.GoodsReceivedNotesFK_1.HasValue ? "" : A.OTWB.B(415507) + ErpWeb.Services.MyCode.Utils.valNull(this.GoodsReceivedNotesFK_1.ToString(), true)) + (!this.GoodsReceivedNotesFK_2.HasValue ? "" : A.OTWB.B(415564) + ErpWeb.Services.MyCode.Utils.valNull(this.GoodsReceivedNotesFK_2.ToString(), true)) + (!this.CostAllocation_1.HasValue ? "" : A.OTWB.B(1163963) + ErpWeb.Services.MyCode.Utils.valNull(this.CostAllocation_1.ToString(), true)) + (!this.CostAllocation_2.HasValue ? "" : A.OTWB.B(1164008) + ErpWeb.Services.MyCode.Utils.valNull(this.CostAllocation_2.ToString(), true)) + (!this.ItemCount_1.HasValue ? "" : A.OTWB.B(1164053) + ErpWeb.Services.MyCode.Utils.valNull(this.ItemCount_1.ToString(), true)) + (!this.ItemCount_2.HasValue ? "" : A.OTWB.B(1164088) + ErpWeb.Services.MyCode.Utils.valNull(this.ItemCount_2.ToString(), true));
		}
		#endif
	}
}
