using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Application: ERP-System
  /// Entity: StaffLoanRequestProcessing
  /// Date: 09.4.2022 18:47:20
  /// </summary>
  /// <AutoGenerate>Yes</AutoGenerate>
  [Table("tbStaffLoanRequestProcessing", Schema = "dbo")]
  public partial class StaffLoanRequestProcessing
  {
    #region Properties

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _StaffLoanRequestFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _StaffLoanRequestProcessingActionFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _ActionBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime _DateStarted;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _DateCompleted;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes;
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
    private long _SysRowVersion;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysRef;

    private StaffLoanRequest _StaffLoanRequestStaffLoanRequestFK;
    private StaffLoanRequestProcessingAction _StaffLoanRequestProcessingActionStaffLoanRequestProcessingActionFK;
    private Employee _EmployeeActionBy;

    //General Properties
    public string _ModelName { get { return this.GetType().Name; } }
    public string _TableName { get { return this.GetType().GetCustomAttributes(typeof(TableAttribute), true).Cast<TableAttribute>().Single().Name; } }
    public string _SelectSQL { get { return "SELECT * FROM dbo.tbStaffLoanRequestProcessing"; } }
    #endregion Properties

    #region Custom ToString() function
    /// <summary>Method to override Default ToString() function. Please add/modify property name and value pairs.</summary>
    public override string ToString() { return ToStringUrlParameters(false).Replace("&", ", ").Replace("?", "").Replace("=", ": "); }
    /// <summary>Method to override Default ToString() function for JSON format string. Please add/modify property name and value pairs.</summary>
    public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("?", "{").Replace("=", ": ").Replace(": +", ":").Replace(": ", @""":"""); }
    /// <summary>Method to override Default ToString() function for URL parameters. Please add/modify property name and value pairs. Set withParents to false for Foreign Keys which are, by default, not included as Parent lookup-models.this method is created in such a way that string once converted to URL parameters also includes information about all referenced properties etc.</summary>
    public string ToStringUrlParameters(bool withParents = false) { return "?" + "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" + (StaffLoanRequestFK < 1 ? "" : withParents ? "StaffLoanRequestStaffLoanRequestFK=" + this.StaffLoanRequestStaffLoanRequestFK.ToStringUrlParameters(withParents) + "&" : "StaffLoanRequestFK=" + StaffLoanRequestFK.ToString() + "&") + (StaffLoanRequestProcessingActionFK < 1 ? "" : withParents ? "StaffLoanRequestProcessingActionStaffLoanRequestProcessingActionFK=" + this.StaffLoanRequestProcessingActionStaffLoanRequestProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "StaffLoanRequestProcessingActionFK=" + StaffLoanRequestProcessingActionFK.ToString() + "&") + (ActionBy < 1 ? "" : withParents ? "EmployeeActionBy=" + this.EmployeeActionBy.ToStringUrlParameters(withParents) + "&" : "ActionBy=" + ActionBy.ToString() + "&") + "DateStarted=" + DateStarted + "&" + (!DateCompleted.HasValue ? "" : "DateCompleted=" + DateCompleted.ToString()) + "&" + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes) + "&" + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString()) + "&" + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString()) + "&" + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString()) + "&" + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString()) + "&" + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "";
    }
    /// <summary>Method to override Default ToString() function for URL parameters. Please add/modify property name and value pairs. This method is created in such a way that string once converted to URL parameters doe NOT include information about any referenced properties etc.</summary>
    public string ToStringUrl() { return ToStringUrlParameters().Replace("&", ", ").Replace("?", "").Replace("=", ": "); }

    #endregion Custom ToString() function
    #region Foreign Key properties

    /// <summary>for ForeignKey property StaffLoanRequestStaffLoanRequestFK </summary>
    /// <remarks>for ForeignKey property StaffLoanRequestProcessingStaffLoanRequestFK </remarks>
    [ForeignKey("StaffLoanRequestFK")]
    [InverseProperty("StaffLoanRequestProcessingStaffLoanRequestFKs")]
    public virtual StaffLoanRequest StaffLoanRequestStaffLoanRequestFK
    {
      get
      {
        return this.StaffLoanRequestFK < 1 ? null : _StaffLoanRequestStaffLoanRequestFK ?? (_StaffLoanRequestStaffLoanRequestFK = DTO.StaffLoanRequest_X("SELECT * FROM tbStaffLoanRequest WHERE EntryID = " + this.StaffLoanRequestFK.ToString()).FirstOrDefault());
      }
    }
    /// <summary>for ForeignKey property StaffLoanRequestProcessingActionStaffLoanRequestProcessingActionFK </summary>
    /// <remarks>for ForeignKey property StaffLoanRequestProcessingStaffLoanRequestProcessingActionFK </remarks>
    [ForeignKey("StaffLoanRequestProcessingActionFK")]
    [InverseProperty("StaffLoanRequestProcessingStaffLoanRequestProcessingActionFKs")]
    public virtual StaffLoanRequestProcessingAction StaffLoanRequestProcessingActionStaffLoanRequestProcessingActionFK
    {
      get
      {
        return this.StaffLoanRequestProcessingActionFK < 1 ? null : _StaffLoanRequestProcessingActionStaffLoanRequestProcessingActionFK ?? (_StaffLoanRequestProcessingActionStaffLoanRequestProcessingActionFK = DTO.StaffLoanRequestProcessingAction_X("SELECT * FROM tbStaffLoanRequestProcessingAction WHERE EntryID = " + this.StaffLoanRequestProcessingActionFK.ToString()).FirstOrDefault());
      }
    }
    /// <summary>for ForeignKey property EmployeeActionBy </summary>
    /// <remarks>for ForeignKey property StaffLoanRequestProcessingActionBy </remarks>
    [InverseProperty("StaffLoanRequestProcessingActionBys")]
    [ForeignKey("ActionBy")]
    public virtual Employee EmployeeActionBy
    {
      get
      {
        return this.ActionBy < 1 ? null : _EmployeeActionBy ?? (_EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + this.ActionBy.ToString()).FirstOrDefault());
      }
    }

    #endregion Foreign Key properties
    #region Parametrized SQL

    /// <summary>Method to query return all rows (dbo.spData and dbo.tbStaffLoanRequestProcessing). Method required to enable Paging in paged view on dbo.tbStaffLoanRequestProcessing. Set search to empty string to use default WHERE clause or supply your own custom WHERE clause (eg. "WHERE columnname = 3"). Set pagNo or pageSize to 0 for all rows. RowNo is required for batch processing - do not remove. NOTE: Uses dbo.spData</summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "EXEC " + SysDataSP + " @Action = 'READ', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @PagNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @Search = " + Utils.valNull(search) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>Method to query single/specific row (dbo.spData and dbo.tbStaffLoanRequestProcessing). NOTE: Uses dbo.spData</summary>
    public static string RowFirst(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @Action = 'READ', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @PagNo = " + Utils.valNull(search) + ", @Search = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>Method to query single/specific row using Global Variable Last RowID (dbo.spData and dbo.tbStaffLoanRequestProcessing). NOTE: Uses dbo.spData</summary>
    public static string RowLast(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @Action = 'READ', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @PagNo = " + Utils.valNull(search) + ", @Search = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>Method to query single/specific row Previous RowID (dbo.spData and dbo.tbStaffLoanRequestProcessing). NOTE: Uses dbo.spData</summary>
    public static string RowPrevious(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @Action = 'READ', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @PagNo = " + Utils.valNull(search) + ", @Search = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>Method to query single/specific row Next RowID (dbo.spData and dbo.tbStaffLoanRequestProcessing). NOTE: Uses dbo.spData</summary>
    public static string RowNext(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @Action = 'READ', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @PagNo = " + Utils.valNull(search) + ", @Search = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    #endregion Parametrized SQL
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int ActionBy { get { return _ActionBy; } set { _ActionBy = value; } }
      public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
      public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
      public DateTime? DateCompleted { get { return _DateCompleted; } set { _DateCompleted = value; } }
      public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }
      public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
      public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
      public string Notes { get { return _Notes; } set { _Notes = value; } }
      public int StaffLoanRequestFK { get { return _StaffLoanRequestFK; } set { _StaffLoanRequestFK = value; } }
      public int StaffLoanRequestProcessingActionFK { get { return _StaffLoanRequestProcessingActionFK; } set { _StaffLoanRequestProcessingActionFK = value; } }
      public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
      public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
      public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
      public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public static string SysDataSP { get; set; }
  }

  /// <summary>
  /// Application: ERP-System
  /// Entity: StaffLoanRequestProcessing_Search
  /// Date: 09.4.2022 18:47:20
  /// </summary>
  /// <AutoGenerate>Yes</AutoGenerate>
  public partial class StaffLoanRequestProcessing_Search
  {
    #region Properties

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _StaffLoanRequestFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _StaffLoanRequestFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _StaffLoanRequestProcessingActionFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _StaffLoanRequestProcessingActionFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _ActionBy_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _ActionBy_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _DateStarted_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _DateStarted_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _DateCompleted_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _DateCompleted_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes_1;

    #endregion Properties

    #region Parametrized SQL

    /// <summary>Method to query dbo.spData and search or other WHERE clause in dbo.tbStaffLoanRequestProcessing. NOTE: Replace sample dbo.tbStaffLoanRequestProcessing.Search with name of your own Search Stored Procedure</summary>
    #if REPEAT // built in StaffLoanRequestProcessing_Search.cs
    public string Search()
    {
      return "EXEC " + SysDataSP + " @Action = 'READ', @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (this.EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true) : "") + (!this.EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true)) + (!this.StaffLoanRequestFK_1.HasValue ? "" : ", @StaffLoanRequestFK_1 = " + Utils.valNull(this.StaffLoanRequestFK_1.ToString(), true)) + (!this.StaffLoanRequestFK_2.HasValue ? "" : ", @StaffLoanRequestFK_2 = " + Utils.valNull(this.StaffLoanRequestFK_2.ToString(), true)) + (!this.StaffLoanRequestProcessingActionFK_1.HasValue ? "" : ", @StaffLoanRequestProcessingActionFK_1 = " + Utils.valNull(this.StaffLoanRequestProcessingActionFK_1.ToString(), true)) + (!this.StaffLoanRequestProcessingActionFK_2.HasValue ? "" : ", @StaffLoanRequestProcessingActionFK_2 = " + Utils.valNull(this.StaffLoanRequestProcessingActionFK_2.ToString(), true)) + (!this.ActionBy_1.HasValue ? "" : ", @ActionBy_1 = " + Utils.valNull(this.ActionBy_1.ToString(), true)) + (!this.ActionBy_2.HasValue ? "" : ", @ActionBy_2 = " + Utils.valNull(this.ActionBy_2.ToString(), true)) + (!this.DateStarted_1.HasValue ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) + (!this.DateStarted_2.HasValue ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) + (!this.DateCompleted_1.HasValue ? "" : ", @DateCompleted_1 = " + Utils.valNull(Utils.ToDateString(DateCompleted_1))) + (!this.DateCompleted_2.HasValue ? "" : ", @DateCompleted_2 = " + Utils.valNull(Utils.ToDateString(DateCompleted_2))) + (this.Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false));
    }
    #endif
    #endregion Parametrized SQL
  }
}
