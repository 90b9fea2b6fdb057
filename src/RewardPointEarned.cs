/*
 * Maps one row of tbRewardPointEarned and turns it into text for the web layer and the database.
 * ToString, ToStringJson and ToStringUrl all rework the &-separated text from
 * ToStringUrlParameters, which can inline each parent's own parameter text when asked. Parent
 * records are loaded on first read by foreign key and cached in private fields. The
 * redeemed-points collection is fetched through DataHelper on every call. The static methods and
 * RewardPointEarned_Search only return exec command strings for stored procedures, each starting
 * with the session's user and session ids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
  [Table("tbRewardPointEarned", Schema = "dbo")]
  public partial class RewardPointEarned
  {
    /// <summary>
    /// Cache behind RewardPointRewardPointFK. It is filled on the first read while RewardPointFK
    /// &gt;= 1 and is not reset when RewardPointFK is later set, so a changed key keeps returning
    /// the parent loaded first.
    /// </summary>
    private RewardPoint _RewardPointRewardPointFK;
    private IcePayment _IcePaymentTransactionFK;
    private Customer _CustomerEarnedBy;


    #region SqlRepository

    /// <summary>
    /// Text placed between exec and the procedure name in every command below. It is static, so
    /// setting SysDataSP changes it for all RewardPointEarned commands in the process.
    /// </summary>
    private static string _SysDataSP = "api";

    public string _ModelName => "RewardPointEarned";
    public string _TableName => "tbRewardPointEarned";
    /// <summary>
    /// Base query reads RewardPointEarned_View rather than tbRewardPointEarned. The trailing space
    /// lets a where clause be appended directly.
    /// </summary>
    public string _SelectSQL => "select * from RewardPointEarned_View ";

    /// <summary>
    /// Backing fields are hidden from debugger windows so each value shows once, through its public
    /// property.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _RewardPointFK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _TransactionFK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EarnedBy;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _PointsEarned;

    /// <summary>
    /// The nullable audit fields below are left out of the parameter text while unset.
    /// </summary>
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

    /// <summary>
    /// Always written to the parameter text, even when 0, as is IsDeleted.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long _SysRowVersion;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysRef;


    /// <summary>
    /// Undoes the &amp;quot; and &amp;lt; escapes in the parameter text built without parents, then
    /// deletes every null substring. That also cuts null out of the middle of values: a SysRef of
    /// annulled becomes anled.
    /// </summary>
    public override string ToString()
    {
      return this.ToStringUrlParameters().Replace("&quot;", "\"").Replace("&lt;", "<").Replace("null", "");
    }

    /// <summary>
    /// Defaults to withParents true, so reading this can query the database for each parent whose
    /// key is set. Single quotes are doubled before the null fragments are removed. The result is
    /// still the &amp;-separated parameter text, not an object literal.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
      return this.ToStringUrlParameters(withParents).Replace("&quot;", "\"").Replace("&lt;", "<").Replace("'", "''").Replace("null,", "").Replace("'null'", "null");
    }

    /// <summary>
    /// Emits &amp;Name=value pairs. Keys below 1, PointsEarned below 1, unset nullable fields and
    /// an empty SysRef are skipped. Example: with EntryID 7, RewardPointFK 3 and nothing else set,
    /// it gives &amp;EntryID=7&amp;RewardPointFK=3&amp;IsDeleted=False&amp;SysRowVersion=0. With
    /// withParents, a set key becomes Name. followed by the parent's own text. If the parent lookup
    /// finds no row, the getter returns null and this call throws.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      return ""
        + ""
        + (this.EntryID >= 1 ? "&EntryID=" + this.EntryID + "" : "")
        + (this.RewardPointFK >= 1 ? (withParents ? "&RewardPointFK." + this.RewardPointRewardPointFK.ToStringUrlParameters(withParents) + "" : "&RewardPointFK=" + this.RewardPointFK + "") : "")
        + (this.TransactionFK >= 1 ? (withParents ? "&TransactionFK." + this.IcePaymentTransactionFK.ToStringUrlParameters(withParents) + "" : "&TransactionFK=" + this.TransactionFK + "") : "")
        + (this.EarnedBy >= 1 ? (withParents ? "&EarnedBy." + this.CustomerEarnedBy.ToStringUrlParameters(withParents) + "" : "&EarnedBy=" + this.EarnedBy + "") : "")
        + (this.PointsEarned < 1 ? "" : "&PointsEarned=" + this.PointsEarned + "")
        + (!this.CreatedBy.HasValue ? "" : "&CreatedBy=" + this.CreatedBy + "")
        + (!this.CreatedOn.HasValue ? "" : "&CreatedOn=" + this.CreatedOn + "")
        + (!this.UpdatedBy.HasValue ? "" : "&UpdatedBy=" + this.UpdatedBy + "")
        + (!this.UpdatedOn.HasValue ? "" : "&UpdatedOn=" + this.UpdatedOn + "")
        + "&IsDeleted=" + this.IsDeleted + ""
        + "&SysRowVersion=" + this.SysRowVersion + ""
        + (string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef + "")
        + "";
    }

    /// <summary>
    /// Same text as ToString but without undoing the escapes, and parents are never included.
    /// </summary>
    public string ToStringUrl()
    {
      return this.ToStringUrlParameters(false).Replace("null", "");
    }
    #region Collections
    /// <summary>
    /// Queries RewardPointRedeemed rows whose RewardPointEarnedFK equals this EntryID, optionally
    /// narrowed by sqlFilter. Nothing is cached, so each call goes back to DataHelper.
    /// </summary>
    public virtual async Task<ICollection<RewardPointRedeemed>> RewardPointRedeemedRewardPointEarnedFKs(string sqlFilter = "")
    {
      return await DataHelper.ObjectListAsync<RewardPointRedeemed>(null, "RewardPointEarnedFK", this.EntryID, sqlFilter);
    }
    #endregion
    #region Parents
    [ForeignKey("RewardPointFK")]
    [InverseProperty("RewardPointEarnedRewardPointFKs")]
    public virtual RewardPoint RewardPointRewardPointFK
    {
      get
      {
        // Returns null without querying while the key is below 1. Otherwise it keeps the first row
        // of the EntryID lookup in the cache field. If no row comes back, the field stays null and
        // the next read queries again.
        return this.RewardPointFK >= 1 ?
          (_RewardPointRewardPointFK ?? (_RewardPointRewardPointFK = DTO.RewardPoint_X("SELECT * FROM tbRewardPoint WHERE EntryID=" + this.RewardPointFK).FirstOrDefault())) : null;
      }
    }

    [ForeignKey("TransactionFK")]
    [InverseProperty("RewardPointEarnedTransactionFKs")]
    public virtual IcePayment IcePaymentTransactionFK
    {
      get
      {
        // Same lazy rule as RewardPointRewardPointFK, keyed on TransactionFK against tbIcePayment.
        return this.TransactionFK >= 1 ?
          (_IcePaymentTransactionFK ?? (_IcePaymentTransactionFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID=" + this.TransactionFK).FirstOrDefault())) : null;
      }
    }

    [ForeignKey("EarnedBy")]
    [InverseProperty("RewardPointEarnedEarnedBys")]
    public virtual Customer CustomerEarnedBy
    {
      get
      {
        // Same lazy rule, keyed on EarnedBy against tbCustomer.
        return this.EarnedBy >= 1 ?
          (_CustomerEarnedBy ?? (_CustomerEarnedBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.EarnedBy).FirstOrDefault())) : null;
      }
    }

    #endregion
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
    /// Builds a paged call to RewardPointEarned_ALL. The user and session ids are wrapped in single
    /// quotes, and search goes through valNull with no quotes added here. Page values use the
    /// invariant culture, so they read the same under any server locale. The defaults ask for page
    /// 1 with 25 rows.
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "exec " + SysDataSP + " [RewardPointEarned_ALL]"
      +" @UserEntryID        = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
      +",@SessionID          = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
      +",@Search             = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
      +",@PageNo             = " + pageNo.ToString(CultureInfo.InvariantCulture) + ""
      +",@PageSize           = " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
    }

    public static string RowFirst(int id, string search = "")
    {
      return "exec " + SysDataSP + " [RewardPointEarned_ALL]"
      +" @UserEntryID        = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
      +",@SessionID          = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
      +",@Search             = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
      +",@ENTRYID           = " + id.ToString(CultureInfo.InvariantCulture);

    }
    public static string RowLast(int id, string search = "")
    {
      return "exec " + SysDataSP + " [RewardPointEarned_ALL]"
      +" @UserEntryID        = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
      +",@SessionID          = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
      +",@Search             = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
      +",@ENTRYID            = " + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
    {
      return "exec " + SysDataSP + " [RewardPointEarned_ALL]"
      +" @UserEntryID        = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
      +",@SessionID          = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
      +",@Search             = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
      +",@ENTRYIDPrevious           = " + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
    {
      return "exec " + SysDataSP + " [RewardPointEarned_ALL]"
      +" @UserEntryID        = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
      +",@SessionID          = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
      +",@Search             = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
      +",@ENTRYIDNext               = " + id.ToString(CultureInfo.InvariantCulture);

    }

    #endregion

      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
      public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
      public int EarnedBy { get { return _EarnedBy; } set { _EarnedBy = value; } }
      /// <summary>
      /// An EntryID below 1 is left out of the parameter text but is still passed as-is to the
      /// redeemed-points lookup.
      /// </summary>
      public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
      public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
      public int PointsEarned { get { return _PointsEarned; } set { _PointsEarned = value; } }
      public int RewardPointFK { get { return _RewardPointFK; } set { _RewardPointFK = value; } }
      public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
      public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
      public int TransactionFK { get { return _TransactionFK; } set { _TransactionFK = value; } }
      public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
      public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
  }

  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class RewardPointEarned_Search
  {
    #region SqlRepository

    /// <summary>
    /// Each filtered column has a _1 and a _2 value. Each one that is set becomes its own procedure
    /// parameter, and unset ones are left out of the call.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _RewardPointFK_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _RewardPointFK_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _TransactionFK_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _TransactionFK_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EarnedBy_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EarnedBy_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _PointsEarned_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _PointsEarned_2;
    /// <summary>
    /// This is an instance field, unlike the entity's static one, so each search object carries its
    /// own prefix. The Bind attribute stops MVC model binding from setting it from request data.
    /// </summary>
    private string _SysDataSP = "api";

    public string SysDataSP
    {
      set { _SysDataSP = value; }
      private get { return _SysDataSP; }
    }
    public string Search()
    {
      return "exec " + SysDataSP + " [RewardPointEarned_SEARCH]"
      + " @UserEntryID        = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
      + ",@SessionID          = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
      + (EntryID_1.HasValue ? ",@ENTRYID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
      + (!EntryID_2.HasValue ? "" : ",@ENTRYID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
      + (!RewardPointFK_1.HasValue ? "" : ",@REWARDPOINTFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(RewardPointFK_1.ToString(), true))
      + (!RewardPointFK_2.HasValue ? "" : ",@REWARDPOINTFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(RewardPointFK_2.ToString(), true))
      + (!TransactionFK_1.HasValue ? "" : ",@TRANSACTIONFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TransactionFK_1.ToString(), true))
      + (!TransactionFK_2.HasValue ? "" : ",@TRANSACTIONFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TransactionFK_2.ToString(), true))
      + (!EarnedBy_1.HasValue ? "" : ",@EARNEDBY_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EarnedBy_1.ToString(), true))
      + (!EarnedBy_2.HasValue ? "" : ",@EARNEDBY_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EarnedBy_2.ToString(), true))
      + (!PointsEarned_1.HasValue ? "" : ",@POINTSEARNED_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PointsEarned_1.ToString(), true))
      + (!PointsEarned_2.HasValue ? "" : ",@POINTSEARNED_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PointsEarned_2.ToString(), true))
        ;
    }

    #endregion

      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? EarnedBy_1 { get { return _EarnedBy_1; } set { _EarnedBy_1 = value; } }
      public int? EarnedBy_2 { get { return _EarnedBy_2; } set { _EarnedBy_2 = value; } }
      public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
      public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
      public int? PointsEarned_1 { get { return _PointsEarned_1; } set { _PointsEarned_1 = value; } }
      public int? PointsEarned_2 { get { return _PointsEarned_2; } set { _PointsEarned_2 = value; } }
      public int? RewardPointFK_1 { get { return _RewardPointFK_1; } set { _RewardPointFK_1 = value; } }
      public int? RewardPointFK_2 { get { return _RewardPointFK_2; } set { _RewardPointFK_2 = value; } }
      public int? TransactionFK_1 { get { return _TransactionFK_1; } set { _TransactionFK_1 = value; } }
      public int? TransactionFK_2 { get { return _TransactionFK_2; } set { _TransactionFK_2 = value; } }
  }
}
