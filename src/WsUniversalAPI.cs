#pragma warning disable CS1591, CS0162, CS0219
#region Using Directives
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
#endregion //Using Directives
namespace ErpWeb.Services.Models
{
///<Summary>
/// Connection settings for talking to other applications.
///</Summary>
#if REPEAT // built in WsUniversalAPI.Mapped.cs
[Table("tbWsUniversalAPI", Schema = "dbo")]
#endif
public partial class WsUniversalAPI
{
    #region Fields
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _FunctionName;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _HttpEndPoint;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _HttpMethod;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _XmlRoot;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _XmlRootUser;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _XmlRootTrans;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _HttpResponseEndPoint;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _CreatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _CreatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _UpdatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _UpdatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsDeleted;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Int64 _SysRowVersion;
    #endregion //Fields
    #region Constructors

    #if REPEAT // built in WsUniversalAPI.Mapped.cs
    public WsUniversalAPI()
    { 
    } //Constructor
    #endif

    #endregion //Constructors

    #region Properties
    #region ModelProperties
    #if REPEAT // built in WsUniversalAPI.Mapped.cs
    public string _ModelName { get { return "WsUniversalAPI"; } }
    public string _TableName { get { return "tbWsUniversalAPI"; } }
    public string _SelectSQL { get { return "SELECT tbWsUniversalAPI.* FROM tbWsUniversalAPI WITH (NOLOCK)"; } }
    #endif
    #endregion //ModelProperties

    #region ModelStrings
    #if REPEAT // built in WsUniversalAPI.Mapped.cs
    public override string ToString() { return (ToStringUrlParameters().Replace("?", "").Replace("&", "/").Replace("=", "")); }
    #endif
    public string ToStringJson(bool withParents = true)
    {
        string x = ToStringUrlParameters(withParents);
        x = x.Replace("?", "").Replace("&", "/");
        x = x.Replace("+", "%2B");
        x = x.Replace("{", "%7B");
        x = x.Replace("}", "%7D");
        return x;
    }
    #if REPEAT // built in WsUniversalAPI.Mapped.cs
    public string ToStringUrlParameters(bool withParents = false)
    {
        return ("?"
                + "&EntryID=" + (EntryID < 1 ? "" : EntryID + "")
                                + "&FunctionName=" + (string.IsNullOrEmpty(FunctionName) ? "" : FunctionName)
                + "&HttpEndPoint=" + (string.IsNullOrEmpty(HttpEndPoint) ? "" : HttpEndPoint)
                + "&HttpMethod=" + (string.IsNullOrEmpty(HttpMethod) ? "" : HttpMethod)
                + "&XmlRoot=" + (string.IsNullOrEmpty(XmlRoot) ? "" : XmlRoot)
                + "&XmlRootUser=" + (string.IsNullOrEmpty(XmlRootUser) ? "" : XmlRootUser)
                + "&XmlRootTrans=" + (string.IsNullOrEmpty(XmlRootTrans) ? "" : XmlRootTrans)
                + "&Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes)
                + "&HttpResponseEndPoint=" + (string.IsNullOrEmpty(HttpResponseEndPoint) ? "" : HttpResponseEndPoint)
                + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "")
                + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "")
                + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "")
                + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "")
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion
                                + ""
                );
    }
    public string ToStringUrl() { return (ToStringUrlParameters().Replace("?", "").Replace("&", "")); }
    #endif

    #endregion //ModelStrings
    #endregion //Properties


    #region Child Objects

    #if REPEAT // built in WsUniversalAPI.Mapped.cs
    public async virtual Task<ICollection<WsUniversalRequest>> WsUniversalRequestWsUniversalAPIFKs(string sqlFilter = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
         return await Task.Run(() => DTO.WsUniversalRequest_X("SELECT * FROM tbWsUniversalRequest WHERE WsUniversalAPIFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND  " + sqlFilter)));
    }
    #endif
    #endregion //Child Objects

    #if REPEAT // built in WsUniversalAPI.Mapped.cs
    public static string SysDataSP {
        private get { return _SysDataSP; }
        set { _SysDataSP = value;  }
    }
    private static string _SysDataSP = "SysDataSP";
    #endif
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return (""
            + SysDataSP
            + " 'tbWsUniversalAPI'"
            + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", " + pageNo
            + ", " + pageSize
            );
    }
    public static string RowFirst(int id, string search = "")
    {
        return (""
            + SysDataSP
            + " 'tbWsUniversalAPI'"
            + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", " + id
            );
    }
    public static string RowLast(int id, string search = "")
    {
        return (""
            + SysDataSP
            + " 'tbWsUniversalAPI'"
            + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", " + id
            );
    }
    public static string RowPrevious(int id, string search = "")
    {
        return (""
            + SysDataSP
            + " 'tbWsUniversalAPI'"
            + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", " + id
            );
    }
    public static string RowNext(int id, string search = "")
    {
        return (""
            + SysDataSP
            + " 'tbWsUniversalAPI'"
            + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
            + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", " + id
            );
    }
} //WsUniversalAPI
}
