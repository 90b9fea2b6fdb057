using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
  public partial class InspectionTypeFees_Search
  {
    #if REPEAT // built in InspectionTypeFees_Search.Criteria.cs
    public int? EntryID_1 { get; set; }
    public int? InspectionTypeFK_1 { get; set; }
    public decimal? InspectionFee_1 { get; set; }
    public int? CurrencyFK_1 { get; set; }
    public int? FeeFrequencyFK_1 { get; set; }
    public DateTime? StartDate_1 { get; set; }
    public DateTime? EndDate_1 { get; set; }
    public int? RevenueFK_1 { get; set; }
    public int? PostingChartFK_1 { get; set; }
    public int? EntryID_2 { get; set; }
    public int? InspectionTypeFK_2 { get; set; }
    public decimal? InspectionFee_2 { get; set; }
    public int? CurrencyFK_2 { get; set; }
    public int? FeeFrequencyFK_2 { get; set; }
    public DateTime? StartDate_2 { get; set; }
    public DateTime? EndDate_2 { get; set; }
    public int? RevenueFK_2 { get; set; }
    public int? PostingChartFK_2 { get; set; }
    #endif

    #if REPEAT // built in InspectionTypeFees_Search.Criteria.cs
    private string SysDataSP = "tbInspectionTypeFees";
    #endif

    #if REPEAT // built in InspectionTypeFees_Search.Criteria.cs
    public string Search()
    {
      return ""

  + @"EXEC " + SysDataSP + @" 'tbInspectionTypeFees.Search', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
  + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
  + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
  + (!InspectionTypeFK_1.HasValue ? "" : ", @InspectionTypeFK_1 = " + Utils.valNull(InspectionTypeFK_1.ToString(), true))
  + (!InspectionTypeFK_2.HasValue ? "" : ", @InspectionTypeFK_2 = " + Utils.valNull(InspectionTypeFK_2.ToString(), true))
  + (!InspectionFee_1.HasValue ? "" : ", @InspectionFee_1 = " + Utils.valNull(InspectionFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
  + (!InspectionFee_2.HasValue ? "" : ", @InspectionFee_2 = " + Utils.valNull(InspectionFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
  + (!CurrencyFK_1.HasValue ? "" : ", @CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true))
  + (!CurrencyFK_2.HasValue ? "" : ", @CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true))
  + (!FeeFrequencyFK_1.HasValue ? "" : ", @FeeFrequencyFK_1 = " + Utils.valNull(FeeFrequencyFK_1.ToString(), true))
  + (!FeeFrequencyFK_2.HasValue ? "" : ", @FeeFrequencyFK_2 = " + Utils.valNull(FeeFrequencyFK_2.ToString(), true))
  + (!StartDate_1.HasValue ? "" : ", @StartDate_1 = " + Utils.valNull(Utils.ToDateString(StartDate_1)))
  + (!StartDate_2.HasValue ? "" : ", @StartDate_2 = " + Utils.valNull(Utils.ToDateString(StartDate_2)))
  + (!EndDate_1.HasValue ? "" : ", @EndDate_1 = " + Utils.valNull(Utils.ToDateString(EndDate_1)))
  + (!EndDate_2.HasValue ? "" : ", @EndDate_2 = " + Utils.valNull(Utils.ToDateString(EndDate_2)))
  + (!RevenueFK_1.HasValue ? "" : ", @RevenueFK_1 = " + Utils.valNull(RevenueFK_1.ToString(), true))
  + (!RevenueFK_2.HasValue ? "" : ", @RevenueFK_2 = " + Utils.valNull(RevenueFK_2.ToString(), true))
  + (!PostingChartFK_1.HasValue ? "" : ", @PostingChartFK_1 = " + Utils.valNull(PostingChartFK_1.ToString(), true))
  + (!PostingChartFK_2.HasValue ? "" : ", @PostingChartFK_2 = " + Utils.valNull(PostingChartFK_2.ToString(), true))
  + @"";
    }
    #endif
  }
}
