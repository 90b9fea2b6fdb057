namespace ErpWeb.Services.Models
{
	using System.ComponentModel.DataAnnotations.Schema;

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PickupDetailsExtra_Search
	{
		#if REPEAT // built in PickupDetailsExtra_Search.Criteria.cs
		public PickupDetailsExtra_Search() { }
		#endif

		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { this._SysDataSP = value; }
		}
		#if REPEAT // built in PickupDetailsExtra_Search.Criteria.cs
		public string Search()
		{
			return "EXEC dbo."
				+ this.SysDataSP
				+ "'', "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "-1")
				+ (!this.EntryID_1.HasValue ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
				+ (!this.EntryID_2.HasValue ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
				+ (!this.PickupDetailsFK_1.HasValue ? "" : ", @PickupDetailsFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.PickupDetailsFK_1.ToString(), true))
				+ (!this.PickupDetailsFK_2.HasValue ? "" : ", @PickupDetailsFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.PickupDetailsFK_2.ToString(), true))
				+ (!this.WeightRangeFK_1.HasValue ? "" : ", @WeightRangeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.WeightRangeFK_1.ToString(), true))
				+ (!this.WeightRangeFK_2.HasValue ? "" : ", @WeightRangeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.WeightRangeFK_2.ToString(), true))
				+ (!this.IsFragile_1.HasValue ? "" : ", @IsFragile_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.IsFragile_1.ToString(), true))
				+ (!this.IsPerishable_1.HasValue ? "" : ", @IsPerishable_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.IsPerishable_1.ToString(), true))
				+ (!this.UrgencyFK_1.HasValue ? "" : ", @UrgencyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.UrgencyFK_1.ToString(), true))
				+ (!this.UrgencyFK_2.HasValue ? "" : ", @UrgencyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.UrgencyFK_2.ToString(), true))
				+ (!this.PackageVolumeCm3_1.HasValue ? "" : ", @PackageVolumeCm3_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.PackageVolumeCm3_1.ToString(), true))
				+ (!this.PackageVolumeCm3_2.HasValue ? "" : ", @PackageVolumeCm3_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.PackageVolumeCm3_2.ToString(), true))
				+ "";
		}
		#endif

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _PickupDetailsFK_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _PickupDetailsFK_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _WeightRangeFK_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _WeightRangeFK_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool? _IsFragile_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool? _IsPerishable_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UrgencyFK_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UrgencyFK_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _PackageVolumeCm3_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _PackageVolumeCm3_2;

		private string _SysDataSP = "spPickupDetailsExtra_SysData ";
	}
}
