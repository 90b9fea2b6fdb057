using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StockSharesDividend_Search
    {
        public StockSharesDividend_Search()
        {

        }

        private string _SysDataSP = "sp__StockSharesDividend";
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "StockSharesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StockSharesFK_1 { get; set; }


        [Display(Name = "DividendPerShare")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DividendPerShare_1 { get; set; }


        [Display(Name = "DividendDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DividendDate_1 { get; set; }


        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }



        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "StockSharesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StockSharesFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? StockSharesFK_2 { get; set; }


        [Display(Name = "DividendPerShare")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DividendPerShare_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? DividendPerShare_2 { get; set; }


        [Display(Name = "DividendDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DividendDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DividendDate_2 { get; set; }


        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }



        #if REPEAT // built in StockSharesDividend_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @SessionUserID=" + Utils.GetSessionValue(Models.Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Models.Sessions.SessionID))
                 + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + EntryID_1.ToString().valNull(true))
                 + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + EntryID_2.ToString().valNull(true))
                 + (!StockSharesFK_1.HasValue ? "" : ",@StockSharesFK_1=" + StockSharesFK_1.ToString().valNull(true))
                 + (!StockSharesFK_2.HasValue ? "" : ",@StockSharesFK_2=" + StockSharesFK_2.ToString().valNull(true))
                 + (!DividendPerShare_1.HasValue ? "" : ",@DividendPerShare_1=" + DividendPerShare_1.ToString().valNull(true))
                 + (!DividendPerShare_2.HasValue ? "" : ",@DividendPerShare_2=" + DividendPerShare_2.ToString().valNull(true))
                 + (!DividendDate_1.HasValue ? "" : ",@DividendDate_1=" + Utils.ToDateString(DividendDate_1).valNull())
                 + (!DividendDate_2.HasValue ? "" : ",@DividendDate_2=" + Utils.ToDateString(DividendDate_2).valNull())
                 + (Notes_1 == null ? "" : ",@Notes_1=" + Notes_1.valNull())
                ;
        }
        #endif
    }
}
