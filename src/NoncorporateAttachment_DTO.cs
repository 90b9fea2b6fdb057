using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models{
public partial class NoncorporateAttachment 
{
    #if REPEAT // built in NoncorporateAttachment.cs
    public static string SysDataSP { private get; set; } = "dbo.pGetData";
    #endif

#if REPEAT // built in NoncorporateAttachment.cs
public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
{
    return "EXEC " + SysDataSP + " 'NoncorporateAttachment','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + MyCode.Utils.valNull(search) + ",'" + pageNo.ToString(CultureInfo.InvariantCulture) + "','" + pageSize.ToString(CultureInfo.InvariantCulture) + "'";
}
#endif

#if REPEAT // built in NoncorporateAttachment.cs
public static string RowFirst(int id, string search = "")
{
    return "EXEC " + SysDataSP + " 'NoncorporateAttachment','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + MyCode.Utils.valNull(search) + ",'1','1','" + id.ToString(CultureInfo.InvariantCulture) + "'";
}
#endif

#if REPEAT // built in NoncorporateAttachment.cs
public static string RowLast(int id, string search = "")
{
    return "EXEC " + SysDataSP + " 'NoncorporateAttachment','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + MyCode.Utils.valNull(search) + ",'1','2','" + id.ToString(CultureInfo.InvariantCulture) + "'";
}
#endif

#if REPEAT // built in NoncorporateAttachment.cs
public static string RowPrevious(int id, string search = "")
{
    return "EXEC " + SysDataSP + " 'NoncorporateAttachment','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + MyCode.Utils.valNull(search) + ",'3','4','" + id.ToString(CultureInfo.InvariantCulture) + "'";
}
#endif

#if REPEAT // built in NoncorporateAttachment.cs
public static string RowNext(int id, string search = "")
{
    return "EXEC " + SysDataSP + " 'NoncorporateAttachment','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + MyCode.Utils.valNull(search) + ",'3','5','" + id.ToString(CultureInfo.InvariantCulture) + "'"; 
}
#endif
}
}
