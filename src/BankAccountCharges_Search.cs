using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in BankAccountCharges.cs
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    #endif
    public partial class BankAccountCharges_Search
    {
        public BankAccountCharges_Search()
        {
        }

        [Display(Name ="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get;
            set;
        }
        [Display(Name ="CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1
        {
            get;
            set;
        }
        [Display(Name ="DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1
        {
            get;
            set;
        }
        [Display(Name ="DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1
        {
            get;
            set;
        }
        [Display(Name ="COTRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? COTRate_1
        {
            get;
            set;
        }
        [Display(Name ="DebitInterestRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? DebitInterestRate_1
        {
            get;
            set;
        }
        [Display(Name ="CreditInterestRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? CreditInterestRate_1
        {
            get;
            set;
        }
        [Display(Name ="FixedMonthlyCharge")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? FixedMonthlyCharge_1
        {
            get;
            set;
        }
        [Display(Name ="FixedAnnualCharge")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? FixedAnnualCharge_1
        {
            get;
            set;
        }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get;
            set;
        }
        [Display(Name ="CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerBankAccountFK_2
        {
            get;
            set;
        }
        [Display(Name ="DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2
        {
            get;
            set;
        }
        [Display(Name ="DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStopped_2
        {
            get;
            set;
        }
        [Display(Name ="COTRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "COTRate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? COTRate_2
        {
            get;
            set;
        }
        [Display(Name ="DebitInterestRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DebitInterestRate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? DebitInterestRate_2
        {
            get;
            set;
        }
        [Display(Name ="CreditInterestRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CreditInterestRate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? CreditInterestRate_2
        {
            get;
            set;
        }
        [Display(Name ="FixedMonthlyCharge")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "FixedMonthlyCharge_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? FixedMonthlyCharge_2
        {
            get;
            set;
        }
        [Display(Name ="FixedAnnualCharge")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "FixedAnnualCharge_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? FixedAnnualCharge_2
        {
            get;
            set;
        }

        string _sysDataSP = "BankAccountCharges_SearchGetData";
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public string Search()
        {
            return "exec " + SysDataSP + " " + "null,"  + "@SessionEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionRef = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + (EntryID_1.HasValue ? ",@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) : "")
            + (EntryID_2.HasValue ? ",@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) : "")
            + (CustomerBankAccountFK_1.HasValue ? ",@CustomerBankAccountFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(),true) : "")
            + (CustomerBankAccountFK_2.HasValue ? ",@CustomerBankAccountFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(),true) : "")
            + (DateStarted_1.HasValue ? ",@DateStarted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)) : "")
            + (DateStarted_2.HasValue ? ",@DateStarted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)) : "")
            + (DateStopped_1.HasValue ? ",@DateStopped_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1)) : "")
            + (DateStopped_2.HasValue ? ",@DateStopped_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2)) : "")
            + (COTRate_1.HasValue ? ",@COTRate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(COTRate_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")
            + (COTRate_2.HasValue ? ",@COTRate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(COTRate_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")
            + (DebitInterestRate_1.HasValue ? ",@DebitInterestRate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DebitInterestRate_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")
            + (DebitInterestRate_2.HasValue ? ",@DebitInterestRate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DebitInterestRate_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")
            + (CreditInterestRate_1.HasValue ? ",@CreditInterestRate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CreditInterestRate_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")
            + (CreditInterestRate_2.HasValue ? ",@CreditInterestRate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CreditInterestRate_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")
            + (FixedMonthlyCharge_1.HasValue ? ",@FixedMonthlyCharge_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FixedMonthlyCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")
            + (FixedMonthlyCharge_2.HasValue ? ",@FixedMonthlyCharge_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FixedMonthlyCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")
            + (FixedAnnualCharge_1.HasValue ? ",@FixedAnnualCharge_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FixedAnnualCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")
            + (FixedAnnualCharge_2.HasValue ? ",@FixedAnnualCharge_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FixedAnnualCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")
;
        }
    }
}
