/*
 * Holds destination search criteria and builds from them one EXEC command string for the stored
 * procedure named in SysDataSP. The string always carries the session's user entry ID and session
 * ID, then adds each criterion only when it is set.
 */
namespace ErpWeb.Services.Models
{
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class CpDestination_Search
  {
    string sysDataSP = "Cp_Destination_Search";

    public CpDestination_Search()  {}

    public string SysDataSP
    {
      // The getter is private, so only Search reads the procedure name, and the Bind attribute
      // keeps model binding from setting it.
      private get { return sysDataSP; }
      set { sysDataSP = value; }
    }

    public string Search()
    {
      // Null criteria are left out of the call. For example, with only EntryID_1 = 5, the text
      // ends with ", @EntryID_1 = " followed by valNull's output for "5". DestinationName_1 is
      // passed to valNull with false, unlike the numeric fields.
      return "EXEC " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
      + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
      + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
      + (DestinationName_1 == null ? "" : ", @DestinationName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DestinationName_1, false))
      + (DestinationAddress_1 == null ? "" : ", @DestinationAddress_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DestinationAddress_1.ToString(), true))
      + (DestinationAddress_2 == null ? "" : ", @DestinationAddress_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DestinationAddress_2.ToString(), true))
      ;
    }
    public int? DestinationAddress_1 { get; set; }
    public int? DestinationAddress_2 { get; set; }
    public string DestinationName_1 { get; set; }
    public int? EntryID_1 { get; set; }
    public int? EntryID_2 { get; set; }
  }
}
