using System.Globalization;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class LucPayments_Search
    {
        private int? entryid_1;
        private int? lucbillingfk_1;
        private DateTime? transdate_1;
        private DateTime? valuedate_1;
        private int? bankaccountfk_1;
        private decimal? amount_1;
        private string paymentref_1;
        private string receiptref_1;
        private int? currencyfk_1;
        private int? paidby_1;
        private int? entryid_2;
        private int? lucbillingfk_2;
        private DateTime? transdate_2;
        private DateTime? valuedate_2;
        private int? bankaccountfk_2;
        private decimal? amount_2;
        private string paymentref_2;
        private string receiptref_2;
        private int? currencyfk_2;
        private int? paidby_2;

        #if REPEAT // built in LucPayments_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return entryid_1; }
            set { entryid_1 = value; }
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LucBillingFK")]
        public int? LucBillingFK_1
        {
            get { return lucbillingfk_1; }
            set { lucbillingfk_1 = value; }
        }
        [DataType(DataType.Date)]
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1
        {
            get { return transdate_1; }
            set { transdate_1 = value; }
        }
        [DataType(DataType.Date)]
        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_1
        {
            get { return valuedate_1; }
            set { valuedate_1 = value; }
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankAccountFK")]
        public int? BankAccountFK_1
        {
            get { return bankaccountfk_1; }
            set { bankaccountfk_1 = value; }
        }
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        public decimal? Amount_1
        {
            get { return amount_1; }
            set { amount_1 = value; }
        }
        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_1
        {
            get { return paymentref_1; }
            set { paymentref_1 = value; }
        }
        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_1
        {
            get { return receiptref_1; }
            set { receiptref_1 = value; }
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1
        {
            get { return currencyfk_1; }
            set { currencyfk_1 = value; }
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaidBy")]
        public int? PaidBy_1
        {
            get { return paidby_1; }
            set { paidby_1 = value; }
        }
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get { return entryid_2; }
            set { entryid_2 = value; }
        }
        [GenericCompare(CompareToPropertyName = "LucBillingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "LucBillingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LucBillingFK_2
        {
            get { return lucbillingfk_2; }
            set { lucbillingfk_2 = value; }
        }
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_2
        {
            get { return transdate_2; }
            set { transdate_2 = value; }
        }
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_2
        {
            get { return valuedate_2; }
            set { valuedate_2 = value; }
        }
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankAccountFK")]
        public int? BankAccountFK_2
        {
            get { return bankaccountfk_2; }
            set { bankaccountfk_2 = value; }
        }
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        public decimal? Amount_2
        {
            get { return amount_2; }
            set { amount_2 = value; }
        }
        [MaxLength(50)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_2
        {
            get { return paymentref_2; }
            set { paymentref_2 = value; }
        }
        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_2
        {
            get { return receiptref_2; }
            set { receiptref_2 = value; }
        }
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2
        {
            get { return currencyfk_2; }
            set { currencyfk_2 = value; }
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaidBy")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PaidBy_2
        {
            get { return paidby_2; }
            set { paidby_2 = value; }
        }
        #endif

        private string _sysDataSP = "SP_SearchLucPayments";
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #region "SP Methods."
        #if REPEAT // built in LucPayments_Search.cs
        public string Search()
        {
            return " Execute " + SysDataSP + " @UserEntryID =" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " ,@SessionID ='" + Convert.ToString(MyCode.Utils.GetSessionValue(Sessions.SessionID))?.Replace("'", "''") + "'"
            + " ,@EntryID_From ='" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "'" + " ,@EntryID_To ='" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "'" + " ,@LucBillingFK_From ='" + MyCode.Utils.valNull(LucBillingFK_1.ToString(), true) + "'" + " ,@LucBillingFK_To ='" + MyCode.Utils.valNull(LucBillingFK_2.ToString(), true) + "'" + " ,@TransDate_From =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1)) + " ,@TransDate_To =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2)) + " ,@ValueDate_From =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_1)) + " ,@ValueDate_To =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_2)) + " ,@BankAccountFK_From ='" + MyCode.Utils.valNull(BankAccountFK_1.ToString(), true) + "'" + " ,@BankAccountFK_To ='" + MyCode.Utils.valNull(BankAccountFK_2.ToString(), true) + "'" + " ,@Amount_From ='" + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "'" + " ,@Amount_To ='" + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "'" + " ,@PaymentRef = " + MyCode.Utils.valNull(PaymentRef_1?.Replace("'", "''"), false) + " ,@ReceiptRef = " + MyCode.Utils.valNull(ReceiptRef_1?.Replace("'", "''"), false) + " ,@CurrencyFK_From ='" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) + "'" + " ,@CurrencyFK_To ='" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) + "'" + " ,@PaidBy_From ='" + MyCode.Utils.valNull(PaidBy_1.ToString(), true) + "'" + " ,@PaidBy_To ='" + MyCode.Utils.valNull(PaidBy_2.ToString(), true) + "'"
;
        }
        #endif
        #endregion
    }

}
