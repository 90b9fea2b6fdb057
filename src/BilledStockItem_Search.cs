using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BilledStockItem_Search
	{
		
		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> EntryID_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "ItemName")]
		[MaxLength(250)]
		public string ItemName_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> ParentFK_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "BilledCustomerClassFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> BilledCustomerClassFK_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "BillGroupFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> BillGroupFK_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "InvoiceItemFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> InvoiceItemFK_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "DateStarted")]
		[DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<DateTime> DateStarted_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "DateStopped")]
		[DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<DateTime> DateStopped_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "FixedAmount")]
		[DataType(DataType.Currency),DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public Nullable<decimal> FixedAmount_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "MinAmount")]
		[DataType(DataType.Currency),DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public Nullable<decimal> MinAmount_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "MaxAmount")]
		[DataType(DataType.Currency),DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public Nullable<decimal> MaxAmount_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> CurrencyFK_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "ParentPercent")]
		[DataType(DataType.Currency),DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public Nullable<decimal> ParentPercent_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "PricePerUnit")]
		[DataType(DataType.Currency),DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public Nullable<decimal> PricePerUnit_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "UnitsOfMeasureFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> UnitsOfMeasureFK_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "IsDeduction")]
		public Nullable<bool> IsDeduction_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "PostingChartFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> PostingChartFK_1 { get; set; }
		#endif
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1 { get; set; }
		#endif
		
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> EntryID_2 { get; set; }
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "ItemName")]
		[MaxLength(250)]
		public string ItemName_2 { get; set; }
		#endif
	

		[Display(Name = "ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(ParentFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> ParentFK_2 { get; set; }
	

		[Display(Name = "BilledCustomerClassFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(BilledCustomerClassFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> BilledCustomerClassFK_2 { get; set; }
	

		[Display(Name = "BillGroupFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(BillGroupFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> BillGroupFK_2 { get; set; }
	

		[Display(Name = "InvoiceItemFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(InvoiceItemFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> InvoiceItemFK_2 { get; set; }
	

		[Display(Name = "DateStarted")]
		[DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = nameof(DateStarted_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<DateTime> DateStarted_2 { get; set; }
	

		[Display(Name = "DateStopped")]
		[DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = nameof(DateStopped_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<DateTime> DateStopped_2 { get; set; }
	

		[Display(Name = "FixedAmount")]
		[DataType(DataType.Currency),DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = nameof(FixedAmount_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<decimal> FixedAmount_2 { get; set; }
	

		[Display(Name = "MinAmount")]
		[DataType(DataType.Currency),DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = nameof(MinAmount_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<decimal> MinAmount_2 { get; set; }
	

		[Display(Name = "MaxAmount")]
		[DataType(DataType.Currency),DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = nameof(MaxAmount_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<decimal> MaxAmount_2 { get; set; }
	

		[Display(Name = "CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(CurrencyFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> CurrencyFK_2 { get; set; }
	

		[Display(Name = "ParentPercent")]
		[DataType(DataType.Currency),DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = nameof(ParentPercent_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<decimal> ParentPercent_2 { get; set; }
	

		[Display(Name = "PricePerUnit")]
		[DataType(DataType.Currency),DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = nameof(PricePerUnit_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<decimal> PricePerUnit_2 { get; set; }
	

		[Display(Name = "UnitsOfMeasureFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(UnitsOfMeasureFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> UnitsOfMeasureFK_2 { get; set; }
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "IsDeduction")]
		public Nullable<bool> IsDeduction_2 { get; set; }
		#endif
	

		[Display(Name = "PostingChartFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(PostingChartFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> PostingChartFK_2 { get; set; }
	

		#if REPEAT // built in z.Billed_Stock_Item.cs
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2 { get; set; }
		public string SysDataSP { private get; set; } = "[C$BilledStockItem_SysData]";
		public string Search()
		{
	        return SysDataSP + " @UserEntryId =" + Utils.GetSessionValue(Sessions.UserEntryID, true) +",@SessionId =" + Utils.GetSessionValue(Sessions.SessionID, true)
	+(                     !EntryID_1.HasValue  ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
	+(                     !EntryID_2.HasValue  ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
	+(                     ItemName_1 == null   ? "" : ",@ItemName_1=" + Utils.valNull(ItemName_1, false))
	+(                      !ParentFK_1.HasValue  ? "" : ",@ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true))
	+(                      !ParentFK_2.HasValue  ? "" : ",@ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true))
	+(         !BilledCustomerClassFK_1.HasValue  ? "" : ",@BilledCustomerClassFK_1=" + Utils.valNull(BilledCustomerClassFK_1.ToString(), true))
	+(         !BilledCustomerClassFK_2.HasValue  ? "" : ",@BilledCustomerClassFK_2=" + Utils.valNull(BilledCustomerClassFK_2.ToString(), true))
	+(              !BillGroupFK_1.HasValue  ? "" : ",@BillGroupFK_1=" + Utils.valNull(BillGroupFK_1.ToString(), true))
	+(              !BillGroupFK_2.HasValue  ? "" : ",@BillGroupFK_2=" + Utils.valNull(BillGroupFK_2.ToString(), true))
	+(             !InvoiceItemFK_1.HasValue  ? "" : ",@InvoiceItemFK_1=" + Utils.valNull(InvoiceItemFK_1.ToString(), true))
	+(             !InvoiceItemFK_2.HasValue  ? "" : ",@InvoiceItemFK_2=" + Utils.valNull(InvoiceItemFK_2.ToString(), true))
	+(               !DateStarted_1.HasValue  ? "" : ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
	+(               !DateStarted_2.HasValue  ? "" : ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
	+(               !DateStopped_1.HasValue  ? "" : ",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)))
	+(               !DateStopped_2.HasValue  ? "" : ",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)))
	+(                !FixedAmount_1.HasValue  ? "" : ",@FixedAmount_1=" + Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
	+(                !FixedAmount_2.HasValue  ? "" : ",@FixedAmount_2=" + Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
	+(                   !MinAmount_1.HasValue  ? "" : ",@MinAmount_1=" + Utils.valNull(MinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
	+(                   !MinAmount_2.HasValue  ? "" : ",@MinAmount_2=" + Utils.valNull(MinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
	+(                   !MaxAmount_1.HasValue  ? "" : ",@MaxAmount_1=" + Utils.valNull(MaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
	+(                   !MaxAmount_2.HasValue  ? "" : ",@MaxAmount_2=" + Utils.valNull(MaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
	+(                  !CurrencyFK_1.HasValue  ? "" : ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))
	+(                  !CurrencyFK_2.HasValue  ? "" : ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true))
	+(                 !ParentPercent_1.HasValue  ? "" : ",@ParentPercent_1=" + Utils.valNull(ParentPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
	+(                 !ParentPercent_2.HasValue  ? "" : ",@ParentPercent_2=" + Utils.valNull(ParentPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
	+(                 !PricePerUnit_1.HasValue  ? "" : ",@PricePerUnit_1=" + Utils.valNull(PricePerUnit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
	+(                 !PricePerUnit_2.HasValue  ? "" : ",@PricePerUnit_2=" + Utils.valNull(PricePerUnit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
	+(             !UnitsOfMeasureFK_1.HasValue  ? "" : ",@UnitsOfMeasureFK_1=" + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true))
	+(             !UnitsOfMeasureFK_2.HasValue  ? "" : ",@UnitsOfMeasureFK_2=" + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true))
	+(                 !IsDeduction_1.HasValue  ? "" : ",@IsDeduction_1=" + Utils.valNull(IsDeduction_1.ToString(), true))
	+(               !PostingChartFK_1.HasValue  ? "" : ",@PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true))
	+(               !PostingChartFK_2.HasValue  ? "" : ",@PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true))
	+(                      Notes_1 == null   ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false));
		}
		#endif
	}
}
