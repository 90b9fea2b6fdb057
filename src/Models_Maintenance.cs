using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region Maintenance_Search
    public partial class Maintenance_Search {
	    #if REPEAT // built in Maintenance_Search.Fields.cs
	    public Maintenance_Search(){}
	    public string SysDataSP { set; private get; } = "dbo.Sys_Data";
	    #endif
	    #region Fields To Filter

	    #if REPEAT // built in Maintenance_Search.Fields.cs
	    private int? _EntryID_1;
	    private int? _EntryID_2;
	    private int? _ChatUserFK_1;
	    private int? _ChatUserFK_2;
	    private int? _CourierAddressFK_1;
	    private int? _CourierAddressFK_2;
	    private int? _MaintenanceTypeFK_1;
	    private int? _MaintenanceTypeFK_2;
	    private DateTime? _DateReported_1;
	    private DateTime? _DateReported_2;
	    private int? _ReportCount_1;
	    private int? _ReportCount_2;
	    private int? _UrgencyFK_1;
	    private int? _UrgencyFK_2;
	    #endif
	    private string _Notes_1;
	    private string _Notes_2;

	    #endregion

	    #region Search Sql

	    /**----------------------------------------------------------------------------------
	    * This Search Method generates the SQL for the Search Query 
	    * Based On What Has Been Provided On The UI And Passed To This Object
	    * 
	    * If Nothing Is Passed, No Filtering Will Be Applied   
	    * 
	    */
	    public string Search()
	    {
		    return
			    " Select *  From " + SysDataSP + "() " +
			    " Where UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + 
			    "' And SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + 

			    (EntryID_1.HasValue ? " And [EntryID] >= " + Utils.valNull(EntryID_1.ToString(), true) : "") +
			    (EntryID_2.HasValue ? " And [EntryID] <= " + Utils.valNull(EntryID_2.ToString(), true) : "") +
			    (ChatUserFK_1.HasValue ? " And [ChatUserFK] >= " + Utils.valNull(ChatUserFK_1.ToString(), true) : "") +
			    (ChatUserFK_2.HasValue ? " And [ChatUserFK] <= " + Utils.valNull(ChatUserFK_2.ToString(), true) : "") +
			    (CourierAddressFK_1.HasValue ? " And [CourierAddressFK] >= " + Utils.valNull(CourierAddressFK_1.ToString(), true) : "") +
			    (CourierAddressFK_2.HasValue ? " And [CourierAddressFK] <= " + Utils.valNull(CourierAddressFK_2.ToString(), true) : "") +
			    (MaintenanceTypeFK_1.HasValue ? " And [MaintenanceTypeFK] >= " + Utils.valNull(MaintenanceTypeFK_1.ToString(), true) : "") +
			    (MaintenanceTypeFK_2.HasValue ? " And [MaintenanceTypeFK] <= " + Utils.valNull(MaintenanceTypeFK_2.ToString(), true) : "") +
			    (DateReported_1.HasValue ? " And [DateReported] >= " + Utils.valNull(Utils.ToDateString(DateReported_1)) : "") +
			    (DateReported_2.HasValue ? " And [DateReported] <= " + Utils.valNull(Utils.ToDateString(DateReported_2)) : "") +
			    (ReportCount_1.HasValue ? " And [ReportCount] >= " + Utils.valNull(ReportCount_1.ToString(), true) : "") +
			    (ReportCount_2.HasValue ? " And [ReportCount] <= " + Utils.valNull(ReportCount_2.ToString(), true) : "") +
			    (UrgencyFK_1.HasValue ? " And [UrgencyFK] >= " + Utils.valNull(UrgencyFK_1.ToString(), true) : "") +
			    (UrgencyFK_2.HasValue ? " And [UrgencyFK] <= " + Utils.valNull(UrgencyFK_2.ToString(), true) : "")
			    ;
	    }

	    #endregion

	    #region Overloaded Properties

	    [Display(Name = "EntryID")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? EntryID_1
	    {
		    get { return _EntryID_1; }
		    set { _EntryID_1 = value; }
	    }

	    [Display(Name = "ChatUserFK")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? ChatUserFK_1
	    {
		    get { return _ChatUserFK_1; }
		    set { _ChatUserFK_1 = value; }
	    }

	    [Display(Name = "CourierAddressFK")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? CourierAddressFK_1
	    {
		    get { return _CourierAddressFK_1; }
		    set { _CourierAddressFK_1 = value; }
	    }

	    [Display(Name = "MaintenanceTypeFK")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? MaintenanceTypeFK_1
	    {
		    get { return _MaintenanceTypeFK_1; }
		    set { _MaintenanceTypeFK_1 = value; }
	    }

	    [Display(Name = "DateReported")]
	    [DataType(DataType.Date)]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    public DateTime? DateReported_1
	    {
		    get { return _DateReported_1; }
		    set { _DateReported_1 = value; }
	    }

	    [Display(Name = "ReportCount")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? ReportCount_1
	    {
		    get { return _ReportCount_1; }
		    set { _ReportCount_1 = value; }
	    }

	    [Display(Name = "UrgencyFK")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? UrgencyFK_1
	    {
		    get { return _UrgencyFK_1; }
		    set { _UrgencyFK_1 = value; }
	    }

	    [Display(Name = "Notes")]
	    [MaxLength(2000)]
	    public string Notes_1
	    {
		    get { return _Notes_1; }
		    set { _Notes_1 = value; }
	    }

	    [Display(Name = "EntryID")]
	    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? EntryID_2
	    {
		    get { return _EntryID_2; }
		    set { _EntryID_2 = value; }
	    }

	    [Display(Name = "ChatUserFK")]
	    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ChatUserFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? ChatUserFK_2
	    {
		    get { return _ChatUserFK_2; }
		    set { _ChatUserFK_2 = value; }
	    }

	    [Display(Name = "CourierAddressFK")]
	    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CourierAddressFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? CourierAddressFK_2
	    {
		    get { return _CourierAddressFK_2; }
		    set { _CourierAddressFK_2 = value; }
	    }

	    [Display(Name = "MaintenanceTypeFK")]
	    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "MaintenanceTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? MaintenanceTypeFK_2
	    {
		    get { return _MaintenanceTypeFK_2; }
		    set { _MaintenanceTypeFK_2 = value; }
	    }

	    [Display(Name = "DateReported")]
	    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateReported_1", ErrorMessage = "End value must be greater than or equal to start value")]
	    [DataType(DataType.Date)]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    public DateTime? DateReported_2
	    {
		    get { return _DateReported_2; }
		    set { _DateReported_2 = value; }
	    }

	    [Display(Name = "ReportCount")]
	    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ReportCount_1", ErrorMessage = "End value must be greater than or equal to start value")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? ReportCount_2
	    {
		    get { return _ReportCount_2; }
		    set { _ReportCount_2 = value; }
	    }

	    [Display(Name = "UrgencyFK")]
	    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "UrgencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? UrgencyFK_2
	    {
		    get { return _UrgencyFK_2; }
		    set { _UrgencyFK_2 = value; }
	    }

	    [Display(Name = "Notes")]
	    [MaxLength(2000)]
	    public string Notes_2
	    {
		    get { return _Notes_2; }
		    set { _Notes_2 = value; }
	    }

	    #endregion
    } 
    #endregion

    #region Models
    [Table("tbMaintenanceAction", Schema = "dbo")]
    public partial class MaintenanceAction
    {
	    public MaintenanceAction()
	    {
	    }

	    #if REPEAT // built in MaintenanceAction.cs
	    public static string SysDataSP { set; private get; } = "dbo.Sys_Data";
	    #endif

	    #region Properties

	    #if REPEAT // built in MaintenanceAction.cs
	    public string _ModelName { get { return "MaintenanceAction"; } }
	    public string _TableName { get { return "tbMaintenanceAction"; } }
	    public string _SelectSQL { get { return "Select * From [dbo].[tbMaintenanceAction]"; } }
	    #endif

	    [Key]
	    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	    [Display(Name = "Id")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int EntryID { get; set; }

	    [Display(Name = "Maintenance Action Name")]
	    [MaxLength(150)]
	    [Required]
	    public string MaintenanceActionName { get; set; }

	    [Display(Name = "Created By")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? CreatedBy { get; set; }

	    [Display(Name = "Created On")]
	    [DataType(DataType.Date)]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    public DateTime? CreatedOn { get; set; }

	    [Display(Name = "Updated By")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? UpdatedBy { get; set; }

	    [Display(Name = "Updated On")]
	    [DataType(DataType.Date)]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    public DateTime? UpdatedOn { get; set; }

	    [Display(Name = "Deleted?")]
	    [Required]
	    public bool IsDeleted { get; set; }

	    [Display(Name = "Sys Row Version")]
	    [HiddenInput()]
	    public long SysRowVersion { get; set; }

	    #endregion

	    #region ToString Methods Overloading

	    /// <summary>
	    /// Most Used Call For URLs
	    /// </summary>
	    public override string ToString()
	    {	//  All the parameters
		    return ToStringUrlParameters()
			    .Replace("{", "%7b")  // instead of System.Web.HttpUtility.UrlEncode
			    .Replace("}", "%7d")
			    .Replace("\"", "");   // Remove Double Quotes
	    }
	
	    public string ToStringJson(bool withParents = true)
	    {
		    return ToStringUrlParameters(withParents)
			    .Replace("{", "%7b")  // instead of System.Web.HttpUtility.UrlEncode
			    .Replace("}", "%7d")
			    .Replace("/?", "^")   // Not really needed but just to save space
			    .Replace("&amp;", ".")   // Not really needed but just to save space
			    .Replace("&", ".")   // Not really needed but just to save space
			    ;
	    }
	    /// <summary>
	    /// For Querystring Parameters
	    /// </summary>
	    #if REPEAT // built in MaintenanceAction.cs
	    public string ToStringUrlParameters(bool withParents = false)
	    {
		    return "?" +

		    "&EntryID=" + (EntryID<1 ? "" : EntryID.ToString() + "") +

		    "&MaintenanceActionName=" + (!String.IsNullOrEmpty(MaintenanceActionName) ? "" + MaintenanceActionName + "" : "") +

		    "&CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString() + "") +

		    "&CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString() + "") +

		    "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString() + "") +

		    "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString() + "") +

		    "&IsDeleted=" + IsDeleted  +

		    "&SysRowVersion=" + SysRowVersion  +

		    "";
	    }
	    #endif
	    /// <summary>
	    /// For Url Parameters, do not wrap between Quotes
	    /// </summary>
	    public string ToStringUrl()
	    {
		    return ToStringUrlParameters()
			    .Replace("?", "")    // Remove the ? Seperator
			    .Replace("#", "")
			    .Replace("\"", "")   // Remove Double Quotes
			    ;
	    }

	    #endregion

	    #region Navigation Properties

	    public virtual async Task<ICollection<MaintenanceProgress>> MaintenanceProgressMaintenanceActionFKs(string sqlFilter = "")
	    {
	    	if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
		    if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = " and " + sqlFilter;
		    return await DTO.MaintenanceProgress("SELECT * FROM viewMaintenanceProgress WHERE MaintenanceActionFK = " + EntryID + sqlFilter + " ");
	    }

	    #endregion

	    #region Sql Methods

	    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
	    {
		    return " Select *  From " + SysDataSP + "() " +
			    " Where UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) +
			    "' And SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) +
			    "' And Search = " + Utils.valNull(search) +
			    " And PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
			    " And PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
	    }

	    public static string RowFirst(int id, string search = "")
	    {
		    return " Select *  From " + SysDataSP + "() " +
			    " Where UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) +
			    "' And SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) +
			    "' And Search = " + Utils.valNull(search) +
			    " And RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
	    }

	    public static string RowLast(int id, string search = "")
	    {
		    return " Select *  From " + SysDataSP + "() " +
			    " Where UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) +
			    "' And SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) +
			    "' And Search = " + Utils.valNull(search) +
			    " And RowLast = " + id.ToString(CultureInfo.InvariantCulture);
	    }

	    public static string RowPrevious(int id, string search = "")
	    {
		    return " Select *  From " + SysDataSP + "() " +
			    " Where UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) +
			    "' And SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) +
			    "' And Search = " + Utils.valNull(search) +
			    " And RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
	    }

	    public static string RowNext(int id, string search = "")
	    {
		    return " Select *  From " + SysDataSP + "() " +
			    " Where UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) +
			    "' And SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) +
			    "' And Search = " + Utils.valNull(search) +
			    " And RowNext = " + id.ToString(CultureInfo.InvariantCulture);
	    }

	    #endregion
    }
    #endregion
}
