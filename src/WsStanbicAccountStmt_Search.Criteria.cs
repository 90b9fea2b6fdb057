namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using MyCode;
    using System.Data.SqlClient;
    using static Common;
 
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class WsStanbicAccountStmt_Search
{ 
 
	
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[Display(Name = "WsStanbicApiFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsStanbicApiFK_1 { get; set; }
		[Display(Name = "CustomerBankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerBankAccountFK_1 { get; set; }
		[Display(Name = "ModuleTranReferenceId")]
		[MaxLength(50)]
		public string ModuleTranReferenceId_1 { get; set; }
		[Display(Name = "AccountNumber")]
		[MaxLength(50)]
		public string AccountNumber_1 { get; set; }
		[Display(Name = "StatementStartDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? StatementStartDate_1 { get; set; }
		[Display(Name = "StatementEndDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? StatementEndDate_1 { get; set; }
		[Display(Name = "IsTransactionListAscending")]
		public bool? IsTransactionListAscending_1 { get; set; }
		[Display(Name = "RequestDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? RequestDate_1 { get; set; }
		[Display(Name = "ResponseCode")]
		[MaxLength(10)]
		public string ResponseCode_1 { get; set; }
		[Display(Name = "ResponseStatus")]
		[MaxLength(50)]
		public string ResponseStatus_1 { get; set; }
		[Display(Name = "ResponseDescription")]
		[MaxLength(150)]
		public string ResponseDescription_1 { get; set; }
		[Display(Name = "SinkTransactionRef")]
		[MaxLength(20)]
		public string SinkTransactionRef_1 { get; set; }
		[Display(Name = "AccountName")]
		[MaxLength(150)]
		public string AccountName_1 { get; set; }
		[Display(Name = "AccountCurrency")]
		[MaxLength(20)]
		public string AccountCurrency_1 { get; set; }
		[Display(Name = "BranchID")]
		[MaxLength(10)]
		public string BranchID_1 { get; set; }
		[Display(Name = "BranchName")]
		[MaxLength(150)]
		public string BranchName_1 { get; set; }
		[Display(Name = "StatementDatime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? StatementDatime_1 { get; set; }
		[Display(Name = "DrOpeningBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? DrOpeningBalance_1 { get; set; }
		[Display(Name = "SumDebitEntries")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? SumDebitEntries_1 { get; set; }
		[Display(Name = "SumCreditEntries")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? SumCreditEntries_1 { get; set; }
		[Display(Name = "SumLienEntries")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? SumLienEntries_1 { get; set; }
		[Display(Name = "SumUnclearedBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? SumUnclearedBalance_1 { get; set; }
		[Display(Name = "DrAvailableBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? DrAvailableBalance_1 { get; set; }
		[Display(Name = "AccountStatus")]
		[MaxLength(5)]
		public string AccountStatus_1 { get; set; }
		[Display(Name = "CurrencyCode")]
		[MaxLength(20)]
		public string CurrencyCode_1 { get; set; }
		[Display(Name = "CrOpeningBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? CrOpeningBalance_1 { get; set; }
		[Display(Name = "CrAvailableBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? CrAvailableBalance_1 { get; set; }
		[Display(Name = "DrClosingBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? DrClosingBalance_1 { get; set; }
		[Display(Name = "CrClosingBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? CrClosingBalance_1 { get; set; }
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		[Display(Name = "WsStanbicApiFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsStanbicApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? WsStanbicApiFK_2 { get; set; }
		[Display(Name = "CustomerBankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CustomerBankAccountFK_2 { get; set; }
		[Display(Name = "ModuleTranReferenceId")]
		[MaxLength(50)]
		public string ModuleTranReferenceId_2 { get; set; }
		[Display(Name = "AccountNumber")]
		[MaxLength(50)]
		public string AccountNumber_2 { get; set; }
		[Display(Name = "StatementStartDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "StatementStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? StatementStartDate_2 { get; set; }
		[Display(Name = "StatementEndDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "StatementEndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? StatementEndDate_2 { get; set; }
		[Display(Name = "IsTransactionListAscending")]
		public bool? IsTransactionListAscending_2 { get; set; }
		[Display(Name = "RequestDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "RequestDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? RequestDate_2 { get; set; }
		[Display(Name = "ResponseCode")]
		[MaxLength(10)]
		public string ResponseCode_2 { get; set; }
		[Display(Name = "ResponseStatus")]
		[MaxLength(50)]
		public string ResponseStatus_2 { get; set; }
		[Display(Name = "ResponseDescription")]
		[MaxLength(150)]
		public string ResponseDescription_2 { get; set; }
		[Display(Name = "SinkTransactionRef")]
		[MaxLength(20)]
		public string SinkTransactionRef_2 { get; set; }
		[Display(Name = "AccountName")]
		[MaxLength(150)]
		public string AccountName_2 { get; set; }
		[Display(Name = "AccountCurrency")]
		[MaxLength(20)]
		public string AccountCurrency_2 { get; set; }
		[Display(Name = "BranchID")]
		[MaxLength(10)]
		public string BranchID_2 { get; set; }
		[Display(Name = "BranchName")]
		[MaxLength(150)]
		public string BranchName_2 { get; set; }
		[Display(Name = "StatementDatime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "StatementDatime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? StatementDatime_2 { get; set; }
		[Display(Name = "DrOpeningBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DrOpeningBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? DrOpeningBalance_2 { get; set; }
		[Display(Name = "SumDebitEntries")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "SumDebitEntries_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? SumDebitEntries_2 { get; set; }
		[Display(Name = "SumCreditEntries")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "SumCreditEntries_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? SumCreditEntries_2 { get; set; }
		[Display(Name = "SumLienEntries")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "SumLienEntries_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? SumLienEntries_2 { get; set; }
		[Display(Name = "SumUnclearedBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "SumUnclearedBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? SumUnclearedBalance_2 { get; set; }
		[Display(Name = "DrAvailableBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DrAvailableBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? DrAvailableBalance_2 { get; set; }
		[Display(Name = "AccountStatus")]
		[MaxLength(5)]
		public string AccountStatus_2 { get; set; }
		[Display(Name = "CurrencyCode")]
		[MaxLength(20)]
		public string CurrencyCode_2 { get; set; }
		[Display(Name = "CrOpeningBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CrOpeningBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? CrOpeningBalance_2 { get; set; }
		[Display(Name = "CrAvailableBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CrAvailableBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? CrAvailableBalance_2 { get; set; }
		[Display(Name = "DrClosingBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DrClosingBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? DrClosingBalance_2 { get; set; }
		[Display(Name = "CrClosingBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CrClosingBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? CrClosingBalance_2 { get; set; }
	  
	  
      string SqlData = A.OTWB.B(1139286);
      public string SysDataSP {
			private get { return SqlData; }
			set { SqlData = value; }
		}
		
		
///<exclude/>
#if REPEAT // built in WsStanbicAccountStmt_Search.cs
public string Search()
{return 
A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
+ (EntryID_1.HasValue? A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true): "")
+ (EntryID_2.HasValue? A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true): "")
+ (WsStanbicApiFK_1.HasValue? A.OTWB.B(1136315) + Utils.valNull(WsStanbicApiFK_1.ToString(), true): "")
+ (WsStanbicApiFK_2.HasValue? A.OTWB.B(1136360) + Utils.valNull(WsStanbicApiFK_2.ToString(), true): "")
+ (CustomerBankAccountFK_1.HasValue? A.OTWB.B(22706) + Utils.valNull(CustomerBankAccountFK_1.ToString(), true): "")
+ (CustomerBankAccountFK_2.HasValue? A.OTWB.B(22765) + Utils.valNull(CustomerBankAccountFK_2.ToString(), true): "")
 + (ModuleTranReferenceId_1 != null? A.OTWB.B(1136405) + Utils.valNull(ModuleTranReferenceId_1, false): "")
 + (AccountNumber_1 != null? A.OTWB.B(274096) + Utils.valNull(AccountNumber_1, false): "")
 + (StatementStartDate_1 != null? A.OTWB.B(1139339) + Utils.valNull(Utils.ToDateString(StatementStartDate_1)): "")
 + (StatementStartDate_2 != null? A.OTWB.B(1139392) + Utils.valNull(Utils.ToDateString(StatementStartDate_2)): "")
 + (StatementEndDate_1 != null? A.OTWB.B(1139445) + Utils.valNull(Utils.ToDateString(StatementEndDate_1)): "")
 + (StatementEndDate_2 != null? A.OTWB.B(1139494) + Utils.valNull(Utils.ToDateString(StatementEndDate_2)): "")
+ (IsTransactionListAscending_1.HasValue? A.OTWB.B(1139543) + Utils.valNull(IsTransactionListAscending_1.ToString(), true): "")
 + (RequestDate_1 != null? A.OTWB.B(454121) + Utils.valNull(Utils.ToDateString(RequestDate_1)): "")
 + (RequestDate_2 != null? A.OTWB.B(454160) + Utils.valNull(Utils.ToDateString(RequestDate_2)): "")
 + (ResponseCode_1 != null? A.OTWB.B(939936) + Utils.valNull(ResponseCode_1, false): "")
 + (ResponseStatus_1 != null? A.OTWB.B(1136521) + Utils.valNull(ResponseStatus_1, false): "")
 + (ResponseDescription_1 != null? A.OTWB.B(939977) + Utils.valNull(ResponseDescription_1, false): "")
 + (SinkTransactionRef_1 != null? A.OTWB.B(1136566) + Utils.valNull(SinkTransactionRef_1, false): "")
 + (AccountName_1 != null? A.OTWB.B(273983) + Utils.valNull(AccountName_1, false): "")
 + (AccountCurrency_1 != null? A.OTWB.B(933864) + Utils.valNull(AccountCurrency_1, false): "")
 + (BranchID_1 != null? A.OTWB.B(1139612) + Utils.valNull(BranchID_1, false): "")
 + (BranchName_1 != null? A.OTWB.B(280827) + Utils.valNull(BranchName_1, false): "")
 + (StatementDatime_1 != null? A.OTWB.B(1139645) + Utils.valNull(Utils.ToDateString(StatementDatime_1)): "")
 + (StatementDatime_2 != null? A.OTWB.B(1139692) + Utils.valNull(Utils.ToDateString(StatementDatime_2)): "")
+ (DrOpeningBalance_1.HasValue? A.OTWB.B(1139739) + Utils.valNull(DrOpeningBalance_1.ToString(), true): "")
+ (DrOpeningBalance_2.HasValue? A.OTWB.B(1139788) + Utils.valNull(DrOpeningBalance_2.ToString(), true): "")
+ (SumDebitEntries_1.HasValue? A.OTWB.B(1139837) + Utils.valNull(SumDebitEntries_1.ToString(), true): "")
+ (SumDebitEntries_2.HasValue? A.OTWB.B(1139884) + Utils.valNull(SumDebitEntries_2.ToString(), true): "")
+ (SumCreditEntries_1.HasValue? A.OTWB.B(1139931) + Utils.valNull(SumCreditEntries_1.ToString(), true): "")
+ (SumCreditEntries_2.HasValue? A.OTWB.B(1139980) + Utils.valNull(SumCreditEntries_2.ToString(), true): "")
+ (SumLienEntries_1.HasValue? A.OTWB.B(1140029) + Utils.valNull(SumLienEntries_1.ToString(), true): "")
+ (SumLienEntries_2.HasValue? A.OTWB.B(1140074) + Utils.valNull(SumLienEntries_2.ToString(), true): "")
+ (SumUnclearedBalance_1.HasValue? A.OTWB.B(1140119) + Utils.valNull(SumUnclearedBalance_1.ToString(), true): "")
+ (SumUnclearedBalance_2.HasValue? A.OTWB.B(1140174) + Utils.valNull(SumUnclearedBalance_2.ToString(), true): "")
+ (DrAvailableBalance_1.HasValue? A.OTWB.B(1136619) + Utils.valNull(DrAvailableBalance_1.ToString(), true): "")
+ (DrAvailableBalance_2.HasValue? A.OTWB.B(1136672) + Utils.valNull(DrAvailableBalance_2.ToString(), true): "")
 + (AccountStatus_1 != null? A.OTWB.B(1136725) + Utils.valNull(AccountStatus_1, false): "")
 + (CurrencyCode_1 != null? A.OTWB.B(1136768) + Utils.valNull(CurrencyCode_1, false): "")
+ (CrOpeningBalance_1.HasValue? A.OTWB.B(1140229) + Utils.valNull(CrOpeningBalance_1.ToString(), true): "")
+ (CrOpeningBalance_2.HasValue? A.OTWB.B(1140278) + Utils.valNull(CrOpeningBalance_2.ToString(), true): "")
+ (CrAvailableBalance_1.HasValue? A.OTWB.B(1136809) + Utils.valNull(CrAvailableBalance_1.ToString(), true): "")
+ (CrAvailableBalance_2.HasValue? A.OTWB.B(1136862) + Utils.valNull(CrAvailableBalance_2.ToString(), true): "")
+ (DrClosingBalance_1.HasValue? A.OTWB.B(1140327) + Utils.valNull(DrClosingBalance_1.ToString(), true): "")
+ (DrClosingBalance_2.HasValue? A.OTWB.B(1140376) + Utils.valNull(DrClosingBalance_2.ToString(), true): "")
+ (CrClosingBalance_1.HasValue? A.OTWB.B(1140425) + Utils.valNull(CrClosingBalance_1.ToString(), true): "")
+ (CrClosingBalance_2.HasValue? A.OTWB.B(1140474) + Utils.valNull(CrClosingBalance_2.ToString(), true): "");
}
#endif

}
}
