using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class VehicleAllocation_Search
    {
		string SP = "spVehicleAllocation_Ajax";

		public VehicleAllocation_Search()
		{
		}

		#if REPEAT // built in VehicleAllocation_Search.Criteria.cs
		public string Search() {
		return "EXEC " + SysDataSP +
			" @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
			", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
			(this.EntryID_1.HasValue ? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
			(this.EntryID_2.HasValue ? ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
			(this.GoodsReceivedNotesFK_1.HasValue ? ", @GoodsReceivedNotesFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(GoodsReceivedNotesFK_1.ToString(), true) : "") +
			(this.GoodsReceivedNotesFK_2.HasValue ? ", @GoodsReceivedNotesFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(GoodsReceivedNotesFK_2.ToString(), true) : "") +
			(this.AllocatedToFK_1.HasValue ? ", @AllocatedToFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AllocatedToFK_1.ToString(), true) : "") +
			(this.AllocatedToFK_2.HasValue ? ", @AllocatedToFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AllocatedToFK_2.ToString(), true) : "") +
			(this.DrivenBy_1.HasValue ? ", @DrivenBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(DrivenBy_1.ToString(), true) : "") +
			(this.DrivenBy_2.HasValue ? ", @DrivenBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(DrivenBy_2.ToString(), true) : "") +
			(this.DateAllocated_1.HasValue ? ", @DateAllocated_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAllocated_1)) : "") +
			(this.DateAllocated_2.HasValue ? ", @DateAllocated_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAllocated_2)) : "") +
			(this.DateRetrieved_1.HasValue ? ", @DateRetrieved_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRetrieved_1)) : "") +
			(this.DateRetrieved_2.HasValue ? ", @DateRetrieved_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRetrieved_2)) : "") +
			(Notes_1 == null ? "" : ", @Notes=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false));
		}
		#endif
}
}
