using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
using ErpWeb;
using ErpWeb.Services;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
[Table("tbWsRmtDeactivateMerchantHdr", Schema = "dbo")]
public partial class WsRmtDeactivateMerchantHdr
{
	public WsRmtDeactivateMerchantHdr() {} // For JSON Serializer
//-------------------------------------------------------------
public String _ModelName { get { return "WsRmtDeactivateMerchantHdr"; } }
public String _TableName { get { return "TB_WSRMT_DEACTIVATE_MERCHANT_HDR"; } }
public String _SelectSQL { get { return "[ErpWeb.Services1.ZALLANIX_RMT_DATABASE].., TB_WSRMT_DEACTIVATE_MERCHANT_HDR T1 LEFT OUTER JOIN TB_WSRMT_GATEWAY_FUNCTIONS TB0 ON TB0.ENTRY_ID=T1.WSRMT_GATEWAY_FUNCTIONS_FK LEFT OUTER JOIN TB_CUSTOMER_BANK_ACCOUNT TB1 ON TB1.ENTRY_ID=T1.SENDER_FK"; } }
//-------------------------------------------------------------
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
int _EntryID;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int _WsRmtGatewayFunctionsFK;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    string _REQUEST_ID;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    string _REQUEST_TS;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    string _REQUEST_HASH;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    string _SenderName;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    string _SenderId;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int _SenderFK;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _CreatedBy;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    DateTime? _CreatedOn;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _UpdatedBy;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    DateTime? _UpdatedOn;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool _IsDeleted;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    long _SysRowVersion;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    string _SysRef; 
    WsRmtGatewayFunctions _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK;
    CustomerBankAccount _CustomerBankAccountSenderFK;
//--------------------------
    public override string ToString()
    {
        return ToStringUrlParameters().Replace("?", "").Replace("&", "<br/>").Replace("=", "");
    }
    public string ToStringJson(bool withParents = true)
    {
        return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "<br/>").Replace(@"\", "\\").Replace("\r\n", "<br/>").Replace("\n", "<br/>");
    }
    public string ToStringUrlParameters(bool withParents = false)
    {
        var s = "?";
        s += (EntryID < 1) ? "" : "&EntryID=" + EntryID + "&";
        s += (WsRmtGatewayFunctionsFK < 1) ? "" : withParents ? "&WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK=" + WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK.ToStringUrlParameters(withParents) + "&" : "&WsRmtGatewayFunctionsFK=" + WsRmtGatewayFunctionsFK + "&";
        s += (string.IsNullOrEmpty(REQUEST_ID)) ? "" : "&REQUEST_ID=" + REQUEST_ID + "&";
        s += (string.IsNullOrEmpty(REQUEST_TS)) ? "" : "&REQUEST_TS=" + REQUEST_TS + "&";
        s += (string.IsNullOrEmpty(REQUEST_HASH)) ? "" : "&REQUEST_HASH=" + REQUEST_HASH + "&";
        s += (string.IsNullOrEmpty(SenderName)) ? "" : "&SenderName=" + SenderName + "&";
        s += (string.IsNullOrEmpty(SenderId)) ? "" : "&SenderId=" + SenderId + "&";
        s += (SenderFK < 1) ? "" : withParents ? "&CustomerBankAccountSenderFK=" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "&" : "&SenderFK=" + SenderFK + "&";
        s += (!CreatedBy.HasValue) ? "" : "&CreatedBy=" + CreatedBy + "&";
        s += (!CreatedOn.HasValue) ? "" : "&CreatedOn=" + CreatedOn + "&";
        s += (!UpdatedBy.HasValue) ? "" : "&UpdatedBy=" + UpdatedBy + "&";
        s += (!UpdatedOn.HasValue) ? "" : "&UpdatedOn=" + UpdatedOn + "&";
        s += "&IsDeleted=" + IsDeleted;
        s += "&SysRowVersion=" + SysRowVersion + "&";
        s += (string.IsNullOrEmpty(SysRef)) ? "" : "&SysRef=" + SysRef + "&";
        s += "?";
        return s;
    }
    public string ToStringUrl()
    {
        return ToStringUrlParameters().Replace("?", "").Replace("?", "").Replace("&", "");
    }
	public virtual async Task<ICollection<WsRmtDeactivateMerchantIn>> WsRmtDeactivateMerchantInWsRmtDeactivateMerchantHdrFKs(string sqlFilter = "")
    {
        try
        {
			return DTO.WsRmtDeactivateMerchantIn(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsRmtDeactivateMerchantIn] WHERE WsRmtDeactivateMerchantHdrFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}
        catch (Exception ex)
        {
            throw (new System.Exception("Error detected on data read." + " CustomException ListOne TB_WSRMT_DEACTIVATE_MERCHANT_IN.WSRMT_DEACTIVATE_MERCHANT_HDR_FK " + ex.Message));
        }
    }
	public virtual async Task<ICollection<WsRmtDeactivateMerchantOut>> WsRmtDeactivateMerchantOutWsRmtDeactivateMerchantHdrFKs(string sqlFilter = "")
    {
        try
        {
			return DTO.WsRmtDeactivateMerchantOut(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsRmtDeactivateMerchantOut] WHERE WsRmtDeactivateMerchantHdrFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}
        catch (Exception ex)
        {
            throw (new System.Exception("Error detected on data read." + " CustomException ListOne TB_WSRMT_DEACTIVATE_MERCHANT_OUT.WSRMT_DEACTIVATE_MERCHANT_HDR_FK " + ex.Message));
        }
    }
	[ForeignKey("WsRmtGatewayFunctionsFK")]
	[InverseProperty("WsRmtDeactivateMerchantHdrWsRmtGatewayFunctionsFKs")]
	public virtual WsRmtGatewayFunctions WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK
    {
        get {return (WsRmtGatewayFunctionsFK < 1) ? null : _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK == null ? _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK = DTO.WsRmtGatewayFunctions_X("SELECT * FROM tbWsRmtGatewayFunctions WHERE EntryID = " + this.WsRmtGatewayFunctionsFK).FirstOrDefault() : _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK;}
    }
	[ForeignKey("SenderFK")]
	[InverseProperty("WsRmtDeactivateMerchantHdrSenderFKs")]
	public virtual CustomerBankAccount CustomerBankAccountSenderFK
    {
        get {return (SenderFK < 1) ? null : _CustomerBankAccountSenderFK == null ? _CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.SenderFK).FirstOrDefault() : _CustomerBankAccountSenderFK;}
    }
	
	public static string SysDataSP {private get; set;} = "[ErpWeb.Services1.ZALLANIX_RMT_DATABASE]..TB_WSRMT_DEACTIVATE_MERCHANT_HDR_SP_DATA";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " "
                       + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                       + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                       + ", " + MyCode.Utils.valNull(search) + ", " + pageNo + ", " + pageSize;
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec "
                       + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                       + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                       + ", " + MyCode.Utils.valNull(search)
                       + ", -" + id;
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec "
                       + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                       + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                       + ", " + MyCode.Utils.valNull(search)
                       + ", " + id;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec "
                       + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                       + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                       + ", " + MyCode.Utils.valNull(search)
                       + ", " + id;
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec "
                       + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                       + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                       + ", " + MyCode.Utils.valNull(search)
                       + ", " + id;
        }

//-------------------------------------------------------------
    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public int? CreatedBy { get; set; }
    public DateTime? CreatedOn { get; set; }
    public int EntryID { get; set; }
    public bool IsDeleted { get; set; }
    public string REQUEST_HASH { get; set; }
    public string REQUEST_ID { get; set; }
    public string REQUEST_TS { get; set; }
    public int SenderFK { get; set; }
    public string SenderId { get; set; }
    public string SenderName { get; set; }
    public string SysRef { get; set; }
    public long SysRowVersion { get; set; }
    public int? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public int WsRmtGatewayFunctionsFK { get; set; }
}


public partial class WsRmtDeactivateMerchantHdr_Search
{
//-------------------------------------------------------------
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
int? _EntryID_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
int? _EntryID_2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
int? _WsRmtGatewayFunctionsFK_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
int? _WsRmtGatewayFunctionsFK_2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
string _REQUEST_ID_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
string _REQUEST_TS_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
string _REQUEST_HASH_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
string _SenderName_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
string _SenderId_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
int? _SenderFK_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
int? _SenderFK_2; 
     //--------------------------
        #if REPEAT // built in WsRmtDeactivateMerchantHdr_Search.cs
        public string SysDataSP { private get; set; } = "[ErpWeb.Services1.ZALLANIX_RMT_DATABASE]..TB_WSRMT_DEACTIVATE_MERCHANT_HDR_SP_DATA";
        #endif
        public string Search()
        {
             return "exec " + SysDataSP + " "
                       + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                       + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                       + ", " +  MyCode.Utils.valNull(EntryID_1?.ToString(), true)
                       + ", " +  MyCode.Utils.valNull(EntryID_2?.ToString(), true)
                       + ", " +  MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_1?.ToString(), true)
                       + ", " +  MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_2?.ToString(), true)
                       + ", " +  MyCode.Utils.valNull(REQUEST_ID_1  , false)
                       + ", " +  MyCode.Utils.valNull(REQUEST_TS_1  , false)
                       + ", " +  MyCode.Utils.valNull(REQUEST_HASH_1  , false)
                       + ", " +  MyCode.Utils.valNull(SenderName_1  , false)
                       + ", " +  MyCode.Utils.valNull(SenderId_1  , false)
                       + ", " +  MyCode.Utils.valNull(SenderFK_1?.ToString(), true)
                       + ", " +  MyCode.Utils.valNull(SenderFK_2?.ToString(), true)
                   ;
        }
//-------------------------------------------------------------
}
}
