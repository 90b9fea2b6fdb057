using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class  PropertyInsurancePayments_Search
	{        
       

		int? _EntryID_1;
		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
		{
			get { return _EntryID_1;}
			set { _EntryID_1 = value;}
		}
        
        

		int? _PropertyInsuranceFK_1;
		[Display(Name = "PropertyInsuranceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PropertyInsuranceFK_1
		{
			get { return _PropertyInsuranceFK_1;}
			set { _PropertyInsuranceFK_1 = value;}
		}
        
        

		DateTime? _TransDate_1;
		[Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public DateTime? TransDate_1
		{
			get { return _TransDate_1;}
			set { _TransDate_1 = value;}
		}
        
        

		DateTime? _ValueDate_1;
		[Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public DateTime? ValueDate_1
		{
			get { return _ValueDate_1;}
			set { _ValueDate_1 = value;}
		}
        
        

		int? _BankAccountFK_1;
		[Display(Name = "BankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_1
		{
			get { return _BankAccountFK_1;}
			set { _BankAccountFK_1 = value;}
		}
        
        

		decimal? _Amount_1;
		[Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
        public decimal? Amount_1
		{
			get { return _Amount_1;}
			set { _Amount_1 = value;}
		}
        
        

		string  _PaymentRef_1;
		[Display(Name = "PaymentRef")]
		[MaxLength(50)]
        public string  PaymentRef_1
		{
			get { return _PaymentRef_1;}
			set { _PaymentRef_1 = value;}
		}
        
        

		string  _ReceiptRef_1;
		[Display(Name = "ReceiptRef")]
		[MaxLength(50)]
        public string  ReceiptRef_1
		{
			get { return _ReceiptRef_1;}
			set { _ReceiptRef_1 = value;}
		}
        
        

		int? _CurrencyFK_1;
		[Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1
		{
			get { return _CurrencyFK_1;}
			set { _CurrencyFK_1 = value;}
		}
        
        

		int? _PaidBy_1;
		[Display(Name = "PaidBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy_1
		{
			get { return _PaidBy_1;}
			set { _PaidBy_1 = value;}
		}
        
        

		int? _EntryID_2;
		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
		{
			get { return _EntryID_2;}
			set { _EntryID_2 = value;}
		}
        
        

		int? _PropertyInsuranceFK_2;
		[Display(Name = "PropertyInsuranceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PropertyInsuranceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PropertyInsuranceFK_2
		{
			get { return _PropertyInsuranceFK_2;}
			set { _PropertyInsuranceFK_2 = value;}
		}
        
        

		DateTime? _TransDate_2;
		[Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2
		{
			get { return _TransDate_2;}
			set { _TransDate_2 = value;}
		}
        
        

		DateTime? _ValueDate_2;
		[Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2
		{
			get { return _ValueDate_2;}
			set { _ValueDate_2 = value;}
		}
        
        

		int? _BankAccountFK_2;
		[Display(Name = "BankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankAccountFK_2
		{
			get { return _BankAccountFK_2;}
			set { _BankAccountFK_2 = value;}
		}
        
        

		decimal? _Amount_2;
		[Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2
		{
			get { return _Amount_2;}
			set { _Amount_2 = value;}
		}
        
        

		string  _PaymentRef_2;
		[Display(Name = "PaymentRef")]
		[MaxLength(50)]
        public string  PaymentRef_2
		{
			get { return _PaymentRef_2;}
			set { _PaymentRef_2 = value;}
		}
        
        

		string  _ReceiptRef_2;
		[Display(Name = "ReceiptRef")]
		[MaxLength(50)]
        public string  ReceiptRef_2
		{
			get { return _ReceiptRef_2;}
			set { _ReceiptRef_2 = value;}
		}
        
        

		int? _CurrencyFK_2;
		[Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2
		{
			get { return _CurrencyFK_2;}
			set { _CurrencyFK_2 = value;}
		}
        
        

		int? _PaidBy_2;
		[Display(Name = "PaidBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PaidBy_2
		{
			get { return _PaidBy_2;}
			set { _PaidBy_2 = value;}
		}
        
        
		string _SysDataSP ="PropertyInsurancePayments_AuditProc";
		[ReadOnly(true)]
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		#if REPEAT // built in PropertyInsurancePayments.cs
		public string Search()
		{
			return " execute "+SysDataSP+" @SysUser = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
						+ " ,@SysSession = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
						+ " ,@SearchMode = 1 "
					+ ",@EntryID_1 = "+Utils.valNull(EntryID_1.ToString(),true)+""  
					+ ",@EntryID_2 = "+Utils.valNull(EntryID_2.ToString(),true)+""  
					+ ",@PropertyInsuranceFK_1 = "+Utils.valNull(PropertyInsuranceFK_1.ToString(),true)+""  
					+ ",@PropertyInsuranceFK_2 = "+Utils.valNull(PropertyInsuranceFK_2.ToString(),true)+""  
					+ ",@TransDate_1 = "+Utils.valNull(Utils.ToDateString(TransDate_1))+""  
					+ ",@TransDate_2 = "+Utils.valNull(Utils.ToDateString(TransDate_2))+""  
					+ ",@ValueDate_1 = "+Utils.valNull(Utils.ToDateString(ValueDate_1))+""  
					+ ",@ValueDate_2 = "+Utils.valNull(Utils.ToDateString(ValueDate_2))+""  
					+ ",@BankAccountFK_1 = "+Utils.valNull(BankAccountFK_1.ToString(),true)+""  
					+ ",@BankAccountFK_2 = "+Utils.valNull(BankAccountFK_2.ToString(),true)+""  
					+ ",@Amount_1 = "+Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)+""  
					+ ",@Amount_2 = "+Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)+""  
					+ ",@PaymentRef_1 = "+Utils.valNull(PaymentRef_1,false)+""  
					+ ",@ReceiptRef_1 = "+Utils.valNull(ReceiptRef_1,false)+""  
					+ ",@CurrencyFK_1 = "+Utils.valNull(CurrencyFK_1.ToString(),true)+""  
					+ ",@CurrencyFK_2 = "+Utils.valNull(CurrencyFK_2.ToString(),true)+""  
					+ ",@PaidBy_1 = "+Utils.valNull(PaidBy_1.ToString(),true)+""  
					+ ",@PaidBy_2 = "+Utils.valNull(PaidBy_2.ToString(),true)+""  
			;
		}
		#endif
	}
}
