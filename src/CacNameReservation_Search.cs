using ErpWeb.Services.MyCode;
using System.Web;
namespace ErpWeb.Services.Models {
public partial class CacNameReservation_Search
{
#if REPEAT // built in CacNameReservation_Search.Criteria.cs
public int? EntryID_1 { get; set; }
public int? CacNameReservationAppnFK_1 { get; set; }
public string CompanyName_1 { get; set; }
public byte? NameCount_1 { get; set; }
public int? CacCompanyFK_1 { get; set; }
public int? EntryID_2 { get; set; }
public int? CacNameReservationAppnFK_2 { get; set; }
public string CompanyName_2 { get; set; }
public byte? NameCount_2 { get; set; }
public int? CacCompanyFK_2 { get; set; }
#endif
#region SysData
#if REPEAT // built in CacNameReservation_Search.Criteria.cs
public string SysDataSP { private get; set; } = "App_CacNameReservation";
#endif
#endregion
public CacNameReservation_Search() {}
public string Search() { return @"exec " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "int") + 
@", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "int") + 
(!EntryID_1.HasValue ? "" : @", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
(!EntryID_2.HasValue ? "" : @", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
(!CacNameReservationAppnFK_1.HasValue ? "" : @", @CacNameReservationAppnFK_1 = " + Utils.valNull(CacNameReservationAppnFK_1.ToString(), true)) +
(!CacNameReservationAppnFK_2.HasValue ? "" : @", @CacNameReservationAppnFK_2 = " + Utils.valNull(CacNameReservationAppnFK_2.ToString(), true)) +
(CompanyName_1 == null ? "" : @", @CompanyName_1 = " + Utils.valNull(CompanyName_1.ToString(), false)) +
(!NameCount_1.HasValue ? "" : @", @NameCount_1 = " + Utils.valNull(NameCount_1.ToString(), true)) +
(!NameCount_2.HasValue ? "" : @", @NameCount_2 = " + Utils.valNull(NameCount_2.ToString(), true)) +
(!CacCompanyFK_1.HasValue ? "" : @", @CacCompanyFK_1 = " + Utils.valNull(CacCompanyFK_1.ToString(), true)) +
(!CacCompanyFK_2.HasValue ? "" : @", @CacCompanyFK_2 = " + Utils.valNull(CacCompanyFK_2.ToString(), true)) +
"";
}} // Search
} //CacNameReservation_Search
