using System.Web;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class UserDeviceApp_Search
  {
    public UserDeviceApp_Search()
    {
    }
    /// <summary>
    /// Instance setting, unlike the static one on UserDeviceApp, so repointing one search object
    /// leaves others as they are.
    /// </summary>
    string _SysDataSP = "dbo.spUserDeviceApp_ALL";
    public string SysDataSP
    {
      private get { return _SysDataSP; }
      set { _SysDataSP = value; }
    }

    public string Search()
    {
      // Only filters that are set are added. Each pair closes its own value, and the next pair's
      // leading comma separates it, so pairs follow one another. The _1/_2 pairs read as lower
      // and upper bounds. The version filter passes false to valNull where the numeric filters
      // pass true.
      return "" + SysDataSP + " {\"" + Sessions.UserEntryID + "\"=\"" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "\",\"" +
        Sessions.SessionID + "\"=\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "\"" +
          (EntryID_1 == null ? "" : ",\"" + "@EntryID_1" + "\"=\"" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true) + "\"") +
          (EntryID_2 == null ? "" : ",\"" + "@EntryID_2" + "\"=\"" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true) + "\"") +
          (UserDeviceFK_1 == null ? "" : ",\"@UserDeviceFK_1\"=\"" + MyCode.Utils.valNull(this.UserDeviceFK_1.ToString(), true) + "\"") +
          (UserDeviceFK_2 == null ? "" : ",\"@UserDeviceFK_2\"=\"" + MyCode.Utils.valNull(this.UserDeviceFK_2.ToString(), true) + "\"") +
          (MobileAppFK_1 == null ? "" : ",\"@MobileAppFK_1\"=\"" + MyCode.Utils.valNull(this.MobileAppFK_1.ToString(), true) + "\"") +
          (MobileAppFK_2 == null ? "" : ",\"@MobileAppFK_2\"=\"" + MyCode.Utils.valNull(this.MobileAppFK_2.ToString(), true) + "\"") +
          (InstalledAppVersion_1 == null ? "" : ",\"@InstalledAppVersion_1\"=\"" + MyCode.Utils.valNull(InstalledAppVersion_1, false) + "\"") + "}";
    }
  }
}
