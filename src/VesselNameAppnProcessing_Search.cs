using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
    public partial class VesselNameAppnProcessing_Search
    {
        public VesselNameAppnProcessing_Search()
		{
		}

        #if REPEAT // built in VesselNameAppnProcessing_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "SPahVesselNameAppnProcessing";
        #endif

        #if REPEAT // built in VesselNameAppnProcessing_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP
                + " @uid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (!VesselNameAppnFK_1.HasValue ? "" : ",@VesselNameAppnFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VesselNameAppnFK_1.ToString(), true))
                + (!VesselNameAppnFK_2.HasValue ? "" : ",@VesselNameAppnFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VesselNameAppnFK_2.ToString(), true))
                + (!VesselNameAppnProcessingActionFK_1.HasValue ? "" : ",@VesselNameAppnProcessingActionFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VesselNameAppnProcessingActionFK_1.ToString(), true))
                + (!VesselNameAppnProcessingActionFK_2.HasValue ? "" : ",@VesselNameAppnProcessingActionFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VesselNameAppnProcessingActionFK_2.ToString(), true))
                + (!ActionBy_1.HasValue ? "" : ",@ActionBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true))
                + (!ActionBy_2.HasValue ? "" : ",@ActionBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true))
                + (!DateStarted_1.HasValue ? "" : ",@DateStarted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)))
                + (!DateStarted_2.HasValue ? "" : ",@DateStarted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)))
                + (!DateCompleted_1.HasValue ? "" : ",@DateCompleted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1)))
                + (!DateCompleted_2.HasValue ? "" : ",@DateCompleted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2)))
                + (Notes_1 == null ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
            + "";
        }
        #endif
    }
}
