namespace ErpWeb.Services.Models
{
  using System.Linq;
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Data.SqlClient;
  using ErpWeb.Services.MyCode;
  
  #region Models
  
  [Table("tbPropertyOwnershipChangeProcessingException", Schema="dbo")]
  public class PropertyOwnershipChangeProcessingException  
  {
  	public PropertyOwnershipChangeProcessingException() { }
  
    public string _ModelName { get { return "PropertyOwnershipChangeProcessingException"; } }
    public string _TableName { get { return "tbPropertyOwnershipChangeProcessingException"; } }
    public string _SelectSQL { get { return "[spPropertyOwnershipChangeProcessingException_Selects]"; } }
  
    #region Properties
  	public int EntryID { get; set; }  
  	public int PropertyOwnershipChangeFK { get; set; }  
  	public int ExceptionTypeFK { get; set; }  
  	public DateTime DateRaised { get; set; }  
  	public DateTime? DateResolved { get; set; }  
  	public string ExceptionNotes { get; set; }  
  	public string ResolutionNotes { get; set; }  
  	public int? CreatedBy { get; set; }  
  	public DateTime? CreatedOn { get; set; }  
  	public int? UpdatedBy { get; set; }  
  	public DateTime? UpdatedOn { get; set; }  
  	public bool IsDeleted { get; set; }  
  	public long SysRowVersion { get; set; }  
  	public string SysRef { get; set; }  
    #endregion
  
    #region ViewModel
    public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", ""); }
    public string ToStringJson(bool withParents=true) { return ToStringUrlParameters(withParents).Replace("?","{").Replace("&",",").Replace("=",":").Replace("[","{").Replace("]","}"); }
    public string ToStringUrlParameters(bool withParents=false)
    {
      string urlStr = "?";
      urlStr += EntryID < 1 ? "" : "&EntryID=" + EntryID +""; 
      urlStr += PropertyOwnershipChangeFK < 1 ? "" : (withParents ? "&PropertyOwnershipChangePropertyOwnershipChangeFK=[" + PropertyOwnershipChangePropertyOwnershipChangeFK.ToStringUrlParameters(withParents) + "]" : "&PropertyOwnershipChangeFK=" + PropertyOwnershipChangeFK +""); 
      urlStr += ExceptionTypeFK < 1 ? "" : (withParents ? "&ExceptionTypeExceptionTypeFK=[" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "]" : "&ExceptionTypeFK=" + ExceptionTypeFK +""); 
      urlStr += "&DateRaised=" + DateRaised +""; 
      urlStr += !DateResolved.HasValue ? "" : "&DateResolved=" + DateResolved +""; 
      urlStr += String.IsNullOrEmpty(ExceptionNotes) ? "" : "&ExceptionNotes=" + ExceptionNotes +""; 
      urlStr += String.IsNullOrEmpty(ResolutionNotes) ? "" : "&ResolutionNotes=" + ResolutionNotes +""; 
      urlStr += !CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy +""; 
      urlStr += !CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn +""; 
      urlStr += !UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy +""; 
      urlStr += !UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn +""; 
      urlStr += "&IsDeleted=" + IsDeleted; 
      urlStr += "&SysRowVersion=" + SysRowVersion +""; 
      urlStr += String.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef +""; 
      urlStr += ""; 
      return urlStr;
    }
    public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
    #endregion
    #region LinkedModels
    private PropertyOwnershipChange _PropertyOwnershipChangePropertyOwnershipChangeFK;
    [ForeignKey("PropertyOwnershipChangeFK")]
    [InverseProperty("PropertyOwnershipChangeProcessingExceptionPropertyOwnershipChangeFKs")]
    public virtual PropertyOwnershipChange PropertyOwnershipChangePropertyOwnershipChangeFK 
    { 
    	get 
    	{ 
    		if (PropertyOwnershipChangeFK < 1)
    		  return null;
    		if (_PropertyOwnershipChangePropertyOwnershipChangeFK == null)
    		  _PropertyOwnershipChangePropertyOwnershipChangeFK = DTO.PropertyOwnershipChange_X("SELECT * FROM tbPropertyOwnershipChange WHERE EntryID=" + PropertyOwnershipChangeFK).FirstOrDefault();
    		return _PropertyOwnershipChangePropertyOwnershipChangeFK;
    	} 
    }
  
    private ExceptionType _ExceptionTypeExceptionTypeFK;
    [InverseProperty("PropertyOwnershipChangeProcessingExceptionExceptionTypeFKs")]
    [ForeignKey("ExceptionTypeFK")]
    public virtual ExceptionType ExceptionTypeExceptionTypeFK 
    { 
    	get 
    	{ 
    		if (ExceptionTypeFK < 1)
    		  return null;
    		if (_ExceptionTypeExceptionTypeFK == null)
    		  _ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID=" + ExceptionTypeFK).FirstOrDefault();
    		return _ExceptionTypeExceptionTypeFK;
    	} 
    }
    #endregion
    #region Queries
    public static string SysDataSP { private get; set; } = "spPropertyOwnershipChangeProcessingException_Selects"; // Stored Procedure to use
  
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
      return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=\"" + MyCode.Utils.valNull(search) + "\", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
  
  	public static string RowFirst (int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=\"" + MyCode.Utils.valNull(search) + "\", @FirstPage=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  
  	public static string RowLast (int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=\"" + MyCode.Utils.valNull(search) + "\", @LastPage=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  
  	public static string RowPrevious (int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=\"" + MyCode.Utils.valNull(search) + "\", @PreviousPage=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  
  	public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=\"" + MyCode.Utils.valNull(search) + "\", @NextPage=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  
    #endregion
  }
  
  
  // This is used for Search queries only
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class PropertyOwnershipChangeProcessingException_Search     
  {
  	public string SysDataSP { private get; set; } = "spPropertyOwnershipChangeProcessingException_Selects"; // Stored Procedure to use
  	#if REPEAT // built in PropertyOwnershipChangeProcessingException.Search.cs
  	public int? EntryID_1 { get; set; }  
    public int? EntryID_2 { get; set; }  
  	public int? PropertyOwnershipChangeFK_1 { get; set; }  
    public int? PropertyOwnershipChangeFK_2 { get; set; }  
  	public int? ExceptionTypeFK_1 { get; set; }  
    public int? ExceptionTypeFK_2 { get; set; }  
  	public DateTime? DateRaised_1 { get; set; }  
    public DateTime? DateRaised_2 { get; set; }  
  	public DateTime? DateResolved_1 { get; set; }  
    public DateTime? DateResolved_2 { get; set; }  
  	public string ExceptionNotes_1 { get; set; }  
  	public string ResolutionNotes_1 { get; set; }  
  	#endif
  
    #if REPEAT // built in PropertyOwnershipChangeProcessingException.Search.cs
    public string Search()
    {
      return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
      (EntryID_1.HasValue ? ", @EntryID1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + 
      (EntryID_2.HasValue ? ", @EntryID2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + 
      (PropertyOwnershipChangeFK_1.HasValue ? ", @PropertyOwnershipChangeFK1=" + MyCode.Utils.valNull(PropertyOwnershipChangeFK_1.ToString(), true) : "") + 
      (PropertyOwnershipChangeFK_2.HasValue ? ", @PropertyOwnershipChangeFK2=" + MyCode.Utils.valNull(PropertyOwnershipChangeFK_2.ToString(), true) : "") + 
      (ExceptionTypeFK_1.HasValue ? ", @ExceptionTypeFK1=" + MyCode.Utils.valNull(ExceptionTypeFK_1.ToString(), true) : "") + 
      (ExceptionTypeFK_2.HasValue ? ", @ExceptionTypeFK2=" + MyCode.Utils.valNull(ExceptionTypeFK_2.ToString(), true) : "") + 
      (DateRaised_1.HasValue ? ", @DateRaised1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRaised_1)) : "") + 
      (DateRaised_2.HasValue ? ", @DateRaised2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRaised_2)) : "") + 
      (DateResolved_1.HasValue ? ", @DateResolved1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResolved_1)) : "") + 
      (DateResolved_2.HasValue ? ", @DateResolved2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResolved_2)) : "") + 
      (ExceptionNotes_1 != null ? ", @ExceptionNotes=\"" + MyCode.Utils.valNull(ExceptionNotes_1, false) : "") + 
      (ResolutionNotes_1 != null ? ", @ResolutionNotes=\"" + MyCode.Utils.valNull(ResolutionNotes_1, false) : "");
    }
    #endif
  }
  
  [Table("tbPayrollManager", Schema="dbo")]
  public partial class PayrollManager  
  {
  	public PayrollManager() { }
  
    #if REPEAT // built in PayrollManager.cs
    public string _ModelName { get { return "PayrollManager"; } }
    public string _TableName { get { return "tbPayrollManager"; } }
    public string _SelectSQL { get { return "[spPayrollManager_Selects]"; } }
    #endif
  
    #region Properties
  	#if REPEAT // built in PayrollManager.cs
  	public int EntryID { get; set; }  
  	public int UserDataFK { get; set; }  
  	public int DepartmentFK { get; set; }  
  	public DateTime StartDate { get; set; }  
  	public DateTime? EndDate { get; set; }  
  	public int? CreatedBy { get; set; }  
  	public DateTime? CreatedOn { get; set; }  
  	public int? UpdatedBy { get; set; }  
  	public DateTime? UpdatedOn { get; set; }  
  	public bool IsDeleted { get; set; }  
  	public long SysRowVersion { get; set; }  
  	public string SysRef { get; set; }  
  	#endif
    #endregion
  
    #region ViewModel
    #if REPEAT // built in PayrollManager.cs
    public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", ""); }
    public string ToStringJson(bool withParents=true) { return ToStringUrlParameters(withParents).Replace("?","{").Replace("&",",").Replace("=",":").Replace("[","{").Replace("]","}"); }
    #endif
    public string ToStringUrlParameters(bool withParents=false)
    {
      string urlStr = "?";
      urlStr += EntryID < 1 ? "" : "&EntryID=" + EntryID +""; 
      urlStr += UserDataFK < 1 ? "" : (withParents ? "&UserDataUserDataFK=[" + UserDataUserDataFK.ToStringUrlParameters(withParents) + "]" : "&UserDataFK=" + UserDataFK +""); 
      urlStr += DepartmentFK < 1 ? "" : (withParents ? "&DepartmentDepartmentFK=[" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "]" : "&DepartmentFK=" + DepartmentFK +""); 
      urlStr += "&StartDate=" + StartDate +""; 
      urlStr += !EndDate.HasValue ? "" : "&EndDate=" + EndDate +""; 
      urlStr += !CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy +""; 
      urlStr += !CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn +""; 
      urlStr += !UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy +""; 
      urlStr += !UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn +""; 
      urlStr += !IsDeleted ? "" : "&IsDeleted=" + IsDeleted +""; 
      urlStr += SysRowVersion == 0 ? "" : "&SysRowVersion=" + SysRowVersion +""; 
      urlStr += String.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef +""; 
      urlStr += ""; 
      return urlStr;
    }
    #if REPEAT // built in PayrollManager.cs
    public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
    #endif
    #endregion
    #region LinkedModels
    private UserData _UserDataUserDataFK;
    #if REPEAT // built in PayrollManager.cs
    [ForeignKey("UserDataFK")]
    [InverseProperty("PayrollManagerUserDataFKs")]
    public virtual UserData UserDataUserDataFK 
    { 
    	get 
    	{ 
    		if (UserDataFK < 1)
    		  return null;
    		if (_UserDataUserDataFK == null)
    		  _UserDataUserDataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + UserDataFK).FirstOrDefault();
    		return _UserDataUserDataFK;
    	} 
    }
    #endif
  
    private Department _DepartmentDepartmentFK;
    #if REPEAT // built in PayrollManager.cs
    [InverseProperty("PayrollManagerDepartmentFKs")]
    [ForeignKey("DepartmentFK")]
    public virtual Department DepartmentDepartmentFK 
    { 
    	get 
    	{ 
    		if (DepartmentFK < 1)
    		  return null;
    		if (_DepartmentDepartmentFK == null)
    		  _DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + DepartmentFK).FirstOrDefault();
    		return _DepartmentDepartmentFK;
    	} 
    }
    #endif
    #endregion
    #region Queries
    public static string SysDataSP { private get; set; } = "spPayrollManager_Selects"; // Stored Procedure to use
  
    #if REPEAT // built in PayrollManager.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
      return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=\"" + MyCode.Utils.valNull(search) + "\", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    #endif
  
  	#if REPEAT // built in PayrollManager.cs
  	public static string RowFirst (int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=\"" + MyCode.Utils.valNull(search) + "\", @FirstPage=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  	#endif
  
  	#if REPEAT // built in PayrollManager.cs
  	public static string RowLast (int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=\"" + MyCode.Utils.valNull(search) + "\", @LastPage=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  	#endif
  
  	#if REPEAT // built in PayrollManager.cs
  	public static string RowPrevious (int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=\"" + MyCode.Utils.valNull(search) + "\", @PreviousPage=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  	#endif
  
  	#if REPEAT // built in PayrollManager.cs
  	public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=\"" + MyCode.Utils.valNull(search) + "\", @NextPage=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  	#endif
  
    #endregion
  }
  
  #endregion
  
  #region Stored Procedures
  
  #endregion
}
