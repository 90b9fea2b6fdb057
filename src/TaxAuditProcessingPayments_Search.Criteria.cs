using System.Globalization;
using System;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema; 
using System.Web.Mvc;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class TaxAuditProcessingPayments_Search
	{

		#region Sys
		public string SysDataSP { private get; set; } = "dbo.TaxAuditProcessingPayments_php";
		#if REPEAT // built in TaxAuditProcessingPayments_Search.cs
		public string Search()
		{ 
			return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}, @EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}, @TaxAuditProcessingFK_1={Utils.valNull(TaxAuditProcessingFK_1.ToString(), true)}, @TaxAuditProcessingFK_2={Utils.valNull(TaxAuditProcessingFK_2.ToString(), true)}, @AmountPaid_1={Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}, @AmountPaid_2={Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}, @CurrencyFK_1={Utils.valNull(CurrencyFK_1.ToString(), true)}, @CurrencyFK_2={Utils.valNull(CurrencyFK_2.ToString(), true)}, @TransDate_1={Utils.valNull(Utils.ToDateString(TransDate_1))}, @TransDate_2={Utils.valNull(Utils.ToDateString(TransDate_2))}, @ValueDate_1={Utils.valNull(Utils.ToDateString(ValueDate_1))}, @ValueDate_2={Utils.valNull(Utils.ToDateString(ValueDate_2))}, @BankAccountFK_1={Utils.valNull(BankAccountFK_1.ToString(), true)}, @BankAccountFK_2={Utils.valNull(BankAccountFK_2.ToString(), true)}, @PaymentRef_1={Utils.valNull(PaymentRef_1, false)}, @ReceiptRef_1={Utils.valNull(ReceiptRef_1, false)}, @PaidBy_1={Utils.valNull(PaidBy_1.ToString(), true)}, @PaidBy_2={Utils.valNull(PaidBy_2.ToString(), true)}";
		}
		#endif
		#endregion Sys

		private int? _EntryID_1;

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}

		private int? _TaxAuditProcessingFK_1;

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "TaxAuditProcessingFK")]
		public int? TaxAuditProcessingFK_1
		{
			get { return _TaxAuditProcessingFK_1; }
			set { _TaxAuditProcessingFK_1 = value; }
		}

		private decimal? _AmountPaid_1;

		[Display(Name = "AmountPaid")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? AmountPaid_1
		{
			get { return _AmountPaid_1; }
			set { _AmountPaid_1 = value; }
		}

		private int? _CurrencyFK_1;

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CurrencyFK")]
		public int? CurrencyFK_1
		{
			get { return _CurrencyFK_1; }
			set { _CurrencyFK_1 = value; }
		}

		private DateTime? _TransDate_1;

		[Display(Name = "TransDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? TransDate_1
		{
			get { return _TransDate_1; }
			set { _TransDate_1 = value; }
		}

		private DateTime? _ValueDate_1;

		[Display(Name = "ValueDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ValueDate_1
		{
			get { return _ValueDate_1; }
			set { _ValueDate_1 = value; }
		}

		private int? _BankAccountFK_1;

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BankAccountFK")]
		public int? BankAccountFK_1
		{
			get { return _BankAccountFK_1; }
			set { _BankAccountFK_1 = value; }
		}

		private string _PaymentRef_1;

		[Display(Name = "PaymentRef")]
		[MaxLength(50)]
		public string PaymentRef_1
		{
			get { return _PaymentRef_1; }
			set { _PaymentRef_1 = value; }
		}

		private string _ReceiptRef_1;

		[Display(Name = "ReceiptRef")]
		[MaxLength(50)]
		public string ReceiptRef_1
		{
			get { return _ReceiptRef_1; }
			set { _ReceiptRef_1 = value; }
		}

		private int? _PaidBy_1;

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PaidBy")]
		public int? PaidBy_1
		{
			get { return _PaidBy_1; }
			set { _PaidBy_1 = value; }
		}

		private int? _EntryID_2;

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}

		private int? _TaxAuditProcessingFK_2;

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "TaxAuditProcessingFK")]
		[GenericCompare(CompareToPropertyName = "TaxAuditProcessingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? TaxAuditProcessingFK_2
		{
			get { return _TaxAuditProcessingFK_2; }
			set { _TaxAuditProcessingFK_2 = value; }
		}

		private decimal? _AmountPaid_2;

		[Display(Name = "AmountPaid")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "AmountPaid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? AmountPaid_2
		{
			get { return _AmountPaid_2; }
			set { _AmountPaid_2 = value; }
		}

		private int? _CurrencyFK_2;

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CurrencyFK")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CurrencyFK_2
		{
			get { return _CurrencyFK_2; }
			set { _CurrencyFK_2 = value; }
		}
		private DateTime? _TransDate_2;

		[Display(Name = "TransDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? TransDate_2
		{
			get { return _TransDate_2; }
			set { _TransDate_2 = value; }
		}

		private DateTime? _ValueDate_2;

		[Display(Name = "ValueDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ValueDate_2
		{
			get { return _ValueDate_2; }
			set { _ValueDate_2 = value; }
		}

		private int? _BankAccountFK_2;

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BankAccountFK")]
		[GenericCompare(CompareToPropertyName = "BankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BankAccountFK_2
		{
			get { return _BankAccountFK_2; }
			set { _BankAccountFK_2 = value; }
		}
		private string _PaymentRef_2;

		[Display(Name = "PaymentRef")]
		[MaxLength(50)]
		public string PaymentRef_2
		{
			get { return _PaymentRef_2; }
			set { _PaymentRef_2 = value; }
		}

		private string _ReceiptRef_2;

		[MaxLength(50)]
		[Display(Name = "ReceiptRef")]
		public string ReceiptRef_2
		{
			get { return _ReceiptRef_2; }
			set { _ReceiptRef_2 = value; }
		}

		private int? _PaidBy_2;

		[Display(Name = "PaidBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PaidBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PaidBy_2
		{
			get { return _PaidBy_2; }
			set { _PaidBy_2 = value; }
		}

	}

}
