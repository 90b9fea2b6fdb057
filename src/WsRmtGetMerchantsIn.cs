using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web;

namespace ErpWeb.Services.Models
{
  [Table("tbWsRmtGetMerchantsIn", Schema = "dbo")]
  public partial class WsRmtGetMerchantsIn
  {
    // WsRmtGetMerchantsIn: WsRmtGetMerchantsIn
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _WsRmtGetMerchantsHdrFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DatePosted;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _TransactionId;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _MerchantFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;
    #if REPEAT // built in WsRmtGetMerchantsIn.Mapped.cs
    private WsRmtGetMerchantsHdr _WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK;
    private CustomerBankAccount _CustomerBankAccountMerchantFK;
    #endif
    /// <summary>
    /// parametrless constructor 
    /// </summary>
    public WsRmtGetMerchantsIn() { }
    /// <summary>
    /// _ModelName: WsRmtGetMerchantsIn
    /// </summary>
    #if REPEAT // built in WsRmtGetMerchantsIn.Mapped.cs
    public string _ModelName { get { return "WsRmtGetMerchantsIn"; } }
    #endif
    /// <summary>
    /// _TableName: tbWsRmtGetMerchantsIn
    /// </summary>
    #if REPEAT // built in WsRmtGetMerchantsIn.Mapped.cs
    public string _TableName { get { return "tbWsRmtGetMerchantsIn"; } }
    #endif
    /// <summary>
    /// _SelectSQL:
    /// </summary>
    #if REPEAT // built in WsRmtGetMerchantsIn.Mapped.cs
    public string _SelectSQL { get { return @""; } }
    #endif

    public override string ToString()
    {
      return ToStringUrlParameters().Replace("\"", "'")
                                    .Replace("&", "~")
                                    .Replace(": null", "")
            ;
    }

    public string ToStringJson(bool withParents = true)
    {
      return ToStringUrlParameters(withParents).Replace("\"", "'")
                                               .Replace("&", "~")
                                               .Replace(": null", ": ''")
                                               .Replace("},}}", "}}}")
                                               .Replace(",}", "}");
    }

    public string ToStringUrlParameters(bool withParents = false)
    {
      return "&" + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "-1&")
           + (WsRmtGetMerchantsHdrFK < 1 ? ""
                : withParents ? "\"WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK\":{"
                              + WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK.ToStringUrlParameters(withParents) + "}&"
                              : "WsRmtGetMerchantsHdrFK=" + WsRmtGetMerchantsHdrFK.ToString() + "&")
           + "DatePosted=" + (!DatePosted.HasValue ? "null&" : DatePosted.ToString() + "&")
           + "TransactionId=" + (string.IsNullOrEmpty(TransactionId) ? "null&" : TransactionId + "&")
           + (MerchantFK < 1 ? ""
                : withParents ? "\"CustomerBankAccountMerchantFK\":{"
                              + CustomerBankAccountMerchantFK.ToStringUrlParameters(withParents) + "}&"
                              : "MerchantFK=" + MerchantFK.ToString() + "&")
           + "CreatedBy=" + (!CreatedBy.HasValue ? "null&" : CreatedBy.ToString() + "&")
           + "CreatedOn=" + (!CreatedOn.HasValue ? "null&" : CreatedOn.ToString() + "&")
           + "UpdatedBy=" + (!UpdatedBy.HasValue ? "null&" : UpdatedBy.ToString() + "&")
           + "UpdatedOn=" + (!UpdatedOn.HasValue ? "null&" : UpdatedOn.ToString() + "&")
           + "IsDeleted=" + IsDeleted.ToString() + "&"
           + "SysRowVersion=" + SysRowVersion.ToString() + "&"
           + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "''" : SysRef + "&")
           + "";
    }

    #if REPEAT // built in WsRmtGetMerchantsIn.Mapped.cs
    public string ToStringUrl()
    {
      return ToStringUrlParameters().Replace("&", "").Replace("~", "").Replace("null", "");
    }
    #endif

    // foreign keys expansion: 
    [ForeignKey("WsRmtGetMerchantsHdrFK")]
    [InverseProperty("WsRmtGetMerchantsInWsRmtGetMerchantsHdrFKs")]
    public virtual WsRmtGetMerchantsHdr WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK
    { get {
        return _WsRmtGetMerchantsHdrFK < 1 ? null
            : _WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK ??
              (_WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK = DTO.WsRmtGetMerchantsHdr_X("SELECT * FROM tbWsRmtGetMerchantsHdr WHERE EntryID = " + _WsRmtGetMerchantsHdrFK.ToString()).FirstOrDefault());
      }
    }
    [ForeignKey("MerchantFK")]
    [InverseProperty("WsRmtGetMerchantsInMerchantFKs")]
    public virtual CustomerBankAccount CustomerBankAccountMerchantFK
    { get {
        return _MerchantFK < 1 ? null
            : _CustomerBankAccountMerchantFK ??
              (_CustomerBankAccountMerchantFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + _MerchantFK.ToString()).FirstOrDefault());
      }
    }

    //extra: Queries for sys.sp_WsRmtGetMerchantsIn_ALL
    private static string _SysDataSP = "sys.sp_WsRmtGetMerchantsIn_ALL";
    #if REPEAT // built in WsRmtGetMerchantsIn.Mapped.cs
    public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
    #endif

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                       + ",@Search=" + Utils.valNull(search)
                       + ",@Flag=" + "-1"
                       + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                       + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                       ;
    }
    public static string RowFirst(int id, string search = "")
    {
      return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                       + ",@Search=" + Utils.valNull(search)
                       + ",@Flag=" + "1"
                       + ",@PageNo=" + "null"
                       + ",@PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                       ;
    }
    public static string RowLast(int id, string search = "")
    {
      return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                       + ",@Search=" + Utils.valNull(search)
                       + ",@Flag=" + "2"
                       + ",@PageNo=" + "null"
                       + ",@PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                       ;
    }
    public static string RowPrevious(int id, string search = "")
    {
      return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                       + ",@Search=" + Utils.valNull(search)
                       + ",@Flag=" + "4"
                       + ",@PageNo=" + "null"
                       + ",@PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                       ;
    }
    public static string RowNext(int id, string search = "")
    {
      return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                       + ",@Search=" + Utils.valNull(search)
                       + ",@Flag=" + "3"
                       + ",@PageNo=" + "null"
                       + ",@PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                       ;
    }
  }

  // _Search model
  public partial class WsRmtGetMerchantsIn_Search
  {
    #region  // _Search model fields
    // WsRmtGetMerchantsIn: WsRmtGetMerchantsIn
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _WsRmtGetMerchantsHdrFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _WsRmtGetMerchantsHdrFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DatePosted_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DatePosted_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _TransactionId_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _TransactionId_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _MerchantFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _MerchantFK_2;
    #endregion // _Search model fields

    //extra: Queries for sys.sp_WsRmtGetMerchantsIn_ALL
    private string _SysDataSP = "sys.sp_WsRmtGetMerchantsIn_ALL";
    #if REPEAT // built in WsRmtGetMerchantsIn_Search.cs
    public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
    #endif

    #if REPEAT // built in WsRmtGetMerchantsIn_Search.cs
    public string Search()
    {
      return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                       + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                       + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                       + (!WsRmtGetMerchantsHdrFK_1.HasValue ? "" : ",@WsRmtGetMerchantsHdrFK_1=" + Utils.valNull(WsRmtGetMerchantsHdrFK_1.ToString(), true))
                       + (!WsRmtGetMerchantsHdrFK_2.HasValue ? "" : ",@WsRmtGetMerchantsHdrFK_2=" + Utils.valNull(WsRmtGetMerchantsHdrFK_2.ToString(), true))
                       + (!DatePosted_1.HasValue ? "" : ",@DatePosted_1=" + Utils.valNull(Utils.ToDateString(DatePosted_1)))
                       + (!DatePosted_2.HasValue ? "" : ",@DatePosted_2=" + Utils.valNull(Utils.ToDateString(DatePosted_2)))
                       + ((TransactionId_1 == null) ? "" : ",@TransactionId_1=" + Utils.valNull(TransactionId_1))
                       + (!MerchantFK_1.HasValue ? "" : ",@MerchantFK_1=" + Utils.valNull(MerchantFK_1.ToString(), true))
                       + (!MerchantFK_2.HasValue ? "" : ",@MerchantFK_2=" + Utils.valNull(MerchantFK_2.ToString(), true))
                       + "";
    }
    #endif
  }
}
