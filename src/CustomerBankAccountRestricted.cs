namespace ErpWeb.Services.Models
{
  using System.Linq;
  using System;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Diagnostics;
  using System.Globalization;
  using ErpWeb.Services.MyCode;

  #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
  [Table("tbCustomerBankAccountRestricted", Schema="dbo")]
  #endif
  public partial class CustomerBankAccountRestricted
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;
    #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
    public int EntryID
    {
      get => _EntryID;
      set => _EntryID = value;
    }
    #endif

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _CustomerFK;
    #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
    public int CustomerFK
    {
      get => _CustomerFK;
      set => _CustomerFK = value;
    }
    #endif

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _RestrictionTypeFK;
    public int RestrictionTypeFK
    {
      get => _RestrictionTypeFK;
      set => _RestrictionTypeFK = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime _RestrictionStarted;
    #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
    public DateTime RestrictionStarted
    {
      get => _RestrictionStarted;
      set => _RestrictionStarted = value;
    }
    #endif

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _RestrictionEnded;
    public DateTime? RestrictionEnded
    {
      get => _RestrictionEnded;
      set => _RestrictionEnded = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes;
    #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
    public string Notes
    {
      get => _Notes;
      set => _Notes = value;
    }
    #endif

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

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysRef;
    public string SysRef
    {
      get => _SysRef;
      set => _SysRef = value;
    }

    #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
    public string _ModelName => "CustomerBankAccountRestricted";
    #endif
      
    #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
    public string _TableName => "tbCustomerBankAccountRestricted";
    #endif
      
    #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
    public string _SelectSQL => "select * from tbCustomerBankAccountRestricted where EntryID = ";
    #endif
      

    #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
    public override string ToString() => ToStringUrlParameters().Replace("&", "%26").Replace("=", "%3D").Replace("?", "");
    #endif

    #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
    public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("&", "%26").Replace("=", "%3D").Replace("?", "").Replace(":", "%3A").Replace(",", "%2C").Replace(" ", "%20");
    #endif

    /// <summary>
    /// Returns the object as a URL query string.
    /// </summary>
    #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
    public string ToStringUrlParameters(bool withParents = false) =>
       "?EntryID=" + (EntryID < 1 ? "" : "" + EntryID.ToString()) + "&" +
       (CustomerFK < 1 ? "" : withParents ? "CustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + CustomerFK.ToString() + "&") +
       (RestrictionTypeFK < 1 ? "" : withParents ? "RestrictionTypeFK=" + RestrictionTypeRestrictionTypeFK.ToStringUrlParameters(withParents) + "&" : "RestrictionTypeFK=" + RestrictionTypeFK.ToString() + "&") +
       "&RestrictionStarted=" + RestrictionStarted.ToString() + "&" +
       (!RestrictionEnded.HasValue ? "RestrictionEnded=NULL!DateTime&" : "RestrictionEnded=" + RestrictionEnded.ToString() + "&") +
       (string.IsNullOrEmpty(Notes) ? "Notes=NULL&" : "Notes=" + Notes + "&") +
       (!CreatedBy.HasValue ? "CreatedBy=NULL!Int32&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
       (!CreatedOn.HasValue ? "CreatedOn=NULL!DateTime&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
       (!UpdatedBy.HasValue ? "UpdatedBy=NULL!Int32&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
       (!UpdatedOn.HasValue ? "UpdatedOn=NULL!DateTime&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
       "&IsDeleted=" + IsDeleted.ToString() +
       "&SysRowVersion=" + SysRowVersion.ToString() + "&" +
       (string.IsNullOrEmpty(SysRef) ? "SysRef=NULL&" : "SysRef=" + SysRef + "&") +
       "";
    #endif

    #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
    public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&", "");
    #endif

      #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
      [InverseProperty("CustomerBankAccountRestrictedCustomerFKs")]
      [ForeignKey(nameof(CustomerFK))]
      public virtual Customer CustomerCustomerFK { get { return CustomerFK < 1 ? null : _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE tbCustomer.EntryID = " + CustomerFK.ToString()).FirstOrDefault()); } }
      #endif
         private Customer _CustomerCustomerFK;

      #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
      [InverseProperty("CustomerBankAccountRestrictedRestrictionTypeFKs")]
      [ForeignKey(nameof(RestrictionTypeFK))]
      public virtual RestrictionType RestrictionTypeRestrictionTypeFK { get { return RestrictionTypeFK < 1 ? null : _RestrictionTypeRestrictionTypeFK ?? (_RestrictionTypeRestrictionTypeFK = DTO.RestrictionType_X("SELECT * FROM tbRestrictionType WHERE tbRestrictionType.EntryID = " + RestrictionTypeFK.ToString()).FirstOrDefault()); } }
      #endif
         private RestrictionType _RestrictionTypeRestrictionTypeFK;

    #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
    public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; } private static string _SysDataSP = "dbo.usp_ModelCore_CustomerBankAccountRestricted_";
    #endif

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return
        "select * from " + SysDataSP +
        "Search(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," +
          Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," +
        Utils.valNull(search) + ",'" + pageNo.ToString(CultureInfo.InvariantCulture) + "','" + pageSize.ToString(CultureInfo.InvariantCulture) + "')";
    }

    public static string RowFirst(int id, string search = "")
    {
      return
        "select * from " + SysDataSP +
        "Search(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," +
          Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," +
        Utils.valNull(search) + ",'" + id.ToString(CultureInfo.InvariantCulture) + "')";
    }

    public static string RowLast(int id, string search = "")
    {
      return
        "select * from " + SysDataSP +
        "Search(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," +
          Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," +
        Utils.valNull(search) + ",'" + id.ToString(CultureInfo.InvariantCulture) + "')";
    }

    public static string RowPrevious(int id, string search = "")
    {
      return
        "select * from " + SysDataSP +
        "Search(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," +
          Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," +
        Utils.valNull(search) + ",'" + id.ToString(CultureInfo.InvariantCulture) + "')";
    }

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
