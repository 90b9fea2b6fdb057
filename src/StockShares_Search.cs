using System.Globalization;
using ErpWeb.Services.MyCode;

using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{    [System.Web.Mvc.Bind(Exclude = "SysDataSP")] public partial class StockShares_Search
    {
        public StockShares_Search()
        {
        }

        

        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        
        [Display(Name = "QuotedCompany")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? QuotedCompany_1 { get; set; }

        
        [Display(Name = "SecurityTpeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SecurityTpeFK_1 { get; set; }

        
        [Display(Name = "SecurityName")]
        [MaxLength(150)]
        public string SecurityName_1 { get; set; }

        
        [Display(Name = "SecuritySymbol")]
        [MaxLength(150)]
        public string SecuritySymbol_1 { get; set; }

       
        [Display(Name = "ExchangeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExchangeFK_1 { get; set; }

        
        [Display(Name = "DateIssued")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateIssued_1 { get; set; }

        
        [Display(Name = "MaturityDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? MaturityDate_1 { get; set; }

        
        [Display(Name = "Coupon")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? Coupon_1 { get; set; }

       
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "QuotedCompany")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "QuotedCompany_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? QuotedCompany_2 { get; set; }


        [Display(Name = "SecurityTpeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SecurityTpeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SecurityTpeFK_2 { get; set; }


        [Display(Name = "SecurityName")]
        [MaxLength(150)]
        public string SecurityName_2 { get; set; }

        [Display(Name = "SecuritySymbol")]
        [MaxLength(150)]
        public string SecuritySymbol_2 { get; set; }

        [Display(Name = "ExchangeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExchangeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExchangeFK_2 { get; set; }


        [Display(Name = "DateIssued")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateIssued_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateIssued_2 { get; set; }


        [Display(Name = "MaturityDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "MaturityDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? MaturityDate_2 { get; set; }


        [Display(Name = "Coupon")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Coupon_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Coupon_2 { get; set; }


        private string _SysDataSP = "SysData_sp";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in StockShares_Data.cs
        public string Search()
        {
            return "exec " + this.SysDataSP + " 'Stocks_Shares_Search','"
                + Utils.GetSessionValue(Sessions.UserEntryID, "")
                + "','"
                + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (!QuotedCompany_1.HasValue ? "" : ",@QuotedCompany_1=" + Utils.valNull(QuotedCompany_1.ToString(), true)) + (!QuotedCompany_2.HasValue ? "" : ",@QuotedCompany_2=" + Utils.valNull(QuotedCompany_2.ToString(), true))
                + (!SecurityTpeFK_1.HasValue ? "" : ",@SecurityTpeFK_1=" + Utils.valNull(SecurityTpeFK_1.ToString(), true)) + (!SecurityTpeFK_2.HasValue ? "" : ",@SecurityTpeFK_2=" + Utils.valNull(SecurityTpeFK_2.ToString(), true))
                + (SecurityName_1 == null ? "" : ",@SecurityName_1=" + Utils.valNull(SecurityName_1, false)) + (SecuritySymbol_1 == null ? "" : ",@SecuritySymbol_1=" + Utils.valNull(SecuritySymbol_1, false))
                + (!ExchangeFK_1.HasValue ? "" : ",@ExchangeFK_1=" + Utils.valNull(ExchangeFK_1.ToString(), true)) + (!ExchangeFK_2.HasValue ? "" : ",@ExchangeFK_2=" + Utils.valNull(ExchangeFK_2.ToString(), true))
                + (!DateIssued_1.HasValue ? "" : ",@DateIssued_1=" + Utils.valNull(Utils.ToDateString(DateIssued_1))) + (!DateIssued_2.HasValue ? "" : ",@DateIssued_2=" + Utils.valNull(Utils.ToDateString(DateIssued_2)))
                + (!MaturityDate_1.HasValue ? "" : ",@MaturityDate_1=" + Utils.valNull(Utils.ToDateString(MaturityDate_1))) + (!MaturityDate_2.HasValue ? "" : ",@MaturityDate_2=" + Utils.valNull(Utils.ToDateString(MaturityDate_2)))
                + (!Coupon_1.HasValue ? "" : ",@Coupon_1=" + Utils.valNull(Coupon_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!Coupon_2.HasValue ? "" : ",@Coupon_2=" + Utils.valNull(Coupon_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                ;
        }
        #endif
    }
}
