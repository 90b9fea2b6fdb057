using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	public partial class VesselRegisterAppnProcessing_Search
	{
		public VesselRegisterAppnProcessing_Search()
		{ }

		private string sysDataSP = "SysData";

		#if REPEAT // built in VesselRegisterAppnProcessing_Search.Criteria.cs
		public string SysDataSP { private get { return(sysDataSP); } set { sysDataSP = value; } }
		#endif

		#if REPEAT // built in VesselRegisterAppnProcessing_Search.Criteria.cs
		public string Search() { return("EXEC " + SysDataSP + ".All_SearchItems @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0" ) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0" ) + (EntryID_1.HasValue == false ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!VesselRegisterAppnFK_1.HasValue ? "" : ", @VesselRegisterAppnFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VesselRegisterAppnFK_1.ToString(), true)) + (!VesselRegisterAppnFK_2.HasValue ? "" : ", @VesselRegisterAppnFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VesselRegisterAppnFK_2.ToString(), true)) + (!VesselRegisterAppnProcessingActionFK_1.HasValue ? "" : ", @VesselRegisterAppnProcessingActionFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VesselRegisterAppnProcessingActionFK_1.ToString(), true)) + (!VesselRegisterAppnProcessingActionFK_2.HasValue ? "" : ", @VesselRegisterAppnProcessingActionFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VesselRegisterAppnProcessingActionFK_2.ToString(), true)) + (!ActionBy_1.HasValue ? "" : ", @ActionBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true)) + (!ActionBy_2.HasValue ? "" : ", @ActionBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true)) + (!DateStarted_1.HasValue ? "" : ", @DateStarted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1))) + (!DateStarted_2.HasValue ? "" : ", @DateStarted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2))) + (!DateCompleted_1.HasValue ? "" : ", @DateCompleted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1))) + (!DateCompleted_2.HasValue ? "" : ", @DateCompleted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2))) + (Notes_1 == null ? "" : ", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))); }
		#endif
	}
}
