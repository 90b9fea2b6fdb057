namespace ErpWeb.Services.Models
{
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class CpDestinationSchedule_Search
  {
    string sysDataSP = "Cp_DestinationSchedule_GetData";

    public CpDestinationSchedule_Search()  {}

    public string SysDataSP
    {
      private get { return sysDataSP; }
      set { sysDataSP = value; }
    }

    #if REPEAT // built in CpDestinationScheduleController.cs
    public string Search()
    {
      return "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
      + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
      + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
      + (DestinationFK_1 == null ? "" : ", @DestinationFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DestinationFK_1.ToString(), true))
      + (DestinationFK_2 == null ? "" : ", @DestinationFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DestinationFK_2.ToString(), true))
      + (ResumptionTime_1 == null ? "" : ", @ResumptionTime_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ResumptionTime_1.ToString(), true))
      + (ResumptionTime_2 == null ? "" : ", @ResumptionTime_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ResumptionTime_2.ToString(), true))
      + (ClosingTime_1 == null ? "" : ", @ClosingTime_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ClosingTime_1.ToString(), true))
      + (ClosingTime_2 == null ? "" : ", @ClosingTime_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ClosingTime_2.ToString(), true))
      + (DaysOfWeekFK_1 == null ? "" : ", @DaysOfWeekFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DaysOfWeekFK_1.ToString(), true))
      + (DaysOfWeekFK_2 == null ? "" : ", @DaysOfWeekFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DaysOfWeekFK_2.ToString(), true))
      ;
    }
    #endif
  }
}
