using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MembershipCorporateBillingPayments_Search
    {
        #region Start
        private int? _EntryID_1;
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

        private int? _MembershipCorporateBillingFK_1;
        [Display(Name = "MembershipCorporateBillingFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MembershipCorporateBillingFK_1 { get { return _MembershipCorporateBillingFK_1; } set { _MembershipCorporateBillingFK_1 = value; } }

        private DateTime? _TransDate_1;
        [Display(Name = "TransDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get { return _TransDate_1; } set { _TransDate_1 = value; } }

        private DateTime? _ValueDate_1;
        [Display(Name = "ValueDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_1 { get { return _ValueDate_1; } set { _ValueDate_1 = value; } }

        private int? _BankAccountFK_1;
        [Display(Name = "BankAccountFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_1 { get { return _BankAccountFK_1; } set { _BankAccountFK_1 = value; } }

        private decimal? _Amount_1;
        [Display(Name = "Amount"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        public decimal? Amount_1 { get { return _Amount_1; } set { _Amount_1 = value; } }

        private string _PaymentRef_1;
        [Display(Name = "PaymentRef"), MaxLength(50)]
        public string PaymentRef_1 { get { return _PaymentRef_1; } set { _PaymentRef_1 = value; } }

        private string _ReceiptRef_1;
        [Display(Name = "ReceiptRef"), MaxLength(50)]
        public string ReceiptRef_1 { get { return _ReceiptRef_1; } set { _ReceiptRef_1 = value; } }

        private int? _CurrencyFK_1;
        [Display(Name = "CurrencyFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get { return _CurrencyFK_1; } set { _CurrencyFK_1 = value; } }

        private int? _PaidBy_1;
        [Display(Name = "PaidBy"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy_1 { get { return _PaidBy_1; } set { _PaidBy_1 = value; } }

        #endregion
        #region End

        private int? _EntryID_2;
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

        private int? _MembershipCorporateBillingFK_2;
        [Display(Name = "MembershipCorporateBillingFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "MembershipCorporateBillingFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? MembershipCorporateBillingFK_2 { get { return _MembershipCorporateBillingFK_2; } set { _MembershipCorporateBillingFK_2 = value; } }

        private DateTime? _TransDate_2;
        [Display(Name = "TransDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get { return _TransDate_2; } set { _TransDate_2 = value; } }

        private DateTime? _ValueDate_2;
        [Display(Name = "ValueDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2 { get { return _ValueDate_2; } set { _ValueDate_2 = value; } }

        private int? _BankAccountFK_2;
        [Display(Name = "BankAccountFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankAccountFK_2 { get { return _BankAccountFK_2; } set { _BankAccountFK_2 = value; } }

        private decimal? _Amount_2;
        [Display(Name = "Amount"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency), GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get { return _Amount_2; } set { _Amount_2 = value; } }

        private string _PaymentRef_2;
        [Display(Name = "PaymentRef"), MaxLength(50)]
        public string PaymentRef_2 { get { return _PaymentRef_2; } set { _PaymentRef_2 = value; } }

        private string _ReceiptRef_2;
        [Display(Name = "ReceiptRef"), MaxLength(50)]
        public string ReceiptRef_2 { get { return _ReceiptRef_2; } set { _ReceiptRef_2 = value; } }

        private int? _CurrencyFK_2;
        [Display(Name = "CurrencyFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get { return _CurrencyFK_2; } set { _CurrencyFK_2 = value; } }

        private int? _PaidBy_2;
        [Display(Name = "PaidBy"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PaidBy_2 { get { return _PaidBy_2; } set { _PaidBy_2 = value; } }

        #endregion



        private string _SysDataSP = "[MembershipCorporateBillingPayments_Srch]";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #if REPEAT // built in MembershipCorporateBillingPayments_Search.cs
        public string Search()
        {
            return @"Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
" + Utils.valNull(this.EntryID_1.ToString(), true) + @",
" + Utils.valNull(this.EntryID_2.ToString(), true) + @",
" + Utils.valNull(this.MembershipCorporateBillingFK_1.ToString(), true) + @",
" + Utils.valNull(this.MembershipCorporateBillingFK_2.ToString(), true) + @",
" + Utils.valNull(this.TransDate_1.ToDateString()) + @",
" + Utils.valNull(this.TransDate_2.ToDateString()) + @",
" + Utils.valNull(this.ValueDate_1.ToDateString()) + @",
" + Utils.valNull(this.ValueDate_2.ToDateString()) + @",
" + Utils.valNull(this.BankAccountFK_1.ToString(), true) + @",
" + Utils.valNull(this.BankAccountFK_2.ToString(), true) + @",
" + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @",
" + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @",
" + Utils.valNull(this.PaymentRef_1, false) + @",
" + Utils.valNull(this.ReceiptRef_1, false) + @",
" + Utils.valNull(this.CurrencyFK_1.ToString(), true) + @",
" + Utils.valNull(this.CurrencyFK_2.ToString(), true) + @",
" + Utils.valNull(this.PaidBy_1.ToString(), true) + @",
" + Utils.valNull(this.PaidBy_2.ToString(), true) + @"";
        }
        #endif
    }
}
