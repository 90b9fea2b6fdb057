using System.Globalization;
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    // A model for the search page
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VatIn_Search
	{

		#if REPEAT // built in VatIn.cs
		public VatIn_Search() { }
		#endif

		// A filter property
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		// A second filter property (for a range filter)
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }

		// A standard text filter property
		[Display(Name = "TransRef")]
		[MaxLength(50)]
		public string TransRef_1 { get; set; }
		// A second text filter property
		[Display(Name = "TransRef")]
		[MaxLength(50)]
		public string TransRef_2 { get; set; }

		// A filter property
		[Display(Name = "TransactionDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? TransactionDate_1 { get; set; }
		// A second filter property (for a range filter)
		[Display(Name = "TransactionDate")]
		[GenericCompare(CompareToPropertyName = "TransactionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? TransactionDate_2 { get; set; }

		// A filter property
		[Display(Name = "CustomerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerFK_1 { get; set; }
		// A second filter property (for a range filter)
		[Display(Name = "CustomerFK")]
		[GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerFK_2 { get; set; }

		// A filter property
		[Display(Name = "IncomeSourceFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IncomeSourceFK_1 { get; set; }
		// A second filter property (for a range filter)
		[Display(Name = "IncomeSourceFK")]
		[GenericCompare(CompareToPropertyName = "IncomeSourceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IncomeSourceFK_2 { get; set; }

		// A filter property
		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1 { get; set; }
		// A second filter property (for a range filter)
		[Display(Name = "CurrencyFK")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_2 { get; set; }

		// A filter property
		[Display(Name = "GrossAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? GrossAmount_1 { get; set; }
		// A second filter property (for a range filter)
		[Display(Name = "GrossAmount")]
		[GenericCompare(CompareToPropertyName = "GrossAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? GrossAmount_2 { get; set; }

		// A filter property
		[Display(Name = "VatIncluded")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? VatIncluded_1 { get; set; }
		// A second filter property (for a range filter)
		[Display(Name = "VatIncluded")]
		[GenericCompare(CompareToPropertyName = "VatIncluded_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? VatIncluded_2 { get; set; }

		// A filter property
		[Display(Name = "SettlementTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SettlementTypeFK_1 { get; set; }
		// A second filter property (for a range filter)
		[Display(Name = "SettlementTypeFK")]
		[GenericCompare(CompareToPropertyName = "SettlementTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SettlementTypeFK_2 { get; set; }

		// A filter property
		[Display(Name = "IceCheckFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IceCheckFK_1 { get; set; }
		// A second filter property (for a range filter)
		[Display(Name = "IceCheckFK")]
		[GenericCompare(CompareToPropertyName = "IceCheckFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IceCheckFK_2 { get; set; }

		// A filter property
		[Display(Name = "VatFilingFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VatFilingFK_1 { get; set; }
		// A second filter property (for a range filter)
		[Display(Name = "VatFilingFK")]
		[GenericCompare(CompareToPropertyName = "VatFilingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VatFilingFK_2 { get; set; }
        
		// The name of the stored procedure to call for the data-lookup
		public string SysDataSP { private get; set; } = "SP_Data_VatIn";

		// The base search method
		#if REPEAT // built in VatIn.cs
		public string Search()
		{
			return $"{SysDataSP} @UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")}" +
					$", @SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))}" +
					$"{(EntryID_1.HasValue ? ", A0.[EntryID] >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")}" +
				$"{(EntryID_2.HasValue ? ", A0.[EntryID] <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")}" +
				$"{(VatFilingFK_1.HasValue ? ", A0.[VatFilingFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(VatFilingFK_1.ToString(), true) : "")}" +
				$"{(VatFilingFK_2.HasValue ? ", A0.[VatFilingFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(VatFilingFK_2.ToString(), true) : "")}" +
				$"{(TransRef_1 != null ? ", A0.[TransRef] = " + ErpWeb.Services.MyCode.Utils.valNull(TransRef_1, false) : "")}" +
				$"{(TransactionDate_1.HasValue ? ", A0.[TransactionDate] >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransactionDate_1)) : "")}" +
				$"{(TransactionDate_2.HasValue ? ", A0.[TransactionDate] <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransactionDate_2)) : "")}" +
				$"{(CustomerFK_1.HasValue ? ", A0.[CustomerFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true) : "")}" +
				$"{(CustomerFK_2.HasValue ? ", A0.[CustomerFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true) : "")}" +
				$"{(IncomeSourceFK_1.HasValue ? ", A0.[IncomeSourceFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(IncomeSourceFK_1.ToString(), true) : "")}" +
				$"{(IncomeSourceFK_2.HasValue ? ", A0.[IncomeSourceFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(IncomeSourceFK_2.ToString(), true) : "")}" +
				$"{(CurrencyFK_1.HasValue ? ", A0.[CurrencyFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) : "")}" +
				$"{(CurrencyFK_2.HasValue ? ", A0.[CurrencyFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) : "")}" +
				$"{(GrossAmount_1.HasValue ? ", A0.[GrossAmount] >= " + ErpWeb.Services.MyCode.Utils.valNull(GrossAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}" +
				$"{(GrossAmount_2.HasValue ? ", A0.[GrossAmount] <= " + ErpWeb.Services.MyCode.Utils.valNull(GrossAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}" +
				$"{(VatIncluded_1.HasValue ? ", A0.[VatIncluded] >= " + ErpWeb.Services.MyCode.Utils.valNull(VatIncluded_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}" +
				$"{(VatIncluded_2.HasValue ? ", A0.[VatIncluded] <= " + ErpWeb.Services.MyCode.Utils.valNull(VatIncluded_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}" +
				$"{(SettlementTypeFK_1.HasValue ? ", A0.[SettlementTypeFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(SettlementTypeFK_1.ToString(), true) : "")}" +
				$"{(SettlementTypeFK_2.HasValue ? ", A0.[SettlementTypeFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(SettlementTypeFK_2.ToString(), true) : "")}" +
				$"{(IceCheckFK_1.HasValue ? ", A0.[IceCheckFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(IceCheckFK_1.ToString(), true) : "")}" +
				$"{(IceCheckFK_2.HasValue ? ", A0.[IceCheckFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(IceCheckFK_2.ToString(), true) : "")}" +
				$"";
		}
		#endif
	}
}
