using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class HealthInsurancePayments_Search
	{


		private int? _healthinsurancepayments_entryid_1;
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get { return _healthinsurancepayments_entryid_1; } set { _healthinsurancepayments_entryid_1 = value; }}


		private int? _healthinsurancepayments_healthinsurancefk_1;
		[Display(Name = "HealthInsuranceFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? HealthInsuranceFK_1 { get { return _healthinsurancepayments_healthinsurancefk_1; } set { _healthinsurancepayments_healthinsurancefk_1 = value; }}


		private DateTime? _healthinsurancepayments_transdate_1;
		[Display(Name = "TransDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? TransDate_1 { get { return _healthinsurancepayments_transdate_1; } set { _healthinsurancepayments_transdate_1 = value; }}


		private DateTime? _healthinsurancepayments_valuedate_1;
		[Display(Name = "ValueDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ValueDate_1 { get { return _healthinsurancepayments_valuedate_1; } set { _healthinsurancepayments_valuedate_1 = value; }}


		private int? _healthinsurancepayments_bankaccountfk_1;
		[Display(Name = "BankAccountFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BankAccountFK_1 { get { return _healthinsurancepayments_bankaccountfk_1; } set { _healthinsurancepayments_bankaccountfk_1 = value; }}


		private decimal? _healthinsurancepayments_amount_1;
		[Display(Name = "Amount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
		public decimal? Amount_1 { get { return _healthinsurancepayments_amount_1; } set { _healthinsurancepayments_amount_1 = value; }}


		private string _healthinsurancepayments_paymentref_1;
		[Display(Name = "PaymentRef"), MaxLength(50)]
		public string PaymentRef_1 { get { return _healthinsurancepayments_paymentref_1; } set { _healthinsurancepayments_paymentref_1 = value; }}


		private string _healthinsurancepayments_receiptref_1;
		[Display(Name = "ReceiptRef"), MaxLength(50)]
		public string ReceiptRef_1 { get { return _healthinsurancepayments_receiptref_1; } set { _healthinsurancepayments_receiptref_1 = value; }}


		private int? _healthinsurancepayments_currencyfk_1;
		[Display(Name = "CurrencyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1 { get { return _healthinsurancepayments_currencyfk_1; } set { _healthinsurancepayments_currencyfk_1 = value; }}


		private int? _healthinsurancepayments_paidby_1;
		[Display(Name = "PaidBy"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PaidBy_1 { get { return _healthinsurancepayments_paidby_1; } set { _healthinsurancepayments_paidby_1 = value; }}


		private int? _healthinsurancepayments_entryid_2;
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get { return _healthinsurancepayments_entryid_2; } set { _healthinsurancepayments_entryid_2 = value; }}


		private int? _healthinsurancepayments_healthinsurancefk_2;
		[Display(Name = "HealthInsuranceFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "HealthInsuranceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? HealthInsuranceFK_2 { get { return _healthinsurancepayments_healthinsurancefk_2; } set { _healthinsurancepayments_healthinsurancefk_2 = value; }}


		private DateTime? _healthinsurancepayments_transdate_2;
		[Display(Name = "TransDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? TransDate_2 { get { return _healthinsurancepayments_transdate_2; } set { _healthinsurancepayments_transdate_2 = value; }}


		private DateTime? _healthinsurancepayments_valuedate_2;
		[Display(Name = "ValueDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? ValueDate_2 { get { return _healthinsurancepayments_valuedate_2; } set { _healthinsurancepayments_valuedate_2 = value; }}


		private int? _healthinsurancepayments_bankaccountfk_2;
		[Display(Name = "BankAccountFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? BankAccountFK_2 { get { return _healthinsurancepayments_bankaccountfk_2; } set { _healthinsurancepayments_bankaccountfk_2 = value; }}


		private decimal? _healthinsurancepayments_amount_2;
		[Display(Name = "Amount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? Amount_2 { get { return _healthinsurancepayments_amount_2; } set { _healthinsurancepayments_amount_2 = value; }}


		private string _healthinsurancepayments_paymentref_2;
		[Display(Name = "PaymentRef"), MaxLength(50)]
		public string PaymentRef_2 { get { return _healthinsurancepayments_paymentref_2; } set { _healthinsurancepayments_paymentref_2 = value; }}


		private string _healthinsurancepayments_receiptref_2;
		[Display(Name = "ReceiptRef"), MaxLength(50)]
		public string ReceiptRef_2 { get { return _healthinsurancepayments_receiptref_2; } set { _healthinsurancepayments_receiptref_2 = value; }}


		private int? _healthinsurancepayments_currencyfk_2;
		[Display(Name = "CurrencyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CurrencyFK_2 { get { return _healthinsurancepayments_currencyfk_2; } set { _healthinsurancepayments_currencyfk_2 = value; }}


		private int? _healthinsurancepayments_paidby_2;
		[Display(Name = "PaidBy"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PaidBy_2 { get { return _healthinsurancepayments_paidby_2; } set { _healthinsurancepayments_paidby_2 = value; }}


		private string _SysDataSP = "SysDataSelectSP";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		
		#if REPEAT // built in HealthInsurancePayments.cs
		public string Search()
		{
			return $" EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID,"0")}{ "," + Utils.GetSessionValue(Sessions.SessionID , "0")},{ "0" }{ "," + Utils.valNull(EntryID_1.ToString(),true) } {","+ Utils.valNull(EntryID_2.ToString(),true) }{ "," }{ "HealthInsurancePayments" }{ "," }{ "EntryID" }{ ",'" }{ "EntryID , HealthInsuranceFK , TransDate , ValueDate , InvoiceNo , Amount , PaymentRef , ReceiptRef , CurrencyFK , CompanyFK , PaidBy" }{ "','" }{ "" }{ "'," }{ "1" }{ "," }{ "50" }{ "," }{ "null" }{ "" }{ "','" }{ "null" }{ "" }{ "','HealthInsurancePayments.HealthInsuranceFK = '" }{ Utils.valNull(HealthInsuranceFK_1.ToString() ,true) }{ "' AND '" }{ Utils.valNull(HealthInsuranceFK_2.ToString(),true) }{ "','HealthInsurancePayments.TransDate = '" }{ Utils.valNull(Utils.ToDateString(TransDate_1)) }{ "' AND '" }{ Utils.valNull(Utils.ToDateString(TransDate_2)) }{ "','HealthInsurancePayments.ValueDate = '" }{ Utils.valNull(Utils.ToDateString(ValueDate_1)) }{ "' AND '" }{ Utils.valNull(Utils.ToDateString(ValueDate_2)) }{ "','HealthInsurancePayments.BankAccountFK = '" }{ Utils.valNull(BankAccountFK_1.ToString(),true) }{ "' AND '" }{ Utils.valNull(BankAccountFK_2.ToString() ,true) }{ "','HealthInsurancePayments.Amount = '" }{ Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) }{ "' AND '" }{ Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) }{ "','HealthInsurancePayments.PaymentRef = '" }{ Utils.valNull(PaymentRef_1 ,false) }{ "' AND '" }{ Utils.valNull(ReceiptRef_1,false) }{ "','HealthInsurancePayments.CurrencyFK = '" }{ Utils.valNull(CurrencyFK_1.ToString (),true) }{ "' AND '" }{ Utils.valNull(CurrencyFK_2.ToString(),true) }{ "','HealthInsurancePayments.PaidBy = '" }{ Utils.valNull(PaidBy_1.ToString (),true) }{ "' AND '" }{ Utils.valNull(PaidBy_2.ToString(),true) }";
		}
		#endif
		
	}
}
