using System;

#pragma warning disable 1591


using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class VatCollection_Search
    {
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public  int? EntryID_1 { get; set; }


		[Display(Name = "CollectedBy")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public  int? CollectedBy_1 { get; set; }


		[Display(Name = "CollectedFrom")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public  int? CollectedFrom_1 { get; set; }


		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateCollected")]
		public  DateTime? DateCollected_1 { get; set; }


		[Display(Name = "TransCount")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public  int? TransCount_1 { get; set; }


		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CurrencyFK")]
		public  int? CurrencyFK_1 { get; set; }


		[Display(Name = "VatAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public  decimal? VatAmount_1 { get; set; }


		[Display(Name = "PrincipalAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public  decimal? PrincipalAmount_1 { get; set; }


		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "TransactionAmount")]
		public  decimal? TransactionAmount_1 { get; set; }


		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "TransactionSourceFK")]
		public  int? TransactionSourceFK_1 { get; set; }


		[Display(Name = "VatRemittanceFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public  int? VatRemittanceFK_1 { get; set; }


		[Display(Name = "Notes")]
		[MaxLength(150)]
		public  string Notes_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare( OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "EntryID")]
		public  int? EntryID_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare( OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CollectedBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "CollectedBy")]
		public  int? CollectedBy_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare( OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CollectedFrom_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "CollectedFrom")]
		public  int? CollectedFrom_2 { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare( OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateCollected_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "DateCollected")]
		public  DateTime? DateCollected_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare( OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TransCount_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "TransCount")]
		public  int? TransCount_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare( OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "CurrencyFK")]
		public  int? CurrencyFK_2 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare( OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "VatAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "VatAmount")]
		public  decimal? VatAmount_2 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare( OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PrincipalAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "PrincipalAmount")]
		public  decimal? PrincipalAmount_2 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare( OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TransactionAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "TransactionAmount")]
		public  decimal? TransactionAmount_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare( OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TransactionSourceFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "TransactionSourceFK")]
		public  int? TransactionSourceFK_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare( OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "VatRemittanceFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "VatRemittanceFK")]
		public  int? VatRemittanceFK_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public  string Notes_2 { get; set; }

	private string sysDataSP = A.OTWB.B(927019);
	#if REPEAT // built in VatCollection_Search.cs
	public string SysDataSP {
			private get{return sysDataSP;}
			set { sysDataSP = value; }
		}
	#endif
	public string Search()
		{
			return 
				A.OTWB.B(5722) +
					SysDataSP + 
				A.OTWB.B(16373) + 
				Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + 
				A.OTWB.B(16392) + 
				Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
				(EntryID_1.HasValue ? A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "")+
				(EntryID_2.HasValue ? A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) : "")+
				(CollectedBy_1.HasValue ? A.OTWB.B(927058) + Utils.valNull(CollectedBy_1.ToString(), true) : "")+
				(CollectedBy_2.HasValue ? A.OTWB.B(927097) + Utils.valNull(CollectedBy_2.ToString(), true) : "")+
				(CollectedFrom_1.HasValue ? A.OTWB.B(927136) + Utils.valNull(CollectedFrom_1.ToString(), true) : "")+
				(CollectedFrom_2.HasValue ? A.OTWB.B(927179) + Utils.valNull(CollectedFrom_2.ToString(), true) : "")+
				(DateCollected_1.HasValue ? A.OTWB.B(927222) + Utils.valNull(Utils.ToDateString(DateCollected_1)) : "")+
				(DateCollected_2.HasValue ? A.OTWB.B(927265) + Utils.valNull(Utils.ToDateString(DateCollected_2)) : "")+
				(TransCount_1.HasValue ? A.OTWB.B(927308) + Utils.valNull(TransCount_1.ToString(), true) : "")+
				(TransCount_2.HasValue ? A.OTWB.B(927345) + Utils.valNull(TransCount_2.ToString(), true) : "")+
				(CurrencyFK_1.HasValue ? A.OTWB.B(190519) + Utils.valNull(CurrencyFK_1.ToString(), true) : "")+
				(CurrencyFK_2.HasValue ? A.OTWB.B(190556) + Utils.valNull(CurrencyFK_2.ToString(), true) : "")+
				(VatAmount_1.HasValue ? A.OTWB.B(927382) + Utils.valNull(VatAmount_1.ToString(), true) : "")+
				(VatAmount_2.HasValue ? A.OTWB.B(927417) + Utils.valNull(VatAmount_2.ToString(), true) : "")+
				(PrincipalAmount_1.HasValue ? A.OTWB.B(600134) + Utils.valNull(PrincipalAmount_1.ToString(), true) : "")+
				(PrincipalAmount_2.HasValue ? A.OTWB.B(600181) + Utils.valNull(PrincipalAmount_2.ToString(), true) : "")+
				(TransactionAmount_1.HasValue ? A.OTWB.B(884529) + Utils.valNull(TransactionAmount_1.ToString(), true) : "")+
				(TransactionAmount_2.HasValue ? A.OTWB.B(884580) + Utils.valNull(TransactionAmount_2.ToString(), true) : "")+
				(TransactionSourceFK_1.HasValue ? A.OTWB.B(927452) + Utils.valNull(TransactionSourceFK_1.ToString(), true) : "")+
				(TransactionSourceFK_2.HasValue ? A.OTWB.B(927507) + Utils.valNull(TransactionSourceFK_2.ToString(), true) : "")+
				(VatRemittanceFK_1.HasValue ? A.OTWB.B(927562) + Utils.valNull(VatRemittanceFK_1.ToString(), true) : "")+
				(VatRemittanceFK_2.HasValue ? A.OTWB.B(927609) + Utils.valNull(VatRemittanceFK_2.ToString(), true) : "")+
				(Notes_1 != null ? A.OTWB.B(17503) + Utils.valNull(Notes_1, false) : "");
		}
	}
}
