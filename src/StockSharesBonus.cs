using System.Linq;
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbStockSharesBonus", Schema = "dbo")]
    public partial class StockSharesBonus
    {
    #region "Model"

	public StockSharesBonus() { }

	#region "== Fields =="

	    [Display(Name = "Id")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Key]
	    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	    public int EntryID {get; set;}    
	    
	    [ForeignKey("StockSharesStockSharesFK")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Stock Shares")]
        [Required]
	    public int StockSharesFK {get; set;}    
	    
	    [DataType(DataType.Currency)]
	    [DisplayFormat(DataFormatString = "{0:0.000000}" , ApplyFormatInEditMode=true)]
        [Display(Name = "Bonus Factor")]
        [Required]
	    public decimal BonusFactor {get; set;}    
	    
	    [DataType(DataType.Date)]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name = "Bonus Date")]
        [Required]
	    public DateTime BonusDate {get; set;}    
	    
	    [MaxLength(150)]
        [Display(Name = "Notes")]
	    public string Notes {get; set;}    
	    
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
	    public int? CreatedBy {get; set;}    
	    
	    [DataType(DataType.Date)]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name = "Created On")]
	    public DateTime? CreatedOn {get; set;}    
	    
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
	    public int? UpdatedBy {get; set;}    
	    
	    [DataType(DataType.Date)]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name = "Updated On")]
	    public DateTime? UpdatedOn {get; set;}    
	    
	    
	    [Display(Name = "Deleted?")]
        [Required]
	    public bool IsDeleted {get; set;}    
	    
	    [HiddenInput]
	    [Display(Name = "Sys Row Version")]
	    public long SysRowVersion {get; set;}  
	    
	    [MaxLength(150)]
        [Display(Name = "Sys Ref")]
	    public string SysRef {get; set;}    
	
	
    #if REPEAT // built in StockSharesBonus-Ext.cs
    public string _ModelName { get { return "#StockSharesBonus#"; } }
    public string _TableName { get { return "#tbStockSharesBonus#"; } }
    public string _SelectSQL { get { return "#SELECT EntryID, StockSharesFK, BonusFactor, BonusDate, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef \r\nFROM tbStockSharesBonus\r\nWHERE 1=1#"; } }
    #endif
    public override string ToString()
    {
        return ToStringUrlParameters().Replace("&", "\" & vbcrlf & \"").
        Replace("#", "\"").Replace("<n>", "");
    }
    public string ToStringJson(bool withParents = true)
    {
        return ToStringUrlParameters(withParents).Replace("&", "\", \n\"").
        Replace("#", "\"").Replace("'null'", "null").
        Replace("=", "\":\"").Replace("<n>", "");
    }
    public string ToStringUrlParameters(bool withParents = false)
    {
        return "#" +
            "&EntryID=" + (EntryID < 1 ? "<n>" : EntryID.ToString() + "<n>") +
            (StockSharesFK < 1 ? "" : withParents ? "&StockSharesFK=" + "'TODO ('" + StockSharesStockSharesFK.ToStringUrlParameters(withParents) + "')" : "&StockSharesFK=" + StockSharesFK.ToString() + "<n>") +
            "&BonusFactor=" + (BonusFactor == 0 ? "<n>" : BonusFactor.ToString() + "<n>") +
            "&BonusDate=" + BonusDate.ToString() + "<n>" +
            "&Notes=" + (String.IsNullOrEmpty(Notes)  ? "null" : "'" + Notes + "<n>") +
            "&CreatedBy=" + (CreatedBy == null  ? "null" : CreatedBy.ToString() + "<n>") +
            "&CreatedOn=" + (CreatedOn == null  ? "null" : CreatedOn.ToString() + "<n>") +
            "&UpdatedBy=" + (UpdatedBy == null  ? "null" : UpdatedBy.ToString() + "<n>") +
            "&UpdatedOn=" + (UpdatedOn == null  ? "null" : UpdatedOn.ToString() + "<n>") +
            "&IsDeleted=" + "'" + IsDeleted.ToString() + "'<n>" +
            "&SysRowVersion=" + SysRowVersion.ToString() + "<n>" +
            "&SysRef=" + (String.IsNullOrEmpty(SysRef)  ? "null" : "'" + SysRef + "<n>") +
            "#";
    }
    #if REPEAT // built in StockSharesBonus-Ext.cs
    public string ToStringUrl()
    {
        return ToStringUrlParameters(false).Replace("#", "").Replace("#", "").Replace("<n>", "");
    }
    #endif

	#endregion

    #endregion

	#region "======== RELATIONSHIPS ========"


	public virtual async Task<ICollection<StockSharesHolding>> StockSharesHoldingStockSharesBonusFKs(string sqlFilter = "")
	{
		if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

        if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
        {
            sqlFilter = " AND " + sqlFilter;
        }
        return await DTO.StockSharesHolding("SELECT * FROM tbStockSharesHolding WHERE StockSharesBonusFK = " + EntryID.ToString() + sqlFilter);
	}

	#endregion

	#region "======== PARENT RELATIONSHIPS =========="


	#region  "-------------  StockSharesStockSharesFK "
	#if REPEAT // built in StockSharesBonus-Ext.cs
	[InverseProperty("StockSharesBonusStockSharesFKs")]
	[ForeignKey("StockSharesFK")]
	public virtual StockShares StockSharesStockSharesFK
	{
	    get
	    {
	        return StockSharesFK < 1 ? null : _StockSharesStockSharesFK != null ? _StockSharesStockSharesFK : _StockSharesStockSharesFK = DTO.StockShares_X("SELECT * FROM tbStockShares WHERE EntryID = " + StockSharesFK.ToString()).FirstOrDefault(); 
	    }
	}
	#endif
	private StockShares _StockSharesStockSharesFK;

	#endregion

    #endregion

    #region "======== SP =========="

    private static string _SysDataSP = "tmp_erp_SysData_StockSharesBonus";
    #if REPEAT // built in StockSharesBonus-Ext.cs
    public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " 'ALL'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + "," + pageNo.ToString() + "," + pageSize.ToString() + ""; }
    public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " 'ROW_1'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + "," + id.ToString() + ""; }
    public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " 'ROWLAST'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + "," + id.ToString() + ""; }
    public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " 'ROWPREVIOUS'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + "," + id.ToString() + ""; }
    public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " 'ROWNEXT'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + "," + id.ToString() + ""; }
    #endif

    #endregion

    }


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StockSharesBonus_Search
    {
    #region "Search Model"

    #region " Fields for STARTING Range "
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 {get; set;}

    [Display(Name = "StockSharesFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? StockSharesFK_1 {get; set;}

    [Display(Name = "BonusFactor")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.000000}" , ApplyFormatInEditMode=true)]
    public decimal? BonusFactor_1 {get; set;}

    [Display(Name = "BonusDate")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    public DateTime? BonusDate_1 {get; set;}

    [Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes_1 {get; set;}

    #endregion
    #region " Fields for ENDING Range "
    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_2 {get; set;}

    [GenericCompare(CompareToPropertyName = "StockSharesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "StockSharesFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? StockSharesFK_2 {get; set;}

    [GenericCompare(CompareToPropertyName = "BonusFactor_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "BonusFactor")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.000000}" , ApplyFormatInEditMode=true)]
    public decimal? BonusFactor_2 {get; set;}

    [GenericCompare(CompareToPropertyName = "BonusDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "BonusDate")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    public DateTime? BonusDate_2 {get; set;}

    [Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes_2 {get; set;}

    #endregion



    #region " Search SP"

    private string _SysDataSP = "tmp_erp_SysData_StockSharesBonus";
    public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
    public string Search() {
        return "EXEC " + SysDataSP + " 'SEARCH'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
        	(!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (!StockSharesFK_1.HasValue ? "" : ",@StockSharesFK_1=" + Utils.valNull(StockSharesFK_1.ToString(), true)) +
            (!StockSharesFK_2.HasValue ? "" : ",@StockSharesFK_2=" + Utils.valNull(StockSharesFK_2.ToString(), true)) +
            (!BonusFactor_1.HasValue ? "" : ",@BonusFactor_1=" + Utils.valNull(BonusFactor_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!BonusFactor_2.HasValue ? "" : ",@BonusFactor_2=" + Utils.valNull(BonusFactor_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!BonusDate_1.HasValue ? "" : ",@BonusDate_1=" + Utils.valNull(Utils.ToDateString(BonusDate_1))) +
            (!BonusDate_2.HasValue ? "" : ",@BonusDate_2=" + Utils.valNull(Utils.ToDateString(BonusDate_2))) +
            (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false)) +
            "";
    }
    #endregion


    #endregion
    }
}
