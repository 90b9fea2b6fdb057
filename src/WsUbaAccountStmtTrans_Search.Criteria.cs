using System;
using System.ComponentModel.DataAnnotations;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsUbaAccountStmtTrans_Search
	{
		public WsUbaAccountStmtTrans_Search() { }


		#region Start Value

		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "WsUbaAccountStmtFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 public int? WsUbaAccountStmtFK_1 { get; set; }

		[Display(Name = "RefNumber"), MaxLength(50) ]
		 public string RefNumber_1 { get; set; }

		[Display(Name = "DatePosted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true) ]
		public DateTime? DatePosted_1 { get; set; }

		[Display(Name = "TranDateTime"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true) ]
		public DateTime? TranDateTime_1 { get; set; }

		[Display(Name = "ValueDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true) ]
		public DateTime? ValueDate_1 { get; set; }

		[Display(Name = "DrAmount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true) ]
		 public decimal? DrAmount_1 { get; set; }

		[Display(Name = "CrAmount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true) ]
		 public decimal? CrAmount_1 { get; set; }

		[Display(Name = "Narration"), MaxLength(150) ]
		 public string Narration_1 { get; set; }

		[Display(Name = "TransactionType"), MaxLength(10) ]
		 public string TransactionType_1 { get; set; }

		[Display(Name = "DrBalanceAfterTransaction"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true) ]
		public decimal? DrBalanceAfterTransaction_1 { get; set; }

		[Display(Name = "CrBalanceAfterTransaction"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true) ]
		public decimal? CrBalanceAfterTransaction_1 { get; set; }

		[Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Id_1 { get; set; }

		[Display(Name = "PartTranType"), MaxLength(10) ]
		 public string PartTranType_1 { get; set; }

		[Display(Name = "TranSnum"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TranSnum_1 { get; set; }

		[Display(Name = "TranSubType"), MaxLength(10) ]
		 public string TranSubType_1 { get; set; }

		[Display(Name = "TransPartyBankSortcode"), MaxLength(50) ]
		 public string TransPartyBankSortcode_1 { get; set; }

		[Display(Name = "TransPartyBankAccountNumber"), MaxLength(50) ]
		 public string TransPartyBankAccountNumber_1 { get; set; }

		[Display(Name = "TransPartyEmailCsv"), MaxLength(800) ]
		 public string TransPartyEmailCsv_1 { get; set; }

		[Display(Name = "TransPartyPhoneCsv"), MaxLength(800) ]
		 public string TransPartyPhoneCsv_1 { get; set; }

		[Display(Name = "BankUniqueID"), MaxLength(100) ]
		 public string BankUniqueID_1 { get; set; }

		[Display(Name = "TransPartyBankAccountFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TransPartyBankAccountFK_1 { get; set; }

		#endregion


		#region End Value (when using >= and <=)

		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = "WsUbaAccountStmtFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsUbaAccountStmtFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		 public int? WsUbaAccountStmtFK_2 { get; set; }

		[Display(Name = "RefNumber"), MaxLength(50) ]
		 public string RefNumber_2 { get; set; }

		[Display(Name = "DatePosted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true) ]
		[GenericCompare(CompareToPropertyName = "DatePosted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DatePosted_2 { get; set; }

		[Display(Name = "TranDateTime"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true) ]
		[GenericCompare(CompareToPropertyName = "TranDateTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? TranDateTime_2 { get; set; }

		[Display(Name = "ValueDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true) ]
		[GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ValueDate_2 { get; set; }

		[Display(Name = "DrAmount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true) ]
		[GenericCompare(CompareToPropertyName = "DrAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		 public decimal? DrAmount_2 { get; set; }

		[Display(Name = "CrAmount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true) ]
		[GenericCompare(CompareToPropertyName = "CrAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		 public decimal? CrAmount_2 { get; set; }

		[Display(Name = "Narration"), MaxLength(150) ]
		 public string Narration_2 { get; set; }

		[Display(Name = "TransactionType"), MaxLength(10) ]
		 public string TransactionType_2 { get; set; }

		[Display(Name = "DrBalanceAfterTransaction"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true) ]
		[GenericCompare(CompareToPropertyName = "DrBalanceAfterTransaction_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? DrBalanceAfterTransaction_2 { get; set; }

		[Display(Name = "CrBalanceAfterTransaction"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true) ]
		[GenericCompare(CompareToPropertyName = "CrBalanceAfterTransaction_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? CrBalanceAfterTransaction_2 { get; set; }

		[Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Id_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? Id_2 { get; set; }

		[Display(Name = "PartTranType"), MaxLength(10) ]
		 public string PartTranType_2 { get; set; }

		[Display(Name = "TranSnum"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "TranSnum_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? TranSnum_2 { get; set; }

		[Display(Name = "TranSubType"), MaxLength(10) ]
		 public string TranSubType_2 { get; set; }

		[Display(Name = "TransPartyBankSortcode"), MaxLength(50) ]
		 public string TransPartyBankSortcode_2 { get; set; }

		[Display(Name = "TransPartyBankAccountNumber"), MaxLength(50) ]
		 public string TransPartyBankAccountNumber_2 { get; set; }

		[Display(Name = "TransPartyEmailCsv"), MaxLength(800) ]
		 public string TransPartyEmailCsv_2 { get; set; }

		[Display(Name = "TransPartyPhoneCsv"), MaxLength(800) ]
		 public string TransPartyPhoneCsv_2 { get; set; }

		[Display(Name = "BankUniqueID"), MaxLength(100) ]
		 public string BankUniqueID_2 { get; set; }

		[Display(Name = "TransPartyBankAccountFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "TransPartyBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? TransPartyBankAccountFK_2 { get; set; }

		#endregion


		public string SysDataSP { private get; set; } = "WsUbaAccountStmtTransSearchSP";



		#if REPEAT // built in WsUbaAccountStmtTrans_Search.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + " @SessionUserKey='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionSessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +	(EntryID_1  != null ? ", @EntryID_1=" + EntryID_1.ToString().valNull(true) : "") + (EntryID_2  != null ? ", @EntryID_2=" + EntryID_2.ToString().valNull(true) : "") + (WsUbaAccountStmtFK_1  != null ? ", @WsUbaAccountStmtFK_1=" + WsUbaAccountStmtFK_1.ToString().valNull(true) : "") + (WsUbaAccountStmtFK_2  != null ? ", @WsUbaAccountStmtFK_2=" + WsUbaAccountStmtFK_2.ToString().valNull(true) : "") + (RefNumber_1  != null ? ", @RefNumber_1=" + RefNumber_1.valNull(false) : "") + (DatePosted_1 != null  ? ", @DatePosted_1=" + ToDateString(DatePosted_1).valNull(): "") + (DatePosted_2 != null  ? ", @DatePosted_2=" + ToDateString(DatePosted_2).valNull(): "") + (TranDateTime_1 != null  ? ", @TranDateTime_1=" + ToDateString(TranDateTime_1).valNull(): "") + (TranDateTime_2 != null  ? ", @TranDateTime_2=" + ToDateString(TranDateTime_2).valNull(): "") + (ValueDate_1 != null  ? ", @ValueDate_1=" + ToDateString(ValueDate_1).valNull(): "") + (ValueDate_2 != null  ? ", @ValueDate_2=" + ToDateString(ValueDate_2).valNull(): "") + (DrAmount_1  != null ? ", @DrAmount_1=" + DrAmount_1.ToString().valNull(true) : "") + (DrAmount_2  != null ? ", @DrAmount_2=" + DrAmount_2.ToString().valNull(true) : "") + (CrAmount_1  != null ? ", @CrAmount_1=" + CrAmount_1.ToString().valNull(true) : "") + (CrAmount_2  != null ? ", @CrAmount_2=" + CrAmount_2.ToString().valNull(true) : "") + (Narration_1  != null ? ", @Narration_1=" + Narration_1.valNull(false) : "") + (TransactionType_1  != null ? ", @TransactionType_1=" + TransactionType_1.valNull(false) : "") + (DrBalanceAfterTransaction_1  != null ? ", @DrBalanceAfterTransaction_1=" + DrBalanceAfterTransaction_1.ToString().valNull(true) : "") + (DrBalanceAfterTransaction_2  != null ? ", @DrBalanceAfterTransaction_2=" + DrBalanceAfterTransaction_2.ToString().valNull(true) : "") + (CrBalanceAfterTransaction_1  != null ? ", @CrBalanceAfterTransaction_1=" + CrBalanceAfterTransaction_1.ToString().valNull(true) : "") + (CrBalanceAfterTransaction_2  != null ? ", @CrBalanceAfterTransaction_2=" + CrBalanceAfterTransaction_2.ToString().valNull(true) : "") + (Id_1  != null ? ", @Id_1=" + Id_1.ToString().valNull(true) : "") + (Id_2  != null ? ", @Id_2=" + Id_2.ToString().valNull(true) : "") + (PartTranType_1  != null ? ", @PartTranType_1=" + PartTranType_1.valNull(false) : "") + (TranSnum_1  != null ? ", @TranSnum_1=" + TranSnum_1.ToString().valNull(true) : "") + (TranSnum_2  != null ? ", @TranSnum_2=" + TranSnum_2.ToString().valNull(true) : "") + (TranSubType_1  != null ? ", @TranSubType_1=" + TranSubType_1.valNull(false) : "") + (TransPartyBankSortcode_1  != null ? ", @TransPartyBankSortcode_1=" + TransPartyBankSortcode_1.valNull(false) : "") + (TransPartyBankAccountNumber_1  != null ? ", @TransPartyBankAccountNumber_1=" + TransPartyBankAccountNumber_1.valNull(false) : "") + (TransPartyEmailCsv_1  != null ? ", @TransPartyEmailCsv_1=" + TransPartyEmailCsv_1.valNull(false) : "") + (TransPartyPhoneCsv_1  != null ? ", @TransPartyPhoneCsv_1=" + TransPartyPhoneCsv_1.valNull(false) : "") + (BankUniqueID_1  != null ? ", @BankUniqueID_1=" + BankUniqueID_1.valNull(false) : "") + (TransPartyBankAccountFK_1  != null ? ", @TransPartyBankAccountFK_1=" + TransPartyBankAccountFK_1.ToString().valNull(true) : "") + (TransPartyBankAccountFK_2  != null ? ", @TransPartyBankAccountFK_2=" + TransPartyBankAccountFK_2.ToString().valNull(true) : "");
		}
		#endif


	}
}
