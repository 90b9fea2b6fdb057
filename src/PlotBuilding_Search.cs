using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class PlotBuilding_Search
    {
        #if REPEAT // built in PlotBuilding_Search.Criteria.cs
        public PlotBuilding_Search()
        {
        }
        #endif

        #if REPEAT // built in PlotBuilding_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "pPlotBuilding";
        #endif

        #if REPEAT // built in PlotBuilding_Search.Criteria.cs
        public  string Search()
        {
            return "EXEC " + SysDataSP + " @Mode='select', @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ""+(!EntryID_1.HasValue?"":", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true))+""+(!EntryID_2.HasValue?"":", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true))+""+(!PlotOwnershipChangeFK_1.HasValue?"":", @PlotOwnershipChangeFK_1=" + Utils.valNull(PlotOwnershipChangeFK_1.ToString(),true))+""+(!PlotOwnershipChangeFK_2.HasValue?"":", @PlotOwnershipChangeFK_2=" + Utils.valNull(PlotOwnershipChangeFK_2.ToString(),true))+""+(!BuildingTypeFK_1.HasValue?"":", @BuildingTypeFK_1=" + Utils.valNull(BuildingTypeFK_1.ToString(),true))+""+(!BuildingTypeFK_2.HasValue?"":", @BuildingTypeFK_2=" + Utils.valNull(BuildingTypeFK_2.ToString(),true))+""+(!BuildingValuation_1.HasValue?"":", @BuildingValuation_1=" + Utils.valNull(BuildingValuation_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))+""+(!BuildingValuation_2.HasValue?"":", @BuildingValuation_2=" + Utils.valNull(BuildingValuation_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))+""+(!ConstructionDurationMonths_1.HasValue?"":", @ConstructionDurationMonths_1=" + Utils.valNull(ConstructionDurationMonths_1.ToString(),true))+""+(!ConstructionDurationMonths_2.HasValue?"":", @ConstructionDurationMonths_2=" + Utils.valNull(ConstructionDurationMonths_2.ToString(),true))+""+(!ConstructionStartDate_1.HasValue?"":", @ConstructionStartDate_1=" + Utils.valNull(Utils.ToDateString(ConstructionStartDate_1)))+""+(!ConstructionStartDate_2.HasValue?"":", @ConstructionStartDate_2=" + Utils.valNull(Utils.ToDateString(ConstructionStartDate_2)))+""+"";
        }
        #endif
    }
}
