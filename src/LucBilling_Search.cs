using System.Globalization;
using ErpWeb.Services.MyCode;
using System;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Description of LucBilling_Search
  /// </summary>
  public partial class LucBilling_Search
  {
    private string _sysDataSP = "";

    public LucBilling_Search()
		{
      //Do not delete or change the constructor
		}

    #if REPEAT // built in LucBilling.Mapped.cs
    public int? EntryID_1 { get; set; } = null;
    #endif

    #if REPEAT // built in LucBilling.Mapped.cs
    public int? EntryID_2 { get; set; } = null;
    #endif

    #if REPEAT // built in LucBilling.Mapped.cs
    public int? LucChargeFK_1 { get; set; } = null;
    #endif

    #if REPEAT // built in LucBilling.Mapped.cs
    public int? LucChargeFK_2 { get; set; } = null;
    #endif

    #if REPEAT // built in LucBilling.Mapped.cs
    public decimal? AmountDue_1 { get; set; } = null;
    #endif

    #if REPEAT // built in LucBilling.Mapped.cs
    public decimal? AmountDue_2 { get; set; } = null;
    #endif

    #if REPEAT // built in LucBilling.Mapped.cs
    public DateTime? DueDate_1 { get; set; } = null;
    #endif

    #if REPEAT // built in LucBilling.Mapped.cs
    public DateTime? DueDate_2 { get; set; } = null;
    #endif

    #if REPEAT // built in LucBilling.Mapped.cs
    public string WebGUID_1 { get; set; } = null;
    #endif

    #if REPEAT // built in LucBilling.Mapped.cs
    public string WebGUID_2 { get; set; } = null;
    #endif

    #if REPEAT // built in LucBilling.Mapped.cs
    public bool? IsFullyPaid_1 { get; set; } = null;
    #endif

    #if REPEAT // built in LucBilling.Mapped.cs
    public bool? IsFullyPaid_2 { get; set; } = null;
    #endif

    public string Search()
    {
      return "EXEC [dbo].[pErpGetListing] @SysDataSP='" + SysDataSP + "',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@Sessions='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
    ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) +
    ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) +
    ",@LucChargeFK_1=" + Utils.valNull(LucChargeFK_1.ToString(), true) +
    ",@LucChargeFK_2=" + Utils.valNull(LucChargeFK_2.ToString(), true) +
    ",@AmountDue_1=" + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
    ",@AmountDue_2=" + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
    ",@DueDate_1=" + Utils.valNull(Utils.ToDateString(DueDate_1)) +
    ",@DueDate_2=" + Utils.valNull(Utils.ToDateString(DueDate_2)) +
    ",@WebGUID_1=" + Utils.valNull(WebGUID_1, false) +
    ",@IsFullyPaid_1=" + Utils.valNull(IsFullyPaid_1.ToString(), true);
    }
  }
}
