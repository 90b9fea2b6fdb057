using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WhtRate_Search
    {
        public WhtRate_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "WhtTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WhtTypeFK_1 { get; set; }

        [Display(Name = "AppliedRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? AppliedRate_1 { get; set; }

        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1 { get; set; }

        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_1 { get; set; }

        [Display(Name = "IsCorporate")]
        public bool? IsCorporate_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "WhtTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WhtTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WhtTypeFK_2 { get; set; }

        [Display(Name = "AppliedRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AppliedRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AppliedRate_2 { get; set; }

        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? StartDate_2 { get; set; }

        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? EndDate_2 { get; set; }

        [Display(Name = "IsCorporate")]
        public bool? IsCorporate_2 { get; set; }

        private string _SysDataSP = "[1290/1009]";
        #if REPEAT // built in WhtRate.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            return "EXECUTE dbo." + SysDataSP + " @pUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1 == null ? "" : ", @[EntryID_1]=" + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : ", @[EntryID_2]=" + Utils.valNull(EntryID_2.ToString(), true))
            + (WhtTypeFK_1 == null ? "" : ", @[WhtTypeFK_1]=" + Utils.valNull(WhtTypeFK_1.ToString(), true))
            + (WhtTypeFK_2 == null ? "" : ", @[WhtTypeFK_2]=" + Utils.valNull(WhtTypeFK_2.ToString(), true))
            + (AppliedRate_1 == null ? "" : ", @[AppliedRate_1]=" + Utils.valNull(AppliedRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (AppliedRate_2 == null ? "" : ", @[AppliedRate_2]=" + Utils.valNull(AppliedRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (StartDate_1 == null ? "" : ", @[StartDate_1]=" + Utils.valNull(Utils.ToDateString(StartDate_1)))
            + (StartDate_2 == null ? "" : ", @[StartDate_2]=" + Utils.valNull(Utils.ToDateString(StartDate_2)))
            + (EndDate_1 == null ? "" : ", @[EndDate_1]=" + Utils.valNull(Utils.ToDateString(EndDate_1)))
            + (EndDate_2 == null ? "" : ", @[EndDate_2]=" + Utils.valNull(Utils.ToDateString(EndDate_2)))
            + (IsCorporate_1 == null ? "" : ", @[IsCorporate_1]=" + Utils.valNull(IsCorporate_1.ToString(), true))
            ;
        }
        #endif
    }
}
