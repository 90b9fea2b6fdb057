using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
namespace  ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class FuelVoucherAllocation_Search
    {
		#region Properties
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = ("EntryID"))]
		public Int32? EntryID_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = ("EmployeeVehicleFK"))]
		public Int32? EmployeeVehicleFK_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = ("FuelTypeFK"))]
		public Int32? FuelTypeFK_1 { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = ("{0:dd-MMM-yyyy}"))]
		[Display(Name = ("StartDate"))]
		public DateTime? StartDate_1 { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = ("{0:dd-MMM-yyyy}"))]
		[Display(Name = ("ExpiryDate"))]
		public DateTime? ExpiryDate_1 { get; set; }
		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = ("{0:0.00}"))]
		[Display(Name = ("AmountAllocated"))]
		public decimal? AmountAllocated_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = ("Mileage"))]
		public Int32? Mileage_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = ("PostingChartFK"))]
		public Int32? PostingChartFK_1 { get; set; }
		[GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = ("EntryID"))]
		public Int32? EntryID_2 { get; set; }
		[GenericCompare(CompareToPropertyName = nameof(EmployeeVehicleFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = ("EmployeeVehicleFK"))]
		public Int32? EmployeeVehicleFK_2 { get; set; }
		[GenericCompare(CompareToPropertyName = nameof(FuelTypeFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = ("FuelTypeFK"))]
		public Int32? FuelTypeFK_2 { get; set; }
		[GenericCompare(CompareToPropertyName = nameof(StartDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = ("{0:dd-MMM-yyyy}"))]
		[Display(Name = ("StartDate"))]
		public DateTime? StartDate_2 { get; set; }
		[GenericCompare(CompareToPropertyName = nameof(ExpiryDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = ("{0:dd-MMM-yyyy}"))]
		[Display(Name = ("ExpiryDate"))]
		public DateTime? ExpiryDate_2 { get; set; }
		[GenericCompare(CompareToPropertyName = nameof(AmountAllocated_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = ("{0:0.00}"))]
		[Display(Name = ("AmountAllocated"))]
		public decimal? AmountAllocated_2 { get; set; }
		[GenericCompare(CompareToPropertyName = nameof(Mileage_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = ("Mileage"))]
		public Int32? Mileage_2 { get; set; }
		[GenericCompare(CompareToPropertyName = nameof(PostingChartFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = ("PostingChartFK"))]
		public Int32? PostingChartFK_2 { get; set; }
		private string _SysDataSP = "";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endregion
		#if REPEAT // built in FuelVoucherAllocation.cs
		public string Search() {
        return " exec " +SysDataSP 
		+ " @UserEntryID = " +  Utils.GetSessionValue(Sessions.UserEntryID, "valNull")
		+ " ,@SessionID = " +  Utils.GetSessionValue(Sessions.SessionID, "valNull")
		+ ((EntryID_1.HasValue)?  " ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "" )
		+ ((EntryID_2.HasValue)?  " ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "" )
		+ ((EmployeeVehicleFK_1.HasValue)?  " ,@EmployeeVehicleFK_1 = " + Utils.valNull(EmployeeVehicleFK_1.ToString(), true) : "" )
		+ ((EmployeeVehicleFK_2.HasValue)?  " ,@EmployeeVehicleFK_2 = " + Utils.valNull(EmployeeVehicleFK_2.ToString(), true) : "" )
		+ ((FuelTypeFK_1.HasValue)?  " ,@FuelTypeFK_1 = " + Utils.valNull(FuelTypeFK_1.ToString(), true) : "" )
		+ ((FuelTypeFK_2.HasValue)?  " ,@FuelTypeFK_2 = " + Utils.valNull(FuelTypeFK_2.ToString(), true) : "" )
		+ ((StartDate_1.HasValue)?  " ,@StartDate_1 = " + Utils.valNull(Utils.ToDateString(StartDate_1)) : "" )
		+ ((StartDate_2.HasValue)?  " ,@StartDate_2 = " + Utils.valNull(Utils.ToDateString(StartDate_2)) : "" )
		+ ((ExpiryDate_1.HasValue)?  " ,@ExpiryDate_1 = " + Utils.valNull(Utils.ToDateString(ExpiryDate_1)) : "" )
		+ ((ExpiryDate_2.HasValue)?  " ,@ExpiryDate_2 = " + Utils.valNull(Utils.ToDateString(ExpiryDate_2)) : "" )
		+ ((AmountAllocated_1.HasValue)?  " ,@AmountAllocated_1 = " + Utils.valNull(AmountAllocated_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "" )
		+ ((AmountAllocated_2.HasValue)?  " ,@AmountAllocated_2 = " + Utils.valNull(AmountAllocated_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "" )
		+ ((Mileage_1.HasValue)?  " ,@Mileage_1 = " + Utils.valNull(Mileage_1.ToString(), true) : "" )
		+ ((Mileage_2.HasValue)?  " ,@Mileage_2 = " + Utils.valNull(Mileage_2.ToString(), true) : "" )
		+ ((PostingChartFK_1.HasValue)?  " ,@PostingChartFK_1 = " + Utils.valNull(PostingChartFK_1.ToString(), true) : "" )
		+ ((PostingChartFK_2.HasValue)?  " ,@PostingChartFK_2 = " + Utils.valNull(PostingChartFK_2.ToString(), true) : "" )
;
        }
		#endif
    }
}
