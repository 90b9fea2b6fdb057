using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Description of LocationType_Search
  /// </summary>
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class LocationType_Search
  {
    private string _sysDataSP = "";

    public LocationType_Search()
		{
      //Do not delete or change the constructor
		}

    public int? EntryID_1 { get; set; } = null;

    public int? EntryID_2 { get; set; } = null;

    public string LocationTypeName_1 { get; set; } = null;

    public string LocationTypeName_2 { get; set; } = null;

    public string Search()
    {
      return "EXEC [dbo].[pErpGetListing] @SysDataSP='" + SysDataSP + "',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@Sessions='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
    ((EntryID_1 == null) ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
    ((EntryID_2 == null) ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
    ((LocationTypeName_1 == null) ? "" : ",@LocationTypeName_1=" + Utils.valNull(LocationTypeName_1, false));
    }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
  }
}
