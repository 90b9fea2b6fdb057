namespace ErpWeb.Services.Models {
  using System.Linq;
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
  /// Categories 
  /// </summary>
  [Table("tbCategory", Schema = "dbo")]
  public partial class Category {
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<int> _ParentFK;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _CategoryName;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsHidden;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsDashboard;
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
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysRef;
    private static string _ModelNameStatic = "Category";
    public string _ModelName {
      get {
        return "Category";
      }
    }
    public string _TableName {
      get {
        return "tbCategory";
      }
    }
    public string _SelectSQL {
      get {
        return "SELECT TOP 1 * FROM [tbCategory]";
      }
    }
    public override string ToString() {
      return ToStringUrlParameters().Replace("\"", "'").Replace("{", "").Replace("}", "");
    }
    public string ToStringJson(bool withParents = true) {
      return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{", "").Replace("<br>", "\\n").Replace("#xD#", "").Replace("#xA#", "");
    }
    public string ToStringUrlParameters(bool withParents = false) {
      return @"&" + (this.EntryID < 1 ? @"" : @"ID=" + this.EntryID.ToString() + @"&")
      + (!this.ParentFK.HasValue ? "" : (!withParents ? @"ParentFK=" + this.ParentFK.ToString() + @"&" : @"Parent={" + this.CategoryParentFK.ToStringUrlParameters(withParents) + @"}&"))
      + (string.IsNullOrEmpty(this.CategoryName) ? "" : @"Category_N=" + this.CategoryName + @"&")
      + @"IsHidden=" + this.IsHidden.ToString() + @"&"
      + @"IsDashboard=" + this.IsDashboard.ToString() + @"&"
      + (!this.CreatedBy.HasValue ? "" : @"CreatedBy=" + this.CreatedBy.ToString() + @"&")
      + (!this.CreatedOn.HasValue ? "" : @"CreatedOn=" + this.CreatedOn.ToString() + @"&")
      + (!this.UpdatedBy.HasValue ? "" : @"UpdatedBy=" + this.UpdatedBy.ToString() + @"&")
      + (!this.UpdatedOn.HasValue ? "" : @"UpdatedOn=" + this.UpdatedOn.ToString() + @"&")
      + @"IsDeleted=" + this.IsDeleted.ToString() + @"&"
      + @"SysRowVersion=" + this.SysRowVersion.ToString() + @"&"
      + (string.IsNullOrEmpty(this.SysRef) ? "" : @"SysRef=" + this.SysRef.ToString() + @"&")
      + @"";
    }

    public string ToStringUrl() {
      return ToStringUrlParameters().Replace("&", "").Replace("SysRef", "").Replace("=", ": ");
    }
    private Category _CategoryParentFK;
    public virtual async Task<ICollection<Category>> CategoryParentFKs(string sqlFilter = "") {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      var x = DTO.Category_X("SELECT * FROM [dbo].[tbCategory] WHERE ParentFK=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
      return x;
    }
    public virtual async Task<ICollection<FAQ>> FAQCategoryFKs(string sqlFilter = "") {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      var x = DTO.FAQ_X("SELECT * FROM [dbo].[tbFAQ] WHERE CategoryFK=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
      return x;
    }
    public virtual async Task<ICollection<ObjectMenu>> ObjectMenuCategoryFKs(string sqlFilter = "") {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      var x = DTO.ObjectMenu_X("SELECT * FROM [dbo].[tbObjectMenu] WHERE CategoryFK=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
      return x;
    }
    public virtual async Task<ICollection<Objects>> ObjectsCategoryFKs(string sqlFilter = "") {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      var x = DTO.Objects_X("SELECT * FROM [dbo].[tbObjects] WHERE CategoryFK=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
      return x;
    }
    public virtual async Task<ICollection<XSysClientMenu>> XSysClientMenuCategoryFKs(string sqlFilter = "") {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      var x = DTO.XSysClientMenu_X("SELECT * FROM [dbo].[tbxSysClientMenu] WHERE CategoryFK=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
      return x;
    }
    public virtual async Task<ICollection<XSysMenuCategory>> XSysMenuCategoryCategoryFKs(string sqlFilter = "") {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      var x = DTO.XSysMenuCategory_X("SELECT * FROM [dbo].[tbxSysMenuCategory] WHERE CategoryFK=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
      return x;
    }

    [ForeignKey("ParentFK"), InverseProperty("CategoryParentFKs")]
    public virtual Category CategoryParentFK {
      get {
        return this.ParentFK.HasValue ? (this._CategoryParentFK ?? (this._CategoryParentFK = DTO.Category_X("SELECT * FROM tbCategory WHERE EntryID=" + this.ParentFK.ToString()).FirstOrDefault())) : null;
      }
    }

    /// <summary>
    /// Stores Procedure IqSelect All Execution
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
      return "EXEC " + MyCode.Consts.SysDataSP + " '#SelApp_IqGetAlltbCategory#', @AppUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
      + ", @SearchWord=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Stores Procedure IqSelect First Execution
    /// </summary>
    public static string RowFirst(int id, string search = "") {
      return "EXEC " + MyCode.Consts.SysDataSP + " '#SelApp_IqGetAlltbCategory#', @AppUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
        + ", @SearchWord=" + MyCode.Utils.valNull(search) + ", @PageNo=1, @PageSize=1, @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Stores Procedure IqSelect Last Execution
    /// </summary>
    public static string RowLast(int id, string search = "") {
      return "EXEC " + MyCode.Consts.SysDataSP + " '#SelApp_IqGetAlltbCategory#', @AppUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
        + ", @SearchWord=" + MyCode.Utils.valNull(search) + ", @_RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Stores Procedure IqSelect Previous Execution
    /// </summary>
    public static string RowPrevious(int id, string search = "") {
      return "EXEC " + MyCode.Consts.SysDataSP + " '#SelApp_IqGetAlltbCategory#', @AppUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
        + ", @SearchWord=" + MyCode.Utils.valNull(search) + ", @_RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Stores Procedure IqSelect Next Execution
    /// </summary>
    public static string RowNext(int id, string search = "") {
      return "EXEC " + MyCode.Consts.SysDataSP + " '#SelApp_IqGetAlltbCategory#', @AppUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
        + ", @SearchWord=" + MyCode.Utils.valNull(search) + ", @_RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public string CategoryName { get { return _CategoryName; } set { _CategoryName = value; } }
    public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    public bool IsDashboard { get { return _IsDashboard; } set { _IsDashboard = value; } }
    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    public bool IsHidden { get { return _IsHidden; } set { _IsHidden = value; } }
    public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
    public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
    public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
  } //partial Class Category

  ///<Summary>
  /// search object
  ///</Summary>
  public partial class Category_Search {
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<int> _EntryID_1;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<int> _ParentFK_1;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _CategoryName_1;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<bool> _IsHidden_1;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<bool> _IsDashboard_1;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<int> _EntryID_2;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<int> _ParentFK_2;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _CategoryName_2;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<bool> _IsHidden_2;
    [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<bool> _IsDashboard_2;
    private string _ModelName = "Category";

    public Category_Search() {}

    #if REPEAT // built in Category_Search.cs
    public string Search() {
      return "EXEC " + MyCode.Consts.SysDataSP + " '#SelApp_IqGetAlltbCategory#', @AppUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
        + (!this.EntryID_1.HasValue ? "" : @"AND (EntryID>=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
        + (!this.EntryID_2.HasValue ? "" : @"AND EntryID<=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
        + (!this.ParentFK_1.HasValue ? "" : @"AND _Parent.EntryID>=" + MyCode.Utils.valNull(this.ParentFK_1.ToString(), true))
        + (!this.ParentFK_2.HasValue ? "" : @"AND _Parent.EntryID<=" + MyCode.Utils.valNull(this.ParentFK_2.ToString(), true))
        + (this.CategoryName_1 == null ? "" : @" AND CategoryName LIKE '%' + " + MyCode.Utils.valNull(this.CategoryName_1, false) + " + '%'")
        + (!this.IsHidden_1.HasValue ? "" : @"AND IsHidden=" + MyCode.Utils.valNull(this.IsHidden_1.ToString(), true))
        + (!this.IsDashboard_1.HasValue ? "" : @"AND IsDashboard=" + MyCode.Utils.valNull(this.IsDashboard_1.ToString(), true));
    }
    #endif

  } //class Category_Search
}
