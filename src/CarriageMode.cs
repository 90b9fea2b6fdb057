/*
 * Maps the tbCarriageMode table to CarriageMode, whose properties wrap private backing fields, and
 * to CarriageMode_Search, which holds optional filter bounds. ToStringUrlParameters builds an
 * ampersand-separated key=value string, and ToString, ToStringJson and ToStringUrl each
 * post-process that string. The static ALL and Row methods and Search run no SQL themselves. Each
 * returns EXEC command text for the shared procedure named by MyCode.Consts.SysDataSP, tagged with
 * this table's select key and the session's user and session IDs. ShipmentCarriageModeFKs passes a
 * built SELECT to DTO.Shipment_X.
 */
namespace ErpWeb.Services.Models {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Net.Http;
  using System.Net.Http.Headers;
  using System.Threading.Tasks;
  using Newtonsoft.Json;
  using Newtonsoft.Json.Converters;
  using Newtonsoft.Json.Linq;
  using System.Diagnostics;

  /// <summary>
  /// Ship Methods 
  /// </summary>
  [Table("tbCarriageMode", Schema = "dbo")]
  public partial class CarriageMode {
    /// <summary>
    /// Backing fields are hidden from the debugger, so watch windows show only the public
    /// properties that wrap them.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _CarriageModeName;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<int> _CreatedBy;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<DateTime> _CreatedOn;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<int> _UpdatedBy;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<DateTime> _UpdatedOn;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsDeleted;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long _SysRowVersion;
    private static string _ModelNameStatic = "CarriageMode";
    public string _ModelName {
      get {
        return "CarriageMode";
      }
    }
    public string _TableName {
      get {
        return "tbCarriageMode";
      }
    }
    /// <summary>
    /// Fetches at most one row of the table, e.g. to read its column layout.
    /// </summary>
    public string _SelectSQL {
      get {
        return "SELECT TOP 1 * FROM [tbCarriageMode]";
      }
    }
    public override string ToString() {
      // Turns double quotes into single quotes and strips both braces, so
      // "&ID=5&IsDeleted=False&SysRowVersion=3" passes through unchanged.
      return ToStringUrlParameters().Replace("\"", "'").Replace("{", "").Replace("}", "");
    }
    public string ToStringJson(bool withParents = true) {
      // Unlike ToString, this keeps closing braces. It turns "<br>" into the two characters \n and
      // drops the #xD# and #xA# markers.
      return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{", "").Replace("<br>", "\\n").Replace("#xD#", "").Replace("#xA#", "");
    }
    public string ToStringUrlParameters(bool withParents = false) {
      // Unset values are left out: an EntryID below 1, an empty name or a null audit field adds
      // nothing. IsDeleted and SysRowVersion are always written, and the last pair has no trailing
      // ampersand. EntryID 5 with name "Air" gives
      // "&ID=5&CarriageMode_N=Air&IsDeleted=False&SysRowVersion=3".
      return @"&" + (this.EntryID < 1 ? @"" : @"ID=" + this.EntryID.ToString() + @"&")
      + (string.IsNullOrEmpty(this.CarriageModeName) ? "" : @"CarriageMode_N=" + this.CarriageModeName + @"&")
      + (!this.CreatedBy.HasValue ? "" : @"CreatedBy=" + this.CreatedBy.ToString() + @"&")
      + (!this.CreatedOn.HasValue ? "" : @"CreatedOn=" + this.CreatedOn.ToString() + @"&")
      + (!this.UpdatedBy.HasValue ? "" : @"UpdatedBy=" + this.UpdatedBy.ToString() + @"&")
      + (!this.UpdatedOn.HasValue ? "" : @"UpdatedOn=" + this.UpdatedOn.ToString() + @"&")
      + @"IsDeleted=" + this.IsDeleted.ToString() + @"&"
      + @"SysRowVersion=" + this.SysRowVersion.ToString() + @"";
    }

    public string ToStringUrl() {
      // Removes every ampersand and the text "SysRef", then turns "=" into ": ", so
      // "&ID=5&IsDeleted=False" becomes "ID: 5IsDeleted: False".
      return ToStringUrlParameters().Replace("&", "").Replace("SysRef", "").Replace("=", ": ");
    }
    public virtual async Task<ICollection<Shipment>> ShipmentCarriageModeFKs(string sqlFilter = "") {
        // A filter rejected by CRUD.IsFilterCondition throws before any SQL is built.
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      // Matches shipments on this EntryID. The filter is appended after " AND " only when it is
      // non-empty, so an empty filter returns all linked shipments.
      var x = DTO.Shipment_X("SELECT * FROM [dbo].[tbShipment] WHERE ShipmentCarriageModeFK=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
      return x;
    }

    /// <summary>
    /// Stores Procedure IqSelect All Execution
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
      // Session values are read with "1" as the fallback argument. Page number and size use the
      // invariant culture, so their text does not depend on the server culture.
      return "EXEC " + MyCode.Consts.SysDataSP + " '#SelApp_IqGetAlltbCarriageMode#', @AppUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
      + ", @SearchWord=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Stores Procedure IqSelect First Execution
    /// </summary>
    public static string RowFirst(int id, string search = "") {
      // Fixes paging to one row of page 1 and passes the id as @ID, so the procedure returns a
      // single record.
      return "EXEC " + MyCode.Consts.SysDataSP + " '#SelApp_IqGetAlltbCarriageMode#', @AppUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
        + ", @SearchWord=" + MyCode.Utils.valNull(search) + ", @PageNo=1, @PageSize=1, @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Stores Procedure IqSelect Last Execution
    /// </summary>
    public static string RowLast(int id, string search = "") {
      // Unlike ALL and RowFirst, this and the previous and next variants send no paging values.
      // The procedure receives only the search word and the id under its own parameter name.
      return "EXEC " + MyCode.Consts.SysDataSP + " '#SelApp_IqGetAlltbCarriageMode#', @AppUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
        + ", @SearchWord=" + MyCode.Utils.valNull(search) + ", @_RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Stores Procedure IqSelect Previous Execution
    /// </summary>
    public static string RowPrevious(int id, string search = "") {
      return "EXEC " + MyCode.Consts.SysDataSP + " '#SelApp_IqGetAlltbCarriageMode#', @AppUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
        + ", @SearchWord=" + MyCode.Utils.valNull(search) + ", @_RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Stores Procedure IqSelect Next Execution
    /// </summary>
    public static string RowNext(int id, string search = "") {
      return "EXEC " + MyCode.Consts.SysDataSP + " '#SelApp_IqGetAlltbCarriageMode#', @AppUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
        + ", @SearchWord=" + MyCode.Utils.valNull(search) + ", @_RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public string CarriageModeName { get { return _CarriageModeName; } set { _CarriageModeName = value; } }
    public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    /// <summary>
    /// Unlike the other properties, SysRef has no backing field, and ToStringUrlParameters never
    /// writes it.
    /// </summary>
    public string SysRef { get; set; }
  } //partial Class CarriageMode

  ///<Summary>
  /// search object
  ///</Summary>
  public partial class CarriageMode_Search {
    /// <summary>
    /// Each field pair holds an optional lower (_1) and upper (_2) bound. A null bound adds no
    /// condition.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<int> _EntryID_1;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _CarriageModeName_1;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<int> _EntryID_2;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _CarriageModeName_2;
    private string _ModelName = "CarriageMode";

    public CarriageMode_Search() {}

    public string Search() {
      // Each condition is appended only when its bound is set. EntryID_1 = 3 adds "AND (EntryID>="
      // plus valNull's rendering of "3".
      return "EXEC " + MyCode.Consts.SysDataSP + " '#SelApp_IqGetAlltbCarriageMode#', @AppUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
        + (!this.EntryID_1.HasValue ? "" : @"AND (EntryID>=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
        + (!this.EntryID_2.HasValue ? "" : @"AND EntryID<=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
        + (this.CarriageModeName_1 == null ? "" : @" AND CarriageModeName LIKE '%' + " + MyCode.Utils.valNull(this.CarriageModeName_1, false) + " + '%'");
    }

    public string CarriageModeName_1 { get { return _CarriageModeName_1; } set { _CarriageModeName_1 = value; } }
    public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
    public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
  } //class CarriageMode_Search
}
