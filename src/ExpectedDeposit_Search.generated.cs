using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ExpectedDeposit_Search 
    {
		#region All Properties declaration
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "DebitBankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DebitBankAccountFK_1 { get; set; }

		[Display(Name = "CreditBankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreditBankAccountFK_1 { get; set; }

		[Display(Name = "ExpectedAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? ExpectedAmount_1 { get; set; }

		[Display(Name = "ExpectedDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ExpectedDate_1 { get; set; }

		[Display(Name = "UniqueDepositReference")]
		[MaxLength(50)]
		public string UniqueDepositReference_1 { get; set; }

		[Display(Name = "ActualAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? ActualAmount_1 { get; set; }

		[Display(Name = "ActualDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ActualDate_1 { get; set; }

		[Display(Name = "CustomerNarration")]
		[MaxLength(250)]
		public string CustomerNarration_1 { get; set; }

		[Display(Name = "BankUniqueReference")]
		[MaxLength(50)]
		public string BankUniqueReference_1 { get; set; }

		[Display(Name = "BankNarration")]
		[MaxLength(250)]
		public string BankNarration_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_1 { get; set; }

		[Display(Name = "IceCheckFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IceCheckFK_1 { get; set; }

		[Display(Name = "BillRef")]
		[MaxLength(50)]
		public string BillRef_1 { get; set; }

		[Display(Name = "ObjectsFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ObjectsFK_1 { get; set; }

		[Display(Name = "Eid")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Eid_1 { get; set; }

		[Display(Name = "ValueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ValueDate_1 { get; set; }

		[Display(Name = "BillItemFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillItemFK_1 { get; set; }

		[Display(Name = "CustomerData")]
		[MaxLength(150)]
		public string CustomerData_1 { get; set; }

		[Display(Name = "BillingServiceFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillingServiceFK_1 { get; set; }

		[Display(Name = "ipAddress")]
		[MaxLength(50)]
		public string ipAddress_1 { get; set; }

		[Display(Name = "InvoiceFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InvoiceFK_1 { get; set; }

		[Display(Name = "ClientName")]
		[MaxLength(50)]
		public string ClientName_1 { get; set; }

		[Display(Name = "WsNqrRequestFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsNqrRequestFK_1 { get; set; }

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = "DebitBankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DebitBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? DebitBankAccountFK_2 { get; set; }

		[Display(Name = "CreditBankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CreditBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CreditBankAccountFK_2 { get; set; }

		[Display(Name = "ExpectedAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ExpectedAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? ExpectedAmount_2 { get; set; }

		[Display(Name = "ExpectedDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ExpectedDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ExpectedDate_2 { get; set; }

		[Display(Name = "UniqueDepositReference")]
		[MaxLength(50)]
		public string UniqueDepositReference_2 { get; set; }

		[Display(Name = "ActualAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ActualAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? ActualAmount_2 { get; set; }

		[Display(Name = "ActualDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ActualDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ActualDate_2 { get; set; }

		[Display(Name = "CustomerNarration")]
		[MaxLength(250)]
		public string CustomerNarration_2 { get; set; }

		[Display(Name = "BankUniqueReference")]
		[MaxLength(50)]
		public string BankUniqueReference_2 { get; set; }

		[Display(Name = "BankNarration")]
		[MaxLength(250)]
		public string BankNarration_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_2 { get; set; }

		[Display(Name = "IceCheckFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "IceCheckFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? IceCheckFK_2 { get; set; }

		[Display(Name = "BillRef")]
		[MaxLength(50)]
		public string BillRef_2 { get; set; }

		[Display(Name = "ObjectsFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ObjectsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? ObjectsFK_2 { get; set; }

		[Display(Name = "Eid")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Eid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? Eid_2 { get; set; }

		[Display(Name = "ValueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ValueDate_2 { get; set; }

		[Display(Name = "BillItemFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BillItemFK_2 { get; set; }

		[Display(Name = "CustomerData")]
		[MaxLength(150)]
		public string CustomerData_2 { get; set; }

		[Display(Name = "BillingServiceFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillingServiceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BillingServiceFK_2 { get; set; }

		[Display(Name = "ipAddress")]
		[MaxLength(50)]
		public string ipAddress_2 { get; set; }

		[Display(Name = "InvoiceFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "InvoiceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? InvoiceFK_2 { get; set; }

		[Display(Name = "ClientName")]
		[MaxLength(50)]
		public string ClientName_2 { get; set; }

		[Display(Name = "WsNqrRequestFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsNqrRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? WsNqrRequestFK_2 { get; set; }

		#endregion

		#region Exec All Search SP
		string _SysDataSP = "ExpectedDeposit_SearchResult";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		#if REPEAT // built in ExpectedDeposit_Search.cs
		public string Search()
		{
			return "exec " + SysDataSP
			+ " " + Utils.GetSessionValue(Sessions.UserEntryID, "")
			+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
			+ (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
			+ (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
			+ (DebitBankAccountFK_1 == null ? "" : ", @DebitBankAccountFK_1=" + Utils.valNull(DebitBankAccountFK_1.ToString(), true))
			+ (DebitBankAccountFK_2 == null ? "" : ", @DebitBankAccountFK_2=" + Utils.valNull(DebitBankAccountFK_2.ToString(), true))
			+ (CreditBankAccountFK_1 == null ? "" : ", @CreditBankAccountFK_1=" + Utils.valNull(CreditBankAccountFK_1.ToString(), true))
			+ (CreditBankAccountFK_2 == null ? "" : ", @CreditBankAccountFK_2=" + Utils.valNull(CreditBankAccountFK_2.ToString(), true))
			+ (ExpectedAmount_1 == null ? "" : ", @ExpectedAmount_1=" + Utils.valNull(ExpectedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (ExpectedAmount_2 == null ? "" : ", @ExpectedAmount_2=" + Utils.valNull(ExpectedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (ExpectedDate_1 == null ? "" : ", @ExpectedDate_1=" + Utils.valNull(Utils.ToDateString(ExpectedDate_1)))
			+ (ExpectedDate_2 == null ? "" : ", @ExpectedDate_2=" + Utils.valNull(Utils.ToDateString(ExpectedDate_2)))
			+ (UniqueDepositReference_1 == null ? "" : ", @UniqueDepositReference_1=" + Utils.valNull(UniqueDepositReference_1, false))
			+ (ActualAmount_1 == null ? "" : ", @ActualAmount_1=" + Utils.valNull(ActualAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (ActualAmount_2 == null ? "" : ", @ActualAmount_2=" + Utils.valNull(ActualAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (ActualDate_1 == null ? "" : ", @ActualDate_1=" + Utils.valNull(Utils.ToDateString(ActualDate_1)))
			+ (ActualDate_2 == null ? "" : ", @ActualDate_2=" + Utils.valNull(Utils.ToDateString(ActualDate_2)))
			+ (CustomerNarration_1 == null ? "" : ", @CustomerNarration_1=" + Utils.valNull(CustomerNarration_1, false))
			+ (BankUniqueReference_1 == null ? "" : ", @BankUniqueReference_1=" + Utils.valNull(BankUniqueReference_1, false))
			+ (BankNarration_1 == null ? "" : ", @BankNarration_1=" + Utils.valNull(BankNarration_1, false))
			+ (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false))
			+ (IceCheckFK_1 == null ? "" : ", @IceCheckFK_1=" + Utils.valNull(IceCheckFK_1.ToString(), true))
			+ (IceCheckFK_2 == null ? "" : ", @IceCheckFK_2=" + Utils.valNull(IceCheckFK_2.ToString(), true))
			+ (BillRef_1 == null ? "" : ", @BillRef_1=" + Utils.valNull(BillRef_1, false))
			+ (ObjectsFK_1 == null ? "" : ", @ObjectsFK_1=" + Utils.valNull(ObjectsFK_1.ToString(), true))
			+ (ObjectsFK_2 == null ? "" : ", @ObjectsFK_2=" + Utils.valNull(ObjectsFK_2.ToString(), true))
			+ (Eid_1 == null ? "" : ", @Eid_1=" + Utils.valNull(Eid_1.ToString(), true))
			+ (Eid_2 == null ? "" : ", @Eid_2=" + Utils.valNull(Eid_2.ToString(), true))
			+ (ValueDate_1 == null ? "" : ", @ValueDate_1=" + Utils.valNull(Utils.ToDateString(ValueDate_1)))
			+ (ValueDate_2 == null ? "" : ", @ValueDate_2=" + Utils.valNull(Utils.ToDateString(ValueDate_2)))
			+ (BillItemFK_1 == null ? "" : ", @BillItemFK_1=" + Utils.valNull(BillItemFK_1.ToString(), true))
			+ (BillItemFK_2 == null ? "" : ", @BillItemFK_2=" + Utils.valNull(BillItemFK_2.ToString(), true))
			+ (CustomerData_1 == null ? "" : ", @CustomerData_1=" + Utils.valNull(CustomerData_1, false))
			+ (BillingServiceFK_1 == null ? "" : ", @BillingServiceFK_1=" + Utils.valNull(BillingServiceFK_1.ToString(), true))
			+ (BillingServiceFK_2 == null ? "" : ", @BillingServiceFK_2=" + Utils.valNull(BillingServiceFK_2.ToString(), true))
			+ (ipAddress_1 == null ? "" : ", @ipAddress_1=" + Utils.valNull(ipAddress_1, false))
			+ (InvoiceFK_1 == null ? "" : ", @InvoiceFK_1=" + Utils.valNull(InvoiceFK_1.ToString(), true))
			+ (InvoiceFK_2 == null ? "" : ", @InvoiceFK_2=" + Utils.valNull(InvoiceFK_2.ToString(), true))
			+ (ClientName_1 == null ? "" : ", @ClientName_1=" + Utils.valNull(ClientName_1, false))
			+ (WsNqrRequestFK_1 == null ? "" : ", @WsNqrRequestFK_1=" + Utils.valNull(WsNqrRequestFK_1.ToString(), true))
			+ (WsNqrRequestFK_2 == null ? "" : ", @WsNqrRequestFK_2=" + Utils.valNull(WsNqrRequestFK_2.ToString(), true))
			+ "";
		}
		#endif
		#endregion
	}
}
