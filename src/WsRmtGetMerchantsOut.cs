/*
 * Maps one row of table tbWsRmtGetMerchantsOut: merchant fields plus a response id, code, status
 * and description, linked to a header row through WsRmtGetMerchantsHdrFK. Every text form comes
 * from ToStringUrlParameters, which writes "name=value&" pairs; ToString, ToStringJson and
 * ToStringUrl only rewrite that string by replacement. The header navigation property loads its
 * row on first read through DTO.WsRmtGetMerchantsHdr_X and keeps it in a private field. Static
 * methods build "exec" command strings for the procedure named in SysDataSP, each sending the
 * session user and session IDs, a search value and a flag that picks paging or single-row
 * navigation.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web;

namespace ErpWeb.Services.Models
{
  [Table("tbWsRmtGetMerchantsOut", Schema = "dbo")]
  public partial class WsRmtGetMerchantsOut
  {
    // WsRmtGetMerchantsOut: WsRmtGetMerchantsOut
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
    /// <summary>
    /// A value below 1 means no header: the navigation property returns null without querying, and
    /// ToStringUrlParameters leaves the key out entirely.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _WsRmtGetMerchantsHdrFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _merchantId;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _merchantStatus;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _merchantName;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _merchantCat;
    /// <summary>
    /// Not nullable, so it is always written out; if never set it holds DateTime.MinValue.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime _dateAdded;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _responseId;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _responseCode;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _status;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _responseDescription;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;
    /// <summary>
    /// Cache for the lazily loaded header. If the lookup finds no row, FirstOrDefault leaves this
    /// null and the next read runs the query again.
    /// </summary>
    private WsRmtGetMerchantsHdr _WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK;
    /// <summary>
    /// parametrless constructor 
    /// </summary>
    public WsRmtGetMerchantsOut() { }
    /// <summary>
    /// _ModelName: WsRmtGetMerchantsOut
    /// </summary>
    public string _ModelName { get { return "WsRmtGetMerchantsOut"; } }
    /// <summary>
    /// _TableName: tbWsRmtGetMerchantsOut
    /// </summary>
    public string _TableName { get { return "tbWsRmtGetMerchantsOut"; } }
    /// <summary>
    /// _SelectSQL:
    /// </summary>
    public string _SelectSQL { get { return @""; } }

    /// <summary>
    /// Double quotes become single quotes and every "&amp;" becomes "~", so the result holds no
    /// ampersands; e.g. "&amp;EntryID=7&amp;" becomes "~EntryID=7~".
    /// </summary>
    public override string ToString()
    {
      return ToStringUrlParameters().Replace("\"", "'")
                                    .Replace("&", "~")
                                    .Replace(": null", "")
            ;
    }

    /// <summary>
    /// withParents defaults to true here, unlike ToStringUrlParameters, so the header row is nested
    /// and reading it may run a database query.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
      // Nested header text sits inside braces; the last two replacements drop a comma that comes
      // right before a closing brace.
      return ToStringUrlParameters(withParents).Replace("\"", "'")
                                               .Replace("&", "~")
                                               .Replace(": null", ": ''")
                                               .Replace("},}}", "}}}")
                                               .Replace(",}", "}");
    }

    /// <summary>
    /// Output starts with "&amp;" and, except after an empty SysRef, each pair ends with "&amp;".
    /// Empty strings print as "null", just like null ones.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      // Example with withParents false, EntryID 0 and header key 5: the text begins
      // "&EntryID=-1&WsRmtGetMerchantsHdrFK=5&merchantId=". With withParents true the header key
      // is replaced by the header's own parameters inside braces.
      return "&" + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "-1&")
           + (WsRmtGetMerchantsHdrFK < 1 ? ""
                : withParents ? "\"WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK\":{"
                              + WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK.ToStringUrlParameters(withParents) + "}&"
                              : "WsRmtGetMerchantsHdrFK=" + WsRmtGetMerchantsHdrFK.ToString() + "&")
           + "merchantId=" + (string.IsNullOrEmpty(merchantId) ? "null&" : merchantId + "&")
           + "merchantStatus=" + (string.IsNullOrEmpty(merchantStatus) ? "null&" : merchantStatus + "&")
           + "merchantName=" + (string.IsNullOrEmpty(merchantName) ? "null&" : merchantName + "&")
           + "merchantCat=" + (string.IsNullOrEmpty(merchantCat) ? "null&" : merchantCat + "&")
           + "dateAdded=" + dateAdded.ToString() + "&"
           + "responseId=" + (string.IsNullOrEmpty(responseId) ? "null&" : responseId + "&")
           + "responseCode=" + (string.IsNullOrEmpty(responseCode) ? "null&" : responseCode + "&")
           + "status=" + (string.IsNullOrEmpty(status) ? "null&" : status + "&")
           + "responseDescription=" + (string.IsNullOrEmpty(responseDescription) ? "null&" : responseDescription + "&")
           + "CreatedBy=" + (!CreatedBy.HasValue ? "null&" : CreatedBy.ToString() + "&")
           + "CreatedOn=" + (!CreatedOn.HasValue ? "null&" : CreatedOn.ToString() + "&")
           + "UpdatedBy=" + (!UpdatedBy.HasValue ? "null&" : UpdatedBy.ToString() + "&")
           + "UpdatedOn=" + (!UpdatedOn.HasValue ? "null&" : UpdatedOn.ToString() + "&")
           + "IsDeleted=" + IsDeleted.ToString() + "&"
           + "SysRowVersion=" + SysRowVersion.ToString() + "&"
           + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "''" : SysRef + "&")
           + "";
    }

    /// <summary>
    /// Strips every "&amp;" and "~" and every occurrence of "null", including inside values, so
    /// "merchantName=nullx" becomes "merchantName=x".
    /// </summary>
    public string ToStringUrl()
    {
      return ToStringUrlParameters().Replace("&", "").Replace("~", "").Replace("null", "");
    }

    // foreign keys expansion: 
    [ForeignKey("WsRmtGetMerchantsHdrFK")]
    [InverseProperty("WsRmtGetMerchantsOutWsRmtGetMerchantsHdrFKs")]
    public virtual WsRmtGetMerchantsHdr WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK
    { get {
        // Order matters: the key check comes first so no query runs for an unset key, then the
        // cached row is reused, and only then is the table queried by EntryID. The key is an int,
        // so it is concatenated without quotes.
        return _WsRmtGetMerchantsHdrFK < 1 ? null
            : _WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK ??
              (_WsRmtGetMerchantsHdrWsRmtGetMerchantsHdrFK = DTO.WsRmtGetMerchantsHdr_X("SELECT * FROM tbWsRmtGetMerchantsHdr WHERE EntryID = " + _WsRmtGetMerchantsHdrFK.ToString()).FirstOrDefault());
      }
    }

    //extra: Queries for sys.sp_WsRmtGetMerchantsOut_ALL
    private static string _SysDataSP = "sys.sp_WsRmtGetMerchantsOut_ALL";
    /// <summary>
    /// The getter is private and the field is static, so assigning a new name changes the procedure
    /// for every later command built by this class.
    /// </summary>
    public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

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
    /// <summary>
    /// Same command as RowFirst with flag 2.
    /// </summary>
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
    /// <summary>
    /// Uses flag 4; note RowNext, further down, uses 3.
    /// </summary>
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
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
      public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
      /// <summary>
      /// Plain pass-through properties over the private fields; none of them validates or converts
      /// the value.
      /// </summary>
      public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
      public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
      public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
      public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
      public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
      public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
      /// <summary>
      /// The setter does not clear the cached header, so once the header has been loaded the
      /// navigation property keeps returning that row even after this key changes.
      /// </summary>
      public int WsRmtGetMerchantsHdrFK { get { return _WsRmtGetMerchantsHdrFK; } set { _WsRmtGetMerchantsHdrFK = value; } }
      /// <summary>
      /// Values set here print through DateTime.ToString in the current culture when the row is
      /// serialized.
      /// </summary>
      public DateTime dateAdded { get { return _dateAdded; } set { _dateAdded = value; } }
      public string merchantCat { get { return _merchantCat; } set { _merchantCat = value; } }
      public string merchantId { get { return _merchantId; } set { _merchantId = value; } }
      public string merchantName { get { return _merchantName; } set { _merchantName = value; } }
      public string merchantStatus { get { return _merchantStatus; } set { _merchantStatus = value; } }
      public string responseCode { get { return _responseCode; } set { _responseCode = value; } }
      public string responseDescription { get { return _responseDescription; } set { _responseDescription = value; } }
      public string responseId { get { return _responseId; } set { _responseId = value; } }
      public string status { get { return _status; } set { _status = value; } }
  }
}
