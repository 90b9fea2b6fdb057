using System.Globalization;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

/// Object: WhtOnBankInterestRemittance
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WhtOnBankInterestRemittance_Search
    {

        #region private fields
        #if REPEAT // built in WhtOnBankInterestRemittance_Search.cs
        private int? _EntryID_1;
        private int? _WhtOnBankInterestFK_1;
        private decimal? _AmountPaid_1;
        private int? _CurrencyFK_1;
        private DateTime? _TransDate_1;
        private DateTime? _ValueDate_1;
        private int? _CustomerBankAccountFK_1;
        private string _PaymentRef_1;
        private string _ReceiptRef_1;
        private int? _PaidBy_1;
        private int? _EntryID_2;
        private int? _WhtOnBankInterestFK_2;
        private decimal? _AmountPaid_2;
        private int? _CurrencyFK_2;
        private DateTime? _TransDate_2;
        private DateTime? _ValueDate_2;
        private int? _CustomerBankAccountFK_2;
        private string _PaymentRef_2;
        private string _ReceiptRef_2;
        private int? _PaidBy_2;
        #endif
        private string _SysDataSP = "App_WhtOnBankInterestRemittance_Select";
        #endregion


        #region public properties

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1 ; }
            set { _EntryID_1  = value; }
        }

        [Display(Name = "WhtOnBankInterestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WhtOnBankInterestFK_1
        {
            get { return _WhtOnBankInterestFK_1 ; }
            set { _WhtOnBankInterestFK_1  = value; }
        }

        [DataType(DataType.Currency)]
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AmountPaid_1
        {
            get { return _AmountPaid_1 ; }
            set { _AmountPaid_1  = value; }
        }

        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1
        {
            get { return _CurrencyFK_1 ; }
            set { _CurrencyFK_1  = value; }
        }

        [Display(Name = "TransDate")]
        [DataType(DataType.Date)] 
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        public DateTime? TransDate_1
        {
            get { return _TransDate_1 ; }
            set { _TransDate_1  = value; }
        }

        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)] 
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        public DateTime? ValueDate_1
        {
            get { return _ValueDate_1 ; }
            set { _ValueDate_1  = value; }
        }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1
        {
            get { return _CustomerBankAccountFK_1 ; }
            set { _CustomerBankAccountFK_1  = value; }
        }

        [MaxLength(50)] 
        [Display(Name = "PaymentRef")]
        public string PaymentRef_1
        {
            get { return _PaymentRef_1 ; }
            set { _PaymentRef_1  = value; }
        }

        [MaxLength(50)] 
        [Display(Name = "ReceiptRef")]
        public string ReceiptRef_1
        {
            get { return _ReceiptRef_1 ; }
            set { _ReceiptRef_1  = value; }
        }

        [Display(Name = "PaidBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy_1
        {
            get { return _PaidBy_1 ; }
            set { _PaidBy_1  = value; }
        }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get { return _EntryID_2 ; }
            set { _EntryID_2  = value; }
        }

        [Display(Name = "WhtOnBankInterestFK")]
        [GenericCompare(CompareToPropertyName = "WhtOnBankInterestFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WhtOnBankInterestFK_2
        {
            get { return _WhtOnBankInterestFK_2 ; }
            set { _WhtOnBankInterestFK_2  = value; }
        }

        [DataType(DataType.Currency)]
        [Display(Name = "AmountPaid")]
        [GenericCompare(CompareToPropertyName = "AmountPaid_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AmountPaid_2
        {
            get { return _AmountPaid_2 ; }
            set { _AmountPaid_2  = value; }
        }

        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2
        {
            get { return _CurrencyFK_2 ; }
            set { _CurrencyFK_2  = value; }
        }

        [Display(Name = "TransDate")]
        [DataType(DataType.Date)] 
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2
        {
            get { return _TransDate_2 ; }
            set { _TransDate_2  = value; }
        }

        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)] 
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2
        {
            get { return _ValueDate_2 ; }
            set { _ValueDate_2  = value; }
        }

        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_2
        {
            get { return _CustomerBankAccountFK_2 ; }
            set { _CustomerBankAccountFK_2  = value; }
        }

        [MaxLength(50)] 
        [Display(Name = "PaymentRef")]
        public string PaymentRef_2
        {
            get { return _PaymentRef_2 ; }
            set { _PaymentRef_2  = value; }
        }

        [MaxLength(50)] 
        [Display(Name = "ReceiptRef")]
        public string ReceiptRef_2
        {
            get { return _ReceiptRef_2 ; }
            set { _ReceiptRef_2  = value; }
        }

        [Display(Name = "PaidBy")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy_2
        {
            get { return _PaidBy_2 ; }
            set { _PaidBy_2  = value; }
        }

        public string SysDataSP { private get { return _SysDataSP;} set {_SysDataSP = value;} }

        #endregion



        public string Search()
        {
            return
            "CALL " + SysDataSP + @"(
 @pindUserEntryFK:=" + Utils.GetSessionValue(Sessions.UserEntryID) + @"
,@pindTxnSessionID:=" + Utils.GetSessionValue(Sessions.SessionID) + @"
" + (EntryID_1 == null?"":",@pindEntryID_1:= " +  Utils.valNull(EntryID_1.ToString(), true)  ) + @"
" + (EntryID_2 == null?"":",@pindEntryID_2:= " +  Utils.valNull(EntryID_2.ToString(), true)  ) + @"
" + (WhtOnBankInterestFK_1 == null?"":",@pindWhtOnBankInterestFK_1:= " +  Utils.valNull(WhtOnBankInterestFK_1.ToString(), true)  ) + @"
" + (WhtOnBankInterestFK_2 == null?"":",@pindWhtOnBankInterestFK_2:= " +  Utils.valNull(WhtOnBankInterestFK_2.ToString(), true)  ) + @"
" + (AmountPaid_1 == null?"":",@pindAmountPaid_1:= " +  Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)  ) + @"
" + (AmountPaid_2 == null?"":",@pindAmountPaid_2:= " +  Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)  ) + @"
" + (CurrencyFK_1 == null?"":",@pindCurrencyFK_1:= " +  Utils.valNull(CurrencyFK_1.ToString(), true)  ) + @"
" + (CurrencyFK_2 == null?"":",@pindCurrencyFK_2:= " +  Utils.valNull(CurrencyFK_2.ToString(), true)  ) + @"
" + (TransDate_1 == null?"":",@pindTransDate_1:= " +  Utils.valNull(TransDate_1.ToDateString())  ) + @"
" + (TransDate_2 == null?"":",@pindTransDate_2:= " +  Utils.valNull(TransDate_2.ToDateString())  ) + @"
" + (ValueDate_1 == null?"":",@pindValueDate_1:= " +  Utils.valNull(ValueDate_1.ToDateString())  ) + @"
" + (ValueDate_2 == null?"":",@pindValueDate_2:= " +  Utils.valNull(ValueDate_2.ToDateString())  ) + @"
" + (CustomerBankAccountFK_1 == null?"":",@pindCustomerBankAccountFK_1:= " +  Utils.valNull(CustomerBankAccountFK_1.ToString(), true)  ) + @"
" + (CustomerBankAccountFK_2 == null?"":",@pindCustomerBankAccountFK_2:= " +  Utils.valNull(CustomerBankAccountFK_2.ToString(), true)  ) + @"
" + (PaymentRef_1 == null?"":",@pindPaymentRef_1:= " +  Utils.valNull(PaymentRef_1, false)  ) + @"
" + (ReceiptRef_1 == null?"":",@pindReceiptRef_1:= " +  Utils.valNull(ReceiptRef_1, false)  ) + @"
" + (PaidBy_1 == null?"":",@pindPaidBy_1:= " +  Utils.valNull(PaidBy_1.ToString(), true)  ) + @"
" + (PaidBy_2 == null?"":",@pindPaidBy_2:= " +  Utils.valNull(PaidBy_2.ToString(), true)  ) + @"
" 
+
            ")";
        }
    }

}
