using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.Web;
using A;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Search criteria for Table[ShipmentItems]
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ShipmentItems_Search
	{

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = "ItemDescription")]
		[MaxLength(500)]
		public string ItemDescription_1 { get; set; }

		[Display(Name = "ItemDescription")]
		[MaxLength(500)]
		public string ItemDescription_2 { get; set; }

		[Display(Name = "GoodsClassificationFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? GoodsClassificationFK_1 { get; set; }

		[Display(Name = "GoodsClassificationFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "GoodsClassificationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? GoodsClassificationFK_2 { get; set; }

		[Display(Name = "DateManufactured")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateManufactured_1 { get; set; }

		[Display(Name = "DateManufactured")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateManufactured_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateManufactured_2 { get; set; }

		[Display(Name = "DatePurchased")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DatePurchased_1 { get; set; }

		[Display(Name = "DatePurchased")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DatePurchased_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DatePurchased_2 { get; set; }

		[Display(Name = "ManufacturingCode")]
		[MaxLength(150)]
		public string ManufacturingCode_1 { get; set; }

		[Display(Name = "ManufacturingCode")]
		[MaxLength(150)]
		public string ManufacturingCode_2 { get; set; }

		[Display(Name = "SourceCountry")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SourceCountry_1 { get; set; }

		[Display(Name = "SourceCountry")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "SourceCountry_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? SourceCountry_2 { get; set; }

		[Display(Name = "Seller")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Seller_1 { get; set; }

		[Display(Name = "Seller")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Seller_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? Seller_2 { get; set; }

		[Display(Name = "InitialCost")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? InitialCost_1 { get; set; }

		[Display(Name = "InitialCost")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "InitialCost_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? InitialCost_2 { get; set; }

		[Display(Name = "InitialCurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InitialCurrencyFK_1 { get; set; }

		[Display(Name = "InitialCurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "InitialCurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? InitialCurrencyFK_2 { get; set; }

		[Display(Name = "PurchaseCost")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? PurchaseCost_1 { get; set; }

		[Display(Name = "PurchaseCost")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "PurchaseCost_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? PurchaseCost_2 { get; set; }

		[Display(Name = "PurchaseCurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PurchaseCurrencyFK_1 { get; set; }

		[Display(Name = "PurchaseCurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PurchaseCurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? PurchaseCurrencyFK_2 { get; set; }
		string _SysDataSP = OTWB.B(588633);
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Builds the search command text for this class
		/// </summary>
		/// <returns></returns>
		#if REPEAT // built in ShipmentItems_Search.cs
		public string Search()
		{ return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (EntryID_1 != null ? OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2 != null ? OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) : "") + (ItemDescription_1 != null ? OTWB.B(465107) + Utils.valNull(ItemDescription_1, false) : "") + (GoodsClassificationFK_1 != null ? OTWB.B(588672) + Utils.valNull(GoodsClassificationFK_1.ToString(), true) : "") + (GoodsClassificationFK_2 != null ? OTWB.B(588731) + Utils.valNull(GoodsClassificationFK_2.ToString(), true) : "") + (DateManufactured_1 != null ? OTWB.B(588790) + Utils.valNull(Utils.ToDateString(DateManufactured_1)) : "") + (DateManufactured_2 != null ? OTWB.B(588839) + Utils.valNull(Utils.ToDateString(DateManufactured_2)) : "") + (DatePurchased_1 != null ? OTWB.B(588888) + Utils.valNull(Utils.ToDateString(DatePurchased_1)) : "") + (DatePurchased_2 != null ? OTWB.B(588931) + Utils.valNull(Utils.ToDateString(DatePurchased_2)) : "") + (ManufacturingCode_1 != null ? OTWB.B(588974) + Utils.valNull(ManufacturingCode_1, false) : "") + (SourceCountry_1 != null ? OTWB.B(589025) + Utils.valNull(SourceCountry_1.ToString(), true) : "") + (SourceCountry_2 != null ? OTWB.B(589068) + Utils.valNull(SourceCountry_2.ToString(), true) : "") + (Seller_1 != null ? OTWB.B(589111) + Utils.valNull(Seller_1.ToString(), true) : "") + (Seller_2 != null ? OTWB.B(589140) + Utils.valNull(Seller_2.ToString(), true) : "") + (InitialCost_1 != null ? OTWB.B(589169) + Utils.valNull(InitialCost_1.ToString(), true) : "") + (InitialCost_2 != null ? OTWB.B(589208) + Utils.valNull(InitialCost_2.ToString(), true) : "") + (InitialCurrencyFK_1 != null ? OTWB.B(589247) + Utils.valNull(InitialCurrencyFK_1.ToString(), true) : "") + (InitialCurrencyFK_2 != null ? OTWB.B(589298) + Utils.valNull(InitialCurrencyFK_2.ToString(), true) : "") + (PurchaseCost_1 != null ? OTWB.B(589349) + Utils.valNull(PurchaseCost_1.ToString(), true) : "") + (PurchaseCost_2 != null ? OTWB.B(589390) + Utils.valNull(PurchaseCost_2.ToString(), true) : "") + (PurchaseCurrencyFK_1 != null ? OTWB.B(589431) + Utils.valNull(PurchaseCurrencyFK_1.ToString(), true) : "") + (PurchaseCurrencyFK_2 != null ? OTWB.B(589484) + Utils.valNull(PurchaseCurrencyFK_2.ToString(), true) : ""); }
		#endif
	}

}
