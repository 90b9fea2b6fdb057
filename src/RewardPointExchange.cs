/*
 * Maps one row of tbRewardPointExchange, which holds a RewardPoints count with a decimal Amount,
 * and turns it into text and stored procedure commands. ToString, ToStringJson and ToStringUrl all
 * rework the &-separated text from ToStringUrlParameters. This entity has no parent or child
 * members, so withParents changes nothing. The static methods and RewardPointExchange_Search
 * return exec strings for the RewardPointExchange_ALL and RewardPointExchange_SEARCH procedures.
 * Each string starts with the session's user and session ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
namespace ErpWeb.Services.Models
{
  [Table("tbRewardPointExchange", Schema = "dbo")]
  public partial class RewardPointExchange
  {

    #region SqlRepository

    /// <summary>
    /// Static prefix placed after exec in every command below. Setting SysDataSP changes it for all
    /// RewardPointExchange commands in the process.
    /// </summary>
    private static string _SysDataSP = "api";

    public string _ModelName => "RewardPointExchange";
    public string _TableName => "tbRewardPointExchange";
    /// <summary>
    /// Base query reads RewardPointExchange_View. The trailing space lets a where clause be
    /// appended directly.
    /// </summary>
    public string _SelectSQL => "select * from RewardPointExchange_View ";

    /// <summary>
    /// Backing fields are hidden from debugger windows so each value shows once, through its public
    /// property.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _RewardPoints;

    /// <summary>
    /// Left out of the parameter text only when exactly zero, so negative amounts are written.
    /// RewardPoints, by contrast, must be at least 1 to appear.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal _Amount;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _CreatedBy;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _CreatedOn;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _UpdatedBy;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _UpdatedOn;

    /// <summary>
    /// IsDeleted and SysRowVersion are always written to the parameter text, whatever their values.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsDeleted;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long _SysRowVersion;


    /// <summary>
    /// Undoes the &amp;quot; and &amp;lt; escapes and deletes every null substring, including one
    /// inside a value.
    /// </summary>
    public override string ToString()
    {
      return this.ToStringUrlParameters().Replace("&quot;", "\"").Replace("&lt;", "<").Replace("null", "");
    }

    /// <summary>
    /// withParents has no effect, since the parameter text never reads it here. Single quotes are
    /// doubled before the null fragments are removed, and the output keeps the &amp;-separated
    /// form.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
      return this.ToStringUrlParameters(withParents).Replace("&quot;", "\"").Replace("&lt;", "<").Replace("'", "''").Replace("null,", "").Replace("'null'", "null");
    }

    /// <summary>
    /// Emits &amp;Name=value pairs and skips EntryID and RewardPoints below 1, a zero Amount and
    /// unset nullable fields. Example: EntryID 4, RewardPoints 100 and Amount 2.50 give
    /// &amp;EntryID=4&amp;RewardPoints=100&amp;Amount=2.50&amp;IsDeleted=False&amp;SysRowVersion=0.
    /// Amount and the dates are formatted with the current culture, so the decimal separator can
    /// differ between servers.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      return ""
        + ""
        + (this.EntryID < 1 ? "" : "&EntryID=" + this.EntryID + "")
        + (this.RewardPoints >= 1 ? "&RewardPoints=" + this.RewardPoints + "" : "")
        + (this.Amount == 0 ? "" : "&Amount=" + this.Amount + "")
        + (!this.CreatedBy.HasValue ? "" : "&CreatedBy=" + this.CreatedBy + "")
        + (!this.CreatedOn.HasValue ? "" : "&CreatedOn=" + this.CreatedOn + "")
        + (!this.UpdatedBy.HasValue ? "" : "&UpdatedBy=" + this.UpdatedBy + "")
        + (!this.UpdatedOn.HasValue ? "" : "&UpdatedOn=" + this.UpdatedOn + "")
        + "&IsDeleted=" + this.IsDeleted + ""
        + "&SysRowVersion=" + this.SysRowVersion + ""
        + "";
    }

    /// <summary>
    /// Same text as ToString without undoing the escapes.
    /// </summary>
    public string ToStringUrl()
    {
      return this.ToStringUrlParameters(false).Replace("null", "");
    }
    #endregion

    #region StoreProcedureSyntaxes

    /// <summary>
    /// Only the setter is public, so callers can change the prefix but only this class reads it.
    /// </summary>
    public static string SysDataSP
    {
      set { _SysDataSP = value; }
      private get { return _SysDataSP; }
    }
    /// <summary>
    /// Builds a paged call to RewardPointExchange_ALL. The user and session ids are quoted, search
    /// goes through valNull, and the page values use the invariant culture. The defaults ask for
    /// page 1 with 25 rows.
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "exec " + SysDataSP + " [RewardPointExchange_ALL]"
      +" @UserEntryID        = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
      +",@SessionID          = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
      +",@Search             = " + ErpWeb.Services.MyCode.Utils.valNull(search)
      +",@PageNo             = " + pageNo.ToString(CultureInfo.InvariantCulture) + ""
      +",@PageSize           = " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
    }

    public static string RowFirst(int id, string search = "")
    {
      return "exec " + SysDataSP + " [RewardPointExchange_ALL]"
      +" @UserEntryID        = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
      +",@SessionID          = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
      +",@Search             = " + ErpWeb.Services.MyCode.Utils.valNull(search)
      +",@ENTRYID           = " + id.ToString(CultureInfo.InvariantCulture);

    }
    public static string RowLast(int id, string search = "")
    {
      return "exec " + SysDataSP + " [RewardPointExchange_ALL]"
      +" @UserEntryID        = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
      +",@SessionID          = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
      +",@Search             = " + ErpWeb.Services.MyCode.Utils.valNull(search)
      +",@ENTRYID            = " + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
    {
      return "exec " + SysDataSP + " [RewardPointExchange_ALL]"
      +" @UserEntryID        = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
      +",@SessionID          = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
      +",@Search             = " + ErpWeb.Services.MyCode.Utils.valNull(search)
      +",@ENTRYIDPrevious           = " + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
    {
      return "exec " + SysDataSP + " [RewardPointExchange_ALL]"
      +" @UserEntryID        = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
      +",@SessionID          = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
      +",@Search             = " + ErpWeb.Services.MyCode.Utils.valNull(search)
      +",@ENTRYIDNext               = " + id.ToString(CultureInfo.InvariantCulture);

    }

    #endregion

      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public decimal Amount { get { return _Amount; } set { _Amount = value; } }
      public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
      public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
      public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
      public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
      public int RewardPoints { get { return _RewardPoints; } set { _RewardPoints = value; } }
      public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
      public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
      public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
  }

  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class RewardPointExchange_Search
  {
    #region SqlRepository

    /// <summary>
    /// Each filtered column has a _1 and a _2 value. Each one that is set becomes its own procedure
    /// parameter.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _RewardPoints_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _RewardPoints_2;

    /// <summary>
    /// The decimal filters are formatted with the invariant culture in Search, so 2.5 is sent as
    /// 2.5 under any server locale.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _Amount_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _Amount_2;
    /// <summary>
    /// Each search object carries its own prefix. The Bind attribute stops MVC model binding from
    /// setting it from request data.
    /// </summary>
    private string _SysDataSP = "api";

    public string SysDataSP
    {
      set { _SysDataSP = value; }
      private get { return _SysDataSP; }
    }
    public string Search()
    {
      return "exec " + SysDataSP + " [RewardPointExchange_SEARCH]"
      + " @UserEntryID        = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
      + ",@SessionID          = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
      + (EntryID_1.HasValue ? ",@ENTRYID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
      + (!EntryID_2.HasValue ? "" : ",@ENTRYID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
      + (!RewardPoints_1.HasValue ? "" : ",@REWARDPOINTS_1 = " + ErpWeb.Services.MyCode.Utils.valNull(RewardPoints_1.ToString(), true))
      + (!RewardPoints_2.HasValue ? "" : ",@REWARDPOINTS_2 = " + ErpWeb.Services.MyCode.Utils.valNull(RewardPoints_2.ToString(), true))
      + (!Amount_1.HasValue ? "" : ",@AMOUNT_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
      + (!Amount_2.HasValue ? "" : ",@AMOUNT_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        ;
    }

    #endregion

      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public decimal? Amount_1 { get { return _Amount_1; } set { _Amount_1 = value; } }
      public decimal? Amount_2 { get { return _Amount_2; } set { _Amount_2 = value; } }
      public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
      public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
      public int? RewardPoints_1 { get { return _RewardPoints_1; } set { _RewardPoints_1 = value; } }
      public int? RewardPoints_2 { get { return _RewardPoints_2; } set { _RewardPoints_2 = value; } }
  }
}
