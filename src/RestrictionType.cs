/*
 * Holds one row of dbo.tbRestrictionType and builds the SQL text that reads such rows, but runs no
 * query itself. Instance members render the column values as query-string text. Static members
 * join the shared SysDataSP prefix with the current user and session to call a Search table
 * function.
 */
namespace ErpWeb.Services.Models
{
  using System;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Diagnostics;
  using System.Globalization;
  using ErpWeb.Services.MyCode;

  /// <summary>
  /// Maps the class to table tbRestrictionType in the dbo schema, the same name _TableName reports.
  /// </summary>
  [Table("tbRestrictionType", Schema="dbo")]
  public class RestrictionType
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;
    public int EntryID
    {
      get => _EntryID;
      set => _EntryID = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _RestrictionTypeName;
    public string RestrictionTypeName
    {
      get => _RestrictionTypeName;
      set => _RestrictionTypeName = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _CreatedBy;
    public int? CreatedBy
    {
      get => _CreatedBy;
      set => _CreatedBy = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _CreatedOn;
    public DateTime? CreatedOn
    {
      get => _CreatedOn;
      set => _CreatedOn = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _UpdatedBy;
    public int? UpdatedBy
    {
      get => _UpdatedBy;
      set => _UpdatedBy = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _UpdatedOn;
    public DateTime? UpdatedOn
    {
      get => _UpdatedOn;
      set => _UpdatedOn = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsDeleted;
    public bool IsDeleted
    {
      get => _IsDeleted;
      set => _IsDeleted = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long _SysRowVersion;
    public long SysRowVersion
    {
      get => _SysRowVersion;
      set => _SysRowVersion = value;
    }

    public string _ModelName => "RestrictionType";
      
    public string _TableName => "tbRestrictionType";
      
    /// <summary>
    /// Ends with "= " so the caller appends the key; for EntryID 5 the text becomes select * from
    /// tbRestrictionType where EntryID = 5.
    /// </summary>
    public string _SelectSQL => "select * from tbRestrictionType where EntryID = ";
      

    /// <summary>
    /// Drops the leading ? from ToStringUrlParameters and encodes &amp; and = so the record fits in
    /// one parameter value; EntryID 5 named Hold starts
    /// EntryID%3D5%26RestrictionTypeName%3DHold%26. A null or empty name shows as NULL, unset
    /// nullables as NULL!Int32 or NULL!DateTime, and an EntryID below 1 as an empty value.
    /// </summary>
    public override string ToString() => ToStringUrlParameters().Replace("&", "%26").Replace("=", "%3D").Replace("?", "");

    /// <summary>
    /// Also encodes colons, commas and spaces, which the culture-formatted CreatedOn and UpdatedOn
    /// values can contain.
    /// </summary>
    public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("&", "%26").Replace("=", "%3D").Replace("?", "").Replace(":", "%3A").Replace(",", "%2C").Replace(" ", "%20");

    /// <summary>
    /// Returns the object as a URL query string.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false) =>
       "?EntryID=" + (EntryID < 1 ? "" : "" + EntryID.ToString()) + "&" +
       (string.IsNullOrEmpty(RestrictionTypeName) ? "RestrictionTypeName=NULL&" : "RestrictionTypeName=" + RestrictionTypeName + "&") +
       (!CreatedBy.HasValue ? "CreatedBy=NULL!Int32&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
       (!CreatedOn.HasValue ? "CreatedOn=NULL!DateTime&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
       (!UpdatedBy.HasValue ? "UpdatedBy=NULL!Int32&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
       (!UpdatedOn.HasValue ? "UpdatedOn=NULL!DateTime&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
       "&IsDeleted=" + IsDeleted.ToString() +
       "&SysRowVersion=" + SysRowVersion.ToString() +
       "";

    /// <summary>
    /// Strips every &amp; too, so the pairs run together, as in EntryID=5RestrictionTypeName=Hold.
    /// </summary>
    public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&", "");

    /// <summary>
    /// Static, so setting it changes the prefix for every caller in the process; each builder
    /// appends Search( to it to form the function name.
    /// </summary>
    public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; } private static string _SysDataSP = "dbo.usp_ModelCore_RestrictionType_";

    /// <summary>
    /// For user 7 asking page 2 of 25 this yields select * from
    /// dbo.usp_ModelCore_RestrictionType_Search(7,session,search,'2','25'). A missing session value
    /// becomes the NULL literal, and the invariant culture formats the numbers.
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return
        "select * from " + SysDataSP +
        "Search(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," +
          Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," +
        Utils.valNull(search) + ",'" + pageNo.ToString(CultureInfo.InvariantCulture) + "','" + pageSize.ToString(CultureInfo.InvariantCulture) + "')";
    }

    /// <summary>
    /// Passes the id in place of page number and size, giving a four-argument call to the same
    /// function.
    /// </summary>
    public static string RowFirst(int id, string search = "")
    {
      return
        "select * from " + SysDataSP +
        "Search(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," +
          Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," +
        Utils.valNull(search) + ",'" + id.ToString(CultureInfo.InvariantCulture) + "')";
    }

    /// <summary>
    /// Builds the same text as RowFirst; the method name never enters the SQL.
    /// </summary>
    public static string RowLast(int id, string search = "")
    {
      return
        "select * from " + SysDataSP +
        "Search(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," +
          Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," +
        Utils.valNull(search) + ",'" + id.ToString(CultureInfo.InvariantCulture) + "')";
    }

    /// <summary>
    /// Same text as RowFirst and RowLast.
    /// </summary>
    public static string RowPrevious(int id, string search = "")
    {
      return
        "select * from " + SysDataSP +
        "Search(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," +
          Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," +
        Utils.valNull(search) + ",'" + id.ToString(CultureInfo.InvariantCulture) + "')";
    }

    /// <summary>
    /// Same text as the other Row methods.
    /// </summary>
    public static string RowNext(int id, string search = "")
    {
      return
        "select * from " + SysDataSP +
        "Search(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," +
          Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," +
        Utils.valNull(search) + ",'" + id.ToString(CultureInfo.InvariantCulture) + "')";
    }
  }
}
