using System.Linq;
using System;
using System.Web;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
  #if REPEAT // built in UserDeviceApp.Mapped.cs
  [Table("tbUserDeviceApp", Schema = "dbo")]
  #endif
  public partial class UserDeviceApp
  {
    public UserDeviceApp()
    {
    }
    #if REPEAT // built in UserDeviceApp.Mapped.cs
    public string _ModelName { get { return "UserDeviceApp"; } }
    public string _TableName { get { return "tbUserDeviceApp"; } }
    public string _SelectSQL { get { return "<select sql>"; } }
    #endif
    public override string ToString()
    {
      // Braces become %7b and %7d and quotes are dropped, so the text can travel in a URL query
      // without further escaping of those characters.
      return ToStringUrlParameters().Replace("{", "%7b").Replace("}", "%7d").Replace("\"", "");
    }
    public string ToStringJson(bool withParents = true)
    {
      // Order matters: braces are escaped before '&', '=' and ',' are swapped for the Constant
      // markers, because the nested parent text added by withParents carries its own separators.
      return ToStringUrlParameters(withParents).Replace("{", "%7b").Replace("}", "%7d").Replace("&", Constant.ObjectName).Replace("=", Constant.ObjectValue).Replace(",", Constant.ObjectSeparator);
    }
    public string ToStringUrlParameters(bool withParents = false)
    {
      // Key fields below 1 and null or empty optional fields are left out, while IsDeleted and
      // SysRowVersion are always written. SysRowVersion's entry has no trailing comma, so SysRef
      // brings its own leading comma.
      return ("{" +
                (EntryID < 1 ? "" : "\"" + "EntryID" + "\"=\"" + EntryID + "\",") +
                (UserDeviceFK < 1 ? "" :
                withParents ? "\"" + "UserDeviceUserDeviceFK" + "\"=\"" + UserDeviceUserDeviceFK.ToStringUrlParameters(withParents) + "\"," :
                "\"" + "UserDeviceFK" + "\"=\"" + UserDeviceFK + "\",") +
                (MobileAppFK < 1 ? "" :
                withParents ? "\"" + "MobileAppMobileAppFK" + "\"=\"" + MobileAppMobileAppFK.ToStringUrlParameters(withParents) + "\"," :
                "\"" + "MobileAppFK" + "\"=\"" + MobileAppFK + "\",") +
                (String.IsNullOrEmpty(InstalledAppVersion) ? "" : "\"" + "InstalledAppVersion" + "\"=\"" + InstalledAppVersion + "\",") +
                (CreatedBy == null ? "" : "\"" + "CreatedBy" + "\"=\"" + CreatedBy + "\",") +
                (CreatedOn == null ? "" : "\"" + "CreatedOn" + "\"=\"" + CreatedOn + "\",") +
                (UpdatedBy == null ? "" : "\"" + "UpdatedBy" + "\"=\"" + UpdatedBy + "\",") +
                (UpdatedOn == null ? "" : "\"" + "UpdatedOn" + "\"=\"" + UpdatedOn + "\",") +
                "\"" + "IsDeleted" + "\"=\"" + IsDeleted + "\"," +
                "\"" + "SysRowVersion" + "\"=\"" + SysRowVersion + "\"" +
                (String.IsNullOrEmpty(SysRef) ? "" : ",\"" + "SysRef" + "\"=\"" + SysRef + "\"") +
                "}");
    }
    public string ToStringUrl()
    {
      // Gives bare pairs, e.g. EntryID=5,UserDeviceFK=3,IsDeleted=False,SysRowVersion=..., with
      // braces and quotes stripped.
      return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
    }
    //navigation
    #if REPEAT // built in UserDeviceApp.Mapped.cs
    private UserDevice _UserDeviceUserDeviceFK;
    private MobileApp _MobileAppMobileAppFK;
    #endif
    [InverseProperty("UserDeviceAppUserDeviceFKs")]
    [ForeignKey("UserDeviceFK")]
    public virtual UserDevice UserDeviceUserDeviceFK
    {
      get
      {
        // A key below 1 yields null without a lookup. Otherwise the first match is cached in the
        // field, so later reads reuse it. An empty result makes [0] throw.
        return UserDeviceFK < 1 ? null : _UserDeviceUserDeviceFK = _UserDeviceUserDeviceFK ?? DTO.UserDevice_X("SELECT * FROM tbUserDevice WHERE EntryID = " + UserDeviceFK).FirstOrDefault();
      }
    }
    [InverseProperty("UserDeviceAppMobileAppFKs")]
    [ForeignKey("MobileAppFK")]
    public virtual MobileApp MobileAppMobileAppFK
    {
      get
      {
        // Same rule as the device: a key below 1 gives null, and the first lookup result is
        // cached.
        return MobileAppFK < 1 ? null : _MobileAppMobileAppFK = _MobileAppMobileAppFK ?? DTO.MobileApp_X("SELECT * FROM tbMobileApp WHERE EntryID = " + MobileAppFK).FirstOrDefault();
      }
    }
    //static:
    static string _SysDataSP = "dbo.spUserDeviceApp_ALL";
    public static string SysDataSP
    {
      // The getter is private: callers can repoint the procedure for every caller, since it is
      // static, but only this class reads it.
      private get { return _SysDataSP; }
      set { _SysDataSP = value; }
    }

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // The call carries the session user and session id before the filters. Numbers use invariant
      // culture so the procedure gets digits without local grouping. The text ends inside an open
      // value, with no closing quote or brace.
      return "" + SysDataSP + " {\"" + Sessions.UserEntryID + "\"=\"" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "\",\"" +
        Sessions.SessionID + "\"=\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "\",\"" +
        "$Search\"=\"" + MyCode.Utils.valNull(search) + "\",\"" +
        "$PageNo\"=\"" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\",\"" +
        "$PageSize\"=\"" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowFirst(int id, string search = "")
    {
      // RowFirst, RowLast, RowPrevious and RowNext differ only in the marker key ($First, $Last,
      // $Previous, $Next) placed next to the row id.
      return "" + SysDataSP + " {\"" + Sessions.UserEntryID + "\"=\"" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "\",\"" +
        Sessions.SessionID + "\"=\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "\",\"" +
        "$Search\"=\"" + MyCode.Utils.valNull(search) + "\",\"" +
        "$First\"=\"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "")
    {
      return "" + SysDataSP + " {\"" + Sessions.UserEntryID + "\"=\"" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "\",\"" +
        Sessions.SessionID + "\"=\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "\",\"" +
        "$Search\"=\"" + MyCode.Utils.valNull(search) + "\",\"" +
        "$Last\"=\"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
    {
      return "" + SysDataSP + " {\"" + Sessions.UserEntryID + "\"=\"" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "\",\"" +
        Sessions.SessionID + "\"=\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "\",\"" +
        "$Search\"=\"" + MyCode.Utils.valNull(search) + "\",\"" +
        "$Previous\"=\"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
    {
      return "" + SysDataSP + " {\"" + Sessions.UserEntryID + "\"=\"" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "\",\"" +
        Sessions.SessionID + "\"=\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "\",\"" +
        "$Search\"=\"" + MyCode.Utils.valNull(search) + "\",\"" +
        "$Next\"=\"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
  }
  //UserDeviceApp
}
