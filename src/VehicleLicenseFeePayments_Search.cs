using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using static ErpWeb.Services.Models.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public  partial class VehicleLicenseFeePayments_Search
    {
		#region Properties
		private int? _EntryID1;
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
        {
            get { return _EntryID1; }
            set { _EntryID1 = value; }
        }


		private int? _VehicleLicenseFeeFK1;
		[Display(Name = "VehicleLicenseFeeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleLicenseFeeFK_1
		{
			get { return _VehicleLicenseFeeFK1; }
			set { _VehicleLicenseFeeFK1 = value; }
		}


		private DateTime? _TransDate1;
		[Display(Name = "TransDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? TransDate_1
		{
			get { return _TransDate1; }
			set { _TransDate1 = value; }
		}


		private DateTime? _ValueDate1;
		[Display(Name = "ValueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ValueDate_1
		{
			get { return _ValueDate1; }
			set { _ValueDate1 = value; }
		}


		private int? _BankAccountFK1;
		[Display(Name = "BankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BankAccountFK_1
		{
			get { return _BankAccountFK1; }
			set { _BankAccountFK1 = value; }
		}


		private decimal? _Amount1;
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_1
		{
			get { return _Amount1; }
			set { _Amount1 = value; }
		}


		private string _PaymentRef1;
		[Display(Name = "PaymentRef")]
		[MaxLength(50)]
		public string PaymentRef_1
		{
			get { return _PaymentRef1; }
			set { _PaymentRef1 = value; }
		}


		private string _ReceiptRef1;
		[Display(Name = "ReceiptRef")]
		[MaxLength(50)]
		public string ReceiptRef_1
		{
			get { return _ReceiptRef1; }
			set { _ReceiptRef1 = value; }
		}


		private int? _CurrencyFK1;
		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1
		{
			get { return _CurrencyFK1; }
			set { _CurrencyFK1 = value; }
		}


		private int? _PaidBy1;
		[Display(Name = "PaidBy")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PaidBy_1
		{
			get { return _PaidBy1; }
			set { _PaidBy1 = value; }
		}




		private int? _EntryID2;
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2
        {
            get { return _EntryID2; }
            set { _EntryID2 = value; }
        }


		private int? _VehicleLicenseFeeFK2;
		[Display(Name = "VehicleLicenseFeeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VehicleLicenseFeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? VehicleLicenseFeeFK_2
		{
			get { return _VehicleLicenseFeeFK2; }
			set { _VehicleLicenseFeeFK2 = value; }
		}


		private DateTime? _TransDate2;
		[Display(Name = "TransDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? TransDate_2
		{
			get { return _TransDate2; }
			set { _TransDate2 = value; }
		}


		private DateTime? _ValueDate2;
		[Display(Name = "ValueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ValueDate_2
		{
			get { return _ValueDate2; }
			set { _ValueDate2 = value; }
		}


		private int? _BankAccountFK2;
		[Display(Name = "BankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? BankAccountFK_2
		{
			get { return _BankAccountFK2; }
			set { _BankAccountFK2 = value; }
		}


		private decimal? _Amount2;
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? Amount_2
		{
			get { return _Amount2; }
			set { _Amount2 = value; }
		}


		private string _PaymentRef2;
		[Display(Name = "PaymentRef")]
		[MaxLength(50)]
		public string PaymentRef_2
		{
			get { return _PaymentRef2; }
			set { _PaymentRef2 = value; }
		}


		private string _ReceiptRef2;
		[Display(Name = "ReceiptRef")]
		[MaxLength(50)]
		public string ReceiptRef_2
		{
			get { return _ReceiptRef2; }
			set { _ReceiptRef2 = value; }
		}


		private int? _CurrencyFK2;
		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? CurrencyFK_2
		{
			get { return _CurrencyFK2; }
			set { _CurrencyFK2 = value; }
		}


		private int? _PaidBy2;
		[Display(Name = "PaidBy")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PaidBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? PaidBy_2
		{
			get { return _PaidBy2; }
			set { _PaidBy2 = value; }
		}


		#endregion



		#region Functions

		private string _SysDataSP = "App_VehicleLicenseFeePayments_Search";
		public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in VehicleLicenseFeePayments.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+ ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) + ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) + ", @VehicleLicenseFeeFK_1 = " + MyCode.Utils.valNull(VehicleLicenseFeeFK_1.ToString(), true) + ", @VehicleLicenseFeeFK_2 = " + MyCode.Utils.valNull(VehicleLicenseFeeFK_2.ToString(), true) + ", @TransDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1)) + ", @TransDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2)) + ", @ValueDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_1)) + ", @ValueDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_2)) + ", @BankAccountFK_1 = " + MyCode.Utils.valNull(BankAccountFK_1.ToString(), true) + ", @BankAccountFK_2 = " + MyCode.Utils.valNull(BankAccountFK_2.ToString(), true) + ", @Amount_1 = " + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", @Amount_2 = " + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", @PaymentRef_1 = " + MyCode.Utils.valNull(PaymentRef_1) + ", @ReceiptRef_1 = " + MyCode.Utils.valNull(ReceiptRef_1) + ", @CurrencyFK_1 = " + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) + ", @CurrencyFK_2 = " + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) + ", @PaidBy_1 = " + MyCode.Utils.valNull(PaidBy_1.ToString(), true) + ", @PaidBy_2 = " + MyCode.Utils.valNull(PaidBy_2.ToString(), true) + "";


		}
        #endif


		#endregion
	}
}
