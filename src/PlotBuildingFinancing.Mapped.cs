using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Globalization;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
[Table("tbPlotBuildingFinancing", Schema = "dbo")]
public partial class PlotBuildingFinancing
{
    private PlotBuilding PlotBuildingMy;
    private Customer CustomerMyFinancingSourceFK;

    public PlotBuildingFinancing()
    {
    }

    [Display(Name = "Id"), Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int EntryID { get; set; }
    [Required, Display(Name = "Plot Building"), ForeignKey("PlotBuildingPlotBuildingFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int PlotBuildingFK { get; set; }
    [Required, Display(Name = "Financing Source"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int FinancingSourceFK { get; set; }
    [Required, Display(Name = "Amount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    public decimal Amount { get; set; }
    [Required, Display(Name = "Availability Date"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime AvailabilityDate { get; set; }
    [Required, Display(Name = "Financing Confirmed?")]
    public bool IsFinancingConfirmed { get; set; }
    [Display(Name = "Created By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CreatedBy { get; set; }
    [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? CreatedOn { get; set; }
    [Display(Name = "Updated By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy { get; set; }
    [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? UpdatedOn { get; set; }
    [Display(Name = "Deleted?"), Required]
    public bool IsDeleted { get; set; }
    [Display(Name = "Sys Row Version"), HiddenInput]
    public long SysRowVersion { get; set; }
    [Display(Name = "Sys Ref"), MaxLength(150)]
    public string SysRef { get; set; }

    [InverseProperty("PlotBuildingFinancingPlotBuildingFKs"), ForeignKey("PlotBuildingFK")]
    public virtual PlotBuilding PlotBuildingPlotBuildingFK
    {
        get
        {
            return PlotBuildingFK >= 1 ?
            PlotBuildingMy ?? (PlotBuildingMy = DTO.PlotBuilding_X("SELECT * FROM tbPlotBuilding WHERE EntryID=" + PlotBuildingFK.ToString()).FirstOrDefault()) : null;
        }
    }
            
    [InverseProperty("PlotBuildingFinancingFinancingSourceFKs"), ForeignKey("FinancingSourceFK")]
    public virtual Customer CustomerFinancingSourceFK
    {
        get
        {
            return FinancingSourceFK >= 1 ?
            CustomerMyFinancingSourceFK ?? (CustomerMyFinancingSourceFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + FinancingSourceFK.ToString()).FirstOrDefault()) : null;
        }
    }
            
    #region Staff Advanced Custom Code
    private static string _SysDataSP = "dbo.usp_tbPlotBuildingFinancing_ALL";
    public static string SysDataSP
    {
        private get { return _SysDataSP; }
        set { _SysDataSP = value; }
    }
        
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return @"exec " + SysDataSP
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
            + ",@Search = " + Utils.valNull(search)
            + ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
            + ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
            ;
    }
        
    public static string RowFirst(int id, string search = "")
    {
        return @"exec " + SysDataSP
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
            + ",@Search = " + Utils.valNull(search)
            + ",@First = " + id.ToString(CultureInfo.InvariantCulture)
            ;
    }
        
    public static string RowLast(int id, string search = "")
    {
        return @"exec " + SysDataSP
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
            + ",@Search = " + Utils.valNull(search)
            + ",@Last = " + id.ToString(CultureInfo.InvariantCulture)
            ;
    }
        
    public static string RowPrevious(int id, string search = "")
    {
        return @"exec " + SysDataSP
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
            + ",@Search = " + Utils.valNull(search)
            + ",@Previous = " + id.ToString(CultureInfo.InvariantCulture)
            ;
    }
        
    public static string RowNext(int id, string search = "")
    {
        return @"exec " + SysDataSP
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
            + ",@Search = " + Utils.valNull(search)
            + ",@Next = " + id.ToString(CultureInfo.InvariantCulture)
            ;
    }
    #endregion
    
    public string _ModelName => "PlotBuildingFinancing";
    public string _TableName => "tbPlotBuildingFinancing";
    public string _SelectSQL => // NOSONAR
        @"
SELECT
	this.EntryID,
	this.PlotBuildingFK,
	this.FinancingSourceFK,
	this.Amount,
	this.AvailabilityDate,
	this.IsFinancingConfirmed,
	this.CreatedBy,
	this.CreatedOn,
	this.UpdatedBy,
	this.UpdatedOn,
	this.IsDeleted,
	this.SysRowVersion,
	this.SysRef
FROM tbPlotBuildingFinancing this";
        
    #if REPEAT // built in PlotBuildingFinancing.cs
    public override string ToString()
    {
        return ToStringUrlParameters(false).Replace("this.", "").Replace("?", "").Replace(",", "");
    }
    #endif

    #if REPEAT // built in PlotBuildingFinancing.cs
    public string ToStringJson(bool withParents = true)
    {
        return ToStringUrlParameters(withParents).Replace("this.", "").Replace("?", "").Replace("\t", @"\t").Replace("\r", @"\r").Replace("\n", @"\n");
    }
    #endif
        
    public string ToStringUrlParameters(bool withParents = false)
    {
        return @"?"
            + (EntryID < 1 ? "" : @"&EntryID=" + EntryID.ToString() + ",")
            + (PlotBuildingFK < 1 ? "" : withParents ? @"&PlotBuilding=" + PlotBuildingPlotBuildingFK.ToStringUrlParameters(withParents) + ")" : @"&PlotBuildingFK=" + PlotBuildingFK.ToString() + ",")
            + (FinancingSourceFK < 1 ? "" : withParents ? @"&FinancingSource=" + CustomerFinancingSourceFK.ToStringUrlParameters(withParents) + ")" : @"&FinancingSourceFK=" + FinancingSourceFK.ToString() + ",")
            + (Amount == 0 ? "" : @"&Amount=" + Amount.ToString() + ",")
            + @"&AvailabilityDate=" + AvailabilityDate.ToString()
            + @"&IsFinancingConfirmed=" + IsFinancingConfirmed.ToString() + ","
            + (CreatedBy == null ? "" : @"&CreatedBy=" + CreatedBy.ToString() + ",")
            + (CreatedOn == null ? "" : @"&CreatedOn=" + CreatedOn.ToString() + ",")
            + (UpdatedBy == null ? "" : @"&UpdatedBy=" + UpdatedBy.ToString() + ",")
            + (UpdatedOn == null ? "" : @"&UpdatedOn=" + UpdatedOn.ToString() + ",")
            + @"&IsDeleted=" + IsDeleted.ToString()
            + @"&SysRowVersion=" + SysRowVersion.ToString() + ","
            + (string.IsNullOrEmpty(SysRef) ? "" : @"&SysRef=" + SysRef + ",")
            + "&"
            ;
    }

    #if REPEAT // built in PlotBuildingFinancing.cs
    public string ToStringUrl()
    {
        return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace(",", "");
    }
    #endif
}
}
