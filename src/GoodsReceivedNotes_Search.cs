using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class GoodsReceivedNotes_Search
    {
		
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1{get;set;}
		
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2{get;set;}
		
		[Display(Name = "InvoiceDetailsFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InvoiceDetailsFK_1{get;set;}
		
		[Display(Name = "InvoiceDetailsFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "InvoiceDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? InvoiceDetailsFK_2{get;set;}
		
		[Display(Name = "Quantity")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Quantity_1{get;set;}
		
		[Display(Name = "Quantity")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Quantity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? Quantity_2{get;set;}
		
		[Display(Name = "UnitsOfMeasureFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UnitsOfMeasureFK_1{get;set;}
		
		[Display(Name = "UnitsOfMeasureFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? UnitsOfMeasureFK_2{get;set;}
		
		[Display(Name = "DateReceived")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateReceived_1{get;set;}
		
		[Display(Name = "DateReceived")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateReceived_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateReceived_2{get;set;}
		
		[Display(Name = "ReceivedBy")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ReceivedBy_1{get;set;}
		
		[Display(Name = "ReceivedBy")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ReceivedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? ReceivedBy_2{get;set;}
		
		[Display(Name = "IsTestedOk")]
		public Boolean? IsTestedOk_1{get;set;}
		
		[Display(Name = "IsTestedOk")]
		public Boolean? IsTestedOk_2{get;set;}
		
		[Display(Name = "WarehouseFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WarehouseFK_1{get;set;}
		
		[Display(Name = "WarehouseFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WarehouseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? WarehouseFK_2{get;set;}
		
		[Display(Name = "ShelfLocation")]
		[MaxLength(150)]
		public string ShelfLocation_1{get;set;}
		
		[Display(Name = "ShelfLocation")]
		[MaxLength(150)]
		public string ShelfLocation_2{get;set;}
		
		[Display(Name = "BatchNo")]
		[MaxLength(150)]
		public string BatchNo_1{get;set;}
		
		[Display(Name = "BatchNo")]
		[MaxLength(150)]
		public string BatchNo_2{get;set;}
		
		[Display(Name = "ExpiryDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ExpiryDate_1{get;set;}
		
		[Display(Name = "ExpiryDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ExpiryDate_2{get;set;}
		
		[Display(Name = "AssetCode")]
		[MaxLength(100)]
		public string AssetCode_1{get;set;}
		
		[Display(Name = "AssetCode")]
		[MaxLength(100)]
		public string AssetCode_2{get;set;}
		
		[Display(Name = "SerialNo")]
		[MaxLength(150)]
		public string SerialNo_1{get;set;}
		
		[Display(Name = "SerialNo")]
		[MaxLength(150)]
		public string SerialNo_2{get;set;}
		
		[Display(Name = "AssetTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AssetTypeFK_1{get;set;}
		
		[Display(Name = "AssetTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AssetTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? AssetTypeFK_2{get;set;}
		
		[Display(Name = "ExpectedLifeSpanMonths")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ExpectedLifeSpanMonths_1{get;set;}
		
		[Display(Name = "ExpectedLifeSpanMonths")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ExpectedLifeSpanMonths_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? ExpectedLifeSpanMonths_2{get;set;}
		
		[Display(Name = "DepreciationRate")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public decimal? DepreciationRate_1{get;set;}
		
		[Display(Name = "DepreciationRate")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DepreciationRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? DepreciationRate_2{get;set;}
		
		[Display(Name = "PostingChartCostFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartCostFK_1{get;set;}
		
		[Display(Name = "PostingChartCostFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PostingChartCostFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? PostingChartCostFK_2{get;set;}
		
		[Display(Name = "PostingChartDepnFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartDepnFK_1{get;set;}
		
		[Display(Name = "PostingChartDepnFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PostingChartDepnFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? PostingChartDepnFK_2{get;set;}
		
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1{get;set;}
		
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2{get;set;}
		
		public string SysDataSP{private get;set;} = "dbo.dtp_GoodsReceivedNotes_SearchSysdata";

        #if REPEAT // built in Models.cs
        public string Search()
        {
			return "EXEC " + SysDataSP + " @CallerEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)+ ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!this.EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (!this.EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (!this.InvoiceDetailsFK_1.HasValue ? "" : ", @InvoiceDetailsFK_1 = " + Utils.valNull(InvoiceDetailsFK_1.ToString(), true)) + (!this.InvoiceDetailsFK_2.HasValue ? "" : ", @InvoiceDetailsFK_2 = " + Utils.valNull(InvoiceDetailsFK_2.ToString(), true)) + (!this.Quantity_1.HasValue ? "" : ", @Quantity_1 = " + Utils.valNull(Quantity_1.ToString(), true)) + (!this.Quantity_2.HasValue ? "" : ", @Quantity_2 = " + Utils.valNull(Quantity_2.ToString(), true)) + (!this.UnitsOfMeasureFK_1.HasValue ? "" : ", @UnitsOfMeasureFK_1 = " + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true)) + (!this.UnitsOfMeasureFK_2.HasValue ? "" : ", @UnitsOfMeasureFK_2 = " + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true)) + (!this.DateReceived_1.HasValue ? "" : ", @DateReceived_1 = " + Utils.valNull(DateReceived_1.ToDateString())) + (!this.DateReceived_2.HasValue ? "" : ", @DateReceived_2 = " + Utils.valNull(DateReceived_2.ToDateString())) + (!this.ReceivedBy_1.HasValue ? "" : ", @ReceivedBy_1 = " + Utils.valNull(ReceivedBy_1.ToString(), true)) + (!this.ReceivedBy_2.HasValue ? "" : ", @ReceivedBy_2 = " + Utils.valNull(ReceivedBy_2.ToString(), true)) + (!this.IsTestedOk_1.HasValue ? "" : ", @IsTestedOk_1 = " + Utils.valNull(IsTestedOk_1.ToString(), true)) + (!this.WarehouseFK_1.HasValue ? "" : ", @WarehouseFK_1 = " + Utils.valNull(WarehouseFK_1.ToString(), true)) + (!this.WarehouseFK_2.HasValue ? "" : ", @WarehouseFK_2 = " + Utils.valNull(WarehouseFK_2.ToString(), true)) + (this.ShelfLocation_1==null ? "" : ", @ShelfLocation_1 = " + Utils.valNull(ShelfLocation_1, false)) + (this.BatchNo_1==null ? "" : ", @BatchNo_1 = " + Utils.valNull(BatchNo_1, false)) + (!this.ExpiryDate_1.HasValue ? "" : ", @ExpiryDate_1 = " + Utils.valNull(ExpiryDate_1.ToDateString())) + (!this.ExpiryDate_2.HasValue ? "" : ", @ExpiryDate_2 = " + Utils.valNull(ExpiryDate_2.ToDateString())) + (this.AssetCode_1==null ? "" : ", @AssetCode_1 = " + Utils.valNull(AssetCode_1, false)) + (this.SerialNo_1==null ? "" : ", @SerialNo_1 = " + Utils.valNull(SerialNo_1, false)) + (!this.AssetTypeFK_1.HasValue ? "" : ", @AssetTypeFK_1 = " + Utils.valNull(AssetTypeFK_1.ToString(), true)) + (!this.AssetTypeFK_2.HasValue ? "" : ", @AssetTypeFK_2 = " + Utils.valNull(AssetTypeFK_2.ToString(), true)) + (!this.ExpectedLifeSpanMonths_1.HasValue ? "" : ", @ExpectedLifeSpanMonths_1 = " + Utils.valNull(ExpectedLifeSpanMonths_1.ToString(), true)) + (!this.ExpectedLifeSpanMonths_2.HasValue ? "" : ", @ExpectedLifeSpanMonths_2 = " + Utils.valNull(ExpectedLifeSpanMonths_2.ToString(), true)) + (!this.DepreciationRate_1.HasValue ? "" : ", @DepreciationRate_1 = " + Utils.valNull(DepreciationRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!this.DepreciationRate_2.HasValue ? "" : ", @DepreciationRate_2 = " + Utils.valNull(DepreciationRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!this.PostingChartCostFK_1.HasValue ? "" : ", @PostingChartCostFK_1 = " + Utils.valNull(PostingChartCostFK_1.ToString(), true)) + (!this.PostingChartCostFK_2.HasValue ? "" : ", @PostingChartCostFK_2 = " + Utils.valNull(PostingChartCostFK_2.ToString(), true)) + (!this.PostingChartDepnFK_1.HasValue ? "" : ", @PostingChartDepnFK_1 = " + Utils.valNull(PostingChartDepnFK_1.ToString(), true)) + (!this.PostingChartDepnFK_2.HasValue ? "" : ", @PostingChartDepnFK_2 = " + Utils.valNull(PostingChartDepnFK_2.ToString(), true)) + (this.Notes_1==null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false));
        }
        #endif
    }
}
