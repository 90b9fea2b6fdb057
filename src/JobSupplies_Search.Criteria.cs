using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	public partial class JobSupplies_Search				
	{
		[Display(Name="EntryID")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }	

		[Display(Name="JobFK")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		public int? JobFK_1 { get; set; }	

		[Display(Name="SuppliesTypeFK")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		public int? SuppliesTypeFK_1 { get; set; }	

		[Display(Name="Quantity")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		public int? Quantity_1 { get; set; }	

		[Display(Name="UnitsOfMeasureFK")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		public int? UnitsOfMeasureFK_1 { get; set; }	

		[Display(Name="SupplierFK")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		public int? SupplierFK_1 { get; set; }	

		[Display(Name="AddressLocationFK")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		public int? AddressLocationFK_1 { get; set; }	

		[Display(Name="Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_1 { get; set; }	

		[Display(Name="CurrencyFK")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1 { get; set; }	

		[Display(Name="TransDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? TransDate_1 { get; set; }	

		[Display(Name="Reference")]
		[MaxLength(50)]
		public string Reference_1 { get; set; }	

		[Display(Name="Notes")]
		[MaxLength(800)]
		public string Notes_1 { get; set; }	

		[Display(Name="GoodsReceivedNotesFK")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		public int? GoodsReceivedNotesFK_1 { get; set; }	

		[Display(Name="CostAllocation")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		public int? CostAllocation_1 { get; set; }	

		[Display(Name="ItemCount")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		public int? ItemCount_1 { get; set; }	


		[Display(Name="EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }	

		[Display(Name="JobFK")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "JobFK_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? JobFK_2 { get; set; }	

		[Display(Name="SuppliesTypeFK")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "SuppliesTypeFK_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? SuppliesTypeFK_2 { get; set; }	

		[Display(Name="Quantity")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Quantity_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? Quantity_2 { get; set; }	

		[Display(Name="UnitsOfMeasureFK")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? UnitsOfMeasureFK_2 { get; set; }	

		[Display(Name="SupplierFK")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "SupplierFK_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? SupplierFK_2 { get; set; }	

		[Display(Name="AddressLocationFK")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AddressLocationFK_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AddressLocationFK_2 { get; set; }	

		[Display(Name="Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Amount_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? Amount_2 { get; set; }	

		[Display(Name="CurrencyFK")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CurrencyFK_2 { get; set; }	

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name="TransDate")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "TransDate_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? TransDate_2 { get; set; }	

		[Display(Name="Reference")]
		[MaxLength(50)]
		public string Reference_2 { get; set; }	

		[Display(Name="Notes")]
		[MaxLength(800)]
		public string Notes_2 { get; set; }	

		[Display(Name="GoodsReceivedNotesFK")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "GoodsReceivedNotesFK_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? GoodsReceivedNotesFK_2 { get; set; }	

		[Display(Name="CostAllocation")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CostAllocation_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CostAllocation_2 { get; set; }	

		[Display(Name="ItemCount")]
		[RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ItemCount_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ItemCount_2 { get; set; }	

		string _SysDataSP = "CReplus_JobSupplies_S";
		#if REPEAT // built in JobSupplies_Search.cs
		public string SysDataSP { private get { return _SysDataSP; }set { _SysDataSP = value; } }
		#endif


		public string Search()
		{
			string strSql = ""+
				"Exec " + SysDataSP + 
				" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"") + 
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"")) +

				(EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString())) +
				(EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString())) +

				(JobFK_1 == null ? "" : ", @JobFK_1=" + Utils.valNull(JobFK_1.ToString())) +
				(JobFK_2 == null ? "" : ", @JobFK_2=" + Utils.valNull(JobFK_2.ToString())) +

				(SuppliesTypeFK_1 == null ? "" : ", @SuppliesTypeFK_1=" + Utils.valNull(SuppliesTypeFK_1.ToString())) +
				(SuppliesTypeFK_2 == null ? "" : ", @SuppliesTypeFK_2=" + Utils.valNull(SuppliesTypeFK_2.ToString())) +

				(Quantity_1 == null ? "" : ", @Quantity_1=" + Utils.valNull(Quantity_1.ToString())) +
				(Quantity_2 == null ? "" : ", @Quantity_2=" + Utils.valNull(Quantity_2.ToString())) +

				(UnitsOfMeasureFK_1 == null ? "" : ", @UnitsOfMeasureFK_1=" + Utils.valNull(UnitsOfMeasureFK_1.ToString())) +
				(UnitsOfMeasureFK_2 == null ? "" : ", @UnitsOfMeasureFK_2=" + Utils.valNull(UnitsOfMeasureFK_2.ToString())) +

				(SupplierFK_1 == null ? "" : ", @SupplierFK_1=" + Utils.valNull(SupplierFK_1.ToString())) +
				(SupplierFK_2 == null ? "" : ", @SupplierFK_2=" + Utils.valNull(SupplierFK_2.ToString())) +

				(AddressLocationFK_1 == null ? "" : ", @AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString())) +
				(AddressLocationFK_2 == null ? "" : ", @AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString())) +

				(Amount_1 == null ? "" : ", @Amount_1=" + Utils.valNull(Amount_1.ToString())) +
				(Amount_2 == null ? "" : ", @Amount_2=" + Utils.valNull(Amount_2.ToString())) +

				(CurrencyFK_1 == null ? "" : ", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString())) +
				(CurrencyFK_2 == null ? "" : ", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString())) +

				(TransDate_1 == null ? "" : ", @TransDate_1=" + Utils.valNull(TransDate_1.ToDateString())) +
				(TransDate_2 == null ? "" : ", @TransDate_2=" + Utils.valNull(TransDate_2.ToDateString())) +

				(Reference_1 == null ? "" : ", @Reference_1=" + Utils.valNull(Reference_1.ToString(),false)) +
				(Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1.ToString(),false)) +

				(GoodsReceivedNotesFK_1 == null ? "" : ", @GoodsReceivedNotesFK_1=" + Utils.valNull(GoodsReceivedNotesFK_1.ToString())) +
				(GoodsReceivedNotesFK_2 == null ? "" : ", @GoodsReceivedNotesFK_2=" + Utils.valNull(GoodsReceivedNotesFK_2.ToString())) +

				(CostAllocation_1 == null ? "" : ", @CostAllocation_1=" + Utils.valNull(CostAllocation_1.ToString())) +
				(CostAllocation_2 == null ? "" : ", @CostAllocation_2=" + Utils.valNull(CostAllocation_2.ToString())) +

				(ItemCount_1 == null ? "" : ", @ItemCount_1=" + Utils.valNull(ItemCount_1.ToString())) +
				(ItemCount_2 == null ? "" : ", @ItemCount_2=" + Utils.valNull(ItemCount_2.ToString()))

				;
			return strSql;
		}
	}
}
