using System.Globalization;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// StaffLoanRepmt_Search er synlig i Tabellen [dbo.StaffLoanRepmt]
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StaffLoanRepmt_Search
    {
        public StaffLoanRepmt_Search()
        {
        }
        /// <summary>
        /// EntryID
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        #endif
        /// <summary>
        /// StaffLoanDetailFK
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StaffLoanDetailFK")]
        public int? StaffLoanDetailFK_1 { get; set; }
        #endif
        /// <summary>
        /// PrincipalAmount
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [Display(Name = "PrincipalAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? PrincipalAmount_1 { get; set; }
        #endif
        /// <summary>
        /// InterestAmount
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [Display(Name = "InterestAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? InterestAmount_1 { get; set; }
        #endif
        /// <summary>
        /// CurrencyFK
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }
        #endif
        /// <summary>
        /// pYear
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "pYear")]
        public short? pYear_1 { get; set; }
        #endif
        /// <summary>
        /// pMonth
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "pMonth")]
        public byte? pMonth_1 { get; set; }
        #endif
        /// <summary>
        /// PostingChartPrincipalFK
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PostingChartPrincipalFK")]
        public int? PostingChartPrincipalFK_1 { get; set; }
        #endif
        /// <summary>
        /// PostingChartInterestFK
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PostingChartInterestFK")]
        public int? PostingChartInterestFK_1 { get; set; }
        #endif
        /// <summary>
        /// Notes
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [Display(Name = "Notes")]
        [MaxLength(200)]
        public string Notes_1 { get; set; }
        #endif
        /// <summary>
        /// PayHistoryFK
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayHistoryFK")]
        public int? PayHistoryFK_1 { get; set; }
        #endif
        /// <summary>
        /// PayItemFK
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayItemFK")]
        public int? PayItemFK_1 { get; set; }
        #endif
        /// <summary>
        /// EntryID
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        #endif
        /// <summary>
        /// StaffLoanDetailFK
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StaffLoanDetailFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "StaffLoanDetailFK")]
        public int? StaffLoanDetailFK_2 { get; set; }
        #endif
        /// <summary>
        /// PrincipalAmount
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PrincipalAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PrincipalAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? PrincipalAmount_2 { get; set; }
        #endif
        /// <summary>
        /// InterestAmount
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "InterestAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "InterestAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? InterestAmount_2 { get; set; }
        #endif
        /// <summary>
        /// CurrencyFK
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_2 { get; set; }
        #endif
        /// <summary>
        /// pYear
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "pYear_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "pYear")]
        public short? pYear_2 { get; set; }
        #endif
        /// <summary>
        /// pMonth
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "pMonth_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "pMonth")]
        public byte? pMonth_2 { get; set; }
        #endif
        /// <summary>
        /// PostingChartPrincipalFK
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PostingChartPrincipalFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PostingChartPrincipalFK")]
        public int? PostingChartPrincipalFK_2 { get; set; }
        #endif
        /// <summary>
        /// PostingChartInterestFK
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PostingChartInterestFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PostingChartInterestFK")]
        public int? PostingChartInterestFK_2 { get; set; }
        #endif
        /// <summary>
        /// Notes
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [MaxLength(200)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        #endif
        /// <summary>
        /// PayHistoryFK
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PayHistoryFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PayHistoryFK")]
        public int? PayHistoryFK_2 { get; set; }
        #endif
        /// <summary>
        /// PayItemFK
        /// </summary>
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PayItemFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PayItemFK")]
        public int? PayItemFK_2 { get; set; }
        #endif

        private String sysDataSP = "dbo.stp_LoadStaffLoanRepmts";
        public String SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #if REPEAT // built in StaffLoanRepmt_Search.cs
        public String Search()
        {
            return " EXEC    " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "string") + ", @SessionID  = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "string") + (EntryID_1.HasValue ? ", @EntryID = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + (StaffLoanDetailFK_1.HasValue ? ", @StaffLoanDetailFK = " + ErpWeb.Services.MyCode.Utils.valNull(StaffLoanDetailFK_1.ToString(), true) : "") + (StaffLoanDetailFK_2.HasValue ? ", @StaffLoanDetailFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(StaffLoanDetailFK_2.ToString(), true) : "") + (PrincipalAmount_1.HasValue ? ", @PrincipalAmount = " + ErpWeb.Services.MyCode.Utils.valNull(PrincipalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (PrincipalAmount_2.HasValue ? ", @PrincipalAmount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PrincipalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (InterestAmount_1.HasValue ? ", @InterestAmount = " + ErpWeb.Services.MyCode.Utils.valNull(InterestAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (InterestAmount_2.HasValue ? ", @InterestAmount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(InterestAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (CurrencyFK_1.HasValue ? ", @CurrencyFK = " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) : "") + (CurrencyFK_2.HasValue ? ", @CurrencyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) : "") + (pYear_1.HasValue ? ", @pYear = " + ErpWeb.Services.MyCode.Utils.valNull(pYear_1.ToString(), true) : "") + (pYear_2.HasValue ? ", @pYear_2 = " + ErpWeb.Services.MyCode.Utils.valNull(pYear_2.ToString(), true) : "") + (pMonth_1.HasValue ? ", @pMonth = " + ErpWeb.Services.MyCode.Utils.valNull(pMonth_1.ToString(), true) : "") + (pMonth_2.HasValue ? ", @pMonth_2 = " + ErpWeb.Services.MyCode.Utils.valNull(pMonth_2.ToString(), true) : "") + (PostingChartPrincipalFK_1.HasValue ? ", @PostingChartPrincipalFK = " + ErpWeb.Services.MyCode.Utils.valNull(PostingChartPrincipalFK_1.ToString(), true) : "") + (PostingChartPrincipalFK_2.HasValue ? ", @PostingChartPrincipalFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PostingChartPrincipalFK_2.ToString(), true) : "") + (PostingChartInterestFK_1.HasValue ? ", @PostingChartInterestFK = " + ErpWeb.Services.MyCode.Utils.valNull(PostingChartInterestFK_1.ToString(), true) : "") + (PostingChartInterestFK_2.HasValue ? ", @PostingChartInterestFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PostingChartInterestFK_2.ToString(), true) : "") + (Notes_1 != null ? ", @Notes = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "") + (PayHistoryFK_1.HasValue ? ", @PayHistoryFK = " + ErpWeb.Services.MyCode.Utils.valNull(PayHistoryFK_1.ToString(), true) : "") + (PayHistoryFK_2.HasValue ? ", @PayHistoryFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PayHistoryFK_2.ToString(), true) : "") + (PayItemFK_1.HasValue ? ", @PayItemFK = " + ErpWeb.Services.MyCode.Utils.valNull(PayItemFK_1.ToString(), true) : "") + (PayItemFK_2.HasValue ? ", @PayItemFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PayItemFK_2.ToString(), true) : "");
        }
        #endif
    }
}
