using System.Globalization;
using System;


namespace ErpWeb.Services.Models
{
  public partial class TripPassengers_Search
  {
    #if REPEAT // built in TripPassengers_Search.Criteria.cs
    private string SysDataSP = "SYS_DATA_SP";
    #endif

    public string _ModelName { get { return "TripPassengers"; } }
    public string _TableName { get { return "tbTripPassengers"; } }
    public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbTripPassengers]"; } }
    #if REPEAT // built in TripPassengers_Search.Criteria.cs
    public Nullable<int> EntryID_1 { get; set; }
    public Nullable<int> EntryID_2 { get; set; }
    public Nullable<int> TripFK_1 { get; set; }
    public Nullable<int> TripFK_2 { get; set; }
    public Nullable<int> TripTicketFK_1 { get; set; }
    public Nullable<int> TripTicketFK_2 { get; set; }
    public Nullable<decimal> AmountPaid_1 { get; set; }
    public Nullable<decimal> AmountPaid_2 { get; set; }
    public Nullable<byte> TripRating_1 { get; set; }
    public Nullable<byte> TripRating_2 { get; set; }
    public Nullable<int> IcePaymentFK_1 { get; set; }
    public Nullable<int> IcePaymentFK_2 { get; set; }
    public Nullable<int> ChatLoginFK_1 { get; set; }
    public Nullable<int> ChatLoginFK_2 { get; set; }
    #endif



    #if REPEAT // built in TripPassengers_Search.Criteria.cs
    public string Search()
    {
      return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!TripFK_1.HasValue ? "" : ", @TripFK_1 = " + MyCode.Utils.valNull(TripFK_1.ToString(), true)) + (!TripFK_2.HasValue ? "" : ", @TripFK_2 = " + MyCode.Utils.valNull(TripFK_2.ToString(), true)) + (!TripTicketFK_1.HasValue ? "" : ", @TripTicketFK_1 = " + MyCode.Utils.valNull(TripTicketFK_1.ToString(), true)) + (!TripTicketFK_2.HasValue ? "" : ", @TripTicketFK_2 = " + MyCode.Utils.valNull(TripTicketFK_2.ToString(), true)) + (!AmountPaid_1.HasValue ? "" : ", @AmountPaid_1 = " + MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!AmountPaid_2.HasValue ? "" : ", @AmountPaid_2 = " + MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!TripRating_1.HasValue ? "" : ", @TripRating_1 = " + MyCode.Utils.valNull(TripRating_1.ToString(), true)) + (!TripRating_2.HasValue ? "" : ", @TripRating_2 = " + MyCode.Utils.valNull(TripRating_2.ToString(), true)) + (!IcePaymentFK_1.HasValue ? "" : ", @IcePaymentFK_1 = " + MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true)) + (!IcePaymentFK_2.HasValue ? "" : ", @IcePaymentFK_2 = " + MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true)) + (!ChatLoginFK_1.HasValue ? "" : ", @ChatLoginFK_1 = " + MyCode.Utils.valNull(ChatLoginFK_1.ToString(), true)) + (!ChatLoginFK_2.HasValue ? "" : ", @ChatLoginFK_2 = " + MyCode.Utils.valNull(ChatLoginFK_2.ToString(), true));
    }
    #endif
  }
}
