using System.Globalization;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WhtOnContract_Search
	{	
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage= "Please enter only numbers")]
		public int? EntryID_1 { get ; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage= "Please enter only numbers")]
		[Display(Name = "WhtDeductionFK")]
		public int? WhtDeductionFK_1 { get ; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage= "Please enter only numbers")]
		[Display(Name = "ContractAwardedBy")]
		public int? ContractAwardedBy_1 { get ; set; }
		
		
		[Display(Name = "ContractName")]
		[MaxLength(150)]
		public string ContractName_1 { get ; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage= "Please enter only numbers")]
		[Display(Name = "ContractTypeFK")]
		public int? ContractTypeFK_1 { get ; set; }
		
		[Display(Name = "ContractAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode= true)]
		public decimal? ContractAmount_1 { get ; set; }
		
		[Display(Name = "ContractPayment")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode= true)]
		[DataType(DataType.Currency)]
		public decimal? ContractPayment_1 { get ; set; }
		
		[Display(Name = "WhtDeducted")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode= true)]
		[DataType(DataType.Currency)]
		public decimal? WhtDeducted_1 { get ; set; }
		
		[Display(Name = "ContractStartDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode= true)]
		[DataType(DataType.Date)]
		public DateTime? ContractStartDate_1 { get ; set; }
		
		[Display(Name = "ContractEndDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode= true)]
		public DateTime? ContractEndDate_1 { get ; set; }
		
			
		[GenericCompare(CompareToPropertyName= "EntryID_1", ErrorMessage= "End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage= "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get ; set; }
		
		[GenericCompare(CompareToPropertyName= "WhtDeductionFK_1", ErrorMessage= "End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage= "Please enter only numbers")]
		[Display(Name = "WhtDeductionFK")]
		public int? WhtDeductionFK_2 { get ; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage= "Please enter only numbers")]
		[Display(Name = "ContractAwardedBy")]
		[GenericCompare(CompareToPropertyName= "ContractAwardedBy_1", ErrorMessage= "End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? ContractAwardedBy_2 { get ; set; }
		
		
		[Display(Name = "ContractName")]
		[MaxLength(150)]
		public string ContractName_2 { get ; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage= "Please enter only numbers")]
		[Display(Name = "ContractTypeFK")]
		[GenericCompare(CompareToPropertyName= "ContractTypeFK_1", ErrorMessage= "End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? ContractTypeFK_2 { get ; set; }
		
		[Display(Name = "ContractAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode= true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName= "ContractAmount_1", ErrorMessage= "End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? ContractAmount_2 { get ; set; }
		
		[Display(Name = "ContractPayment")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode= true)]
		[GenericCompare(CompareToPropertyName= "ContractPayment_1", ErrorMessage= "End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? ContractPayment_2 { get ; set; }
		
		[Display(Name = "WhtDeducted")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode= true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName= "WhtDeducted_1", ErrorMessage= "End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? WhtDeducted_2 { get ; set; }
		
		[Display(Name = "ContractStartDate")]
		[GenericCompare(CompareToPropertyName= "ContractStartDate_1", ErrorMessage= "End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode= true)]
		public DateTime? ContractStartDate_2 { get ; set; }
		
		[Display(Name = "ContractEndDate")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName= "ContractEndDate_1", ErrorMessage= "End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode= true)]
		public DateTime? ContractEndDate_2 { get ; set; }
		public string SysDataSP { private get; set; } = "[uspTREntryWhtOnContract]";
		#if REPEAT // built in AutoGenWhtOnContract.cs
		public string Search()
		{
			return (string)("EXEC "+ SysDataSP  +" @Operation='List', @EntryUser='"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")  +"', @SessionID='"+   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" +(EntryID_1.HasValue ? ", @EntryID="   +  ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) : "") +(EntryID_2.HasValue ? ", @EntryID_2="   +  ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) : "") +(WhtDeductionFK_1.HasValue ? ", @WhtDeductionFK="   +  ErpWeb.Services.MyCode.Utils.valNull(WhtDeductionFK_1.ToString(),true) : "") +(WhtDeductionFK_2.HasValue ? ", @WhtDeductionFK_2="   +  ErpWeb.Services.MyCode.Utils.valNull(WhtDeductionFK_2.ToString(),true) : "") +(ContractAwardedBy_1.HasValue ? ", @ContractAwardedBy="   +  ErpWeb.Services.MyCode.Utils.valNull(ContractAwardedBy_1.ToString(),true) : "") +(ContractAwardedBy_2.HasValue ? ", @ContractAwardedBy_2="   +  ErpWeb.Services.MyCode.Utils.valNull(ContractAwardedBy_2.ToString(),true) : "") +(ContractName_1 != null ? ", @ContractName="   +  ErpWeb.Services.MyCode.Utils.valNull(ContractName_1,false) : "") +(ContractTypeFK_1.HasValue ? ", @ContractTypeFK="   +  ErpWeb.Services.MyCode.Utils.valNull(ContractTypeFK_1.ToString(),true) : "") +(ContractTypeFK_2.HasValue ? ", @ContractTypeFK_2="   +  ErpWeb.Services.MyCode.Utils.valNull(ContractTypeFK_2.ToString(),true) : "") +(ContractAmount_1.HasValue ? ", @ContractAmountFK="   +  ErpWeb.Services.MyCode.Utils.valNull(ContractAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "") +(ContractAmount_2.HasValue ? ", @ContractAmount_2="   +  ErpWeb.Services.MyCode.Utils.valNull(ContractAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "") +(ContractPayment_1.HasValue ? ", @ContractPayment="   +  ErpWeb.Services.MyCode.Utils.valNull(ContractPayment_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "") +(ContractPayment_2.HasValue ? ", @ContractPayment_2="   +  ErpWeb.Services.MyCode.Utils.valNull(ContractPayment_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "") +(WhtDeducted_1.HasValue ? ", @WhtDeducted="   +  ErpWeb.Services.MyCode.Utils.valNull(WhtDeducted_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "") +(WhtDeducted_2.HasValue ? ", @WhtDeducted_2="   +  ErpWeb.Services.MyCode.Utils.valNull(WhtDeducted_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "") +(ContractStartDate_1.HasValue ? ", @ContractStartDate="   +  ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ContractStartDate_1)) : "") +(ContractStartDate_2.HasValue ? ", @ContractStartDate_2="   +  ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ContractStartDate_2)) : "") +(ContractEndDate_1.HasValue ? ", @ContractEndDate="   +  ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ContractEndDate_1)) : "") +(ContractEndDate_2.HasValue ? ", @ContractEndDate_2="   +  ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ContractEndDate_2)) : ""));
		}
		#endif
	}
}
//End Namespace
