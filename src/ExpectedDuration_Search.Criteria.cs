using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Dynamic;
using System.Linq.Expressions;

namespace ErpWeb.Services.Models
{
    public partial class ExpectedDuration_Search
    {
        public ExpectedDuration_Search()
        {

        }



        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }

        [Display(Name = "ExpectedDurationName")]
        [MaxLength(150)]
        public string ExpectedDurationName_1 { get; set; }

        [Display(Name = "ExpectedMinutes")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? ExpectedMinutes_1 { get; set; }

        [Display(Name = "ExpectedHours")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? ExpectedHours_1 { get; set; }

        [Display(Name = "ExpectedDays")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? ExpectedDays_1 { get; set; }

        [Display(Name = "ExpectedWeeks")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? ExpectedWeeks_1 { get; set; }

        [Display(Name = "ExpectedMonths")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? ExpectedMonths_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; }

        [Display(Name = "ExpectedDurationName")]
        [MaxLength(150)]
        public string ExpectedDurationName_2 { get; set; }

        [Display(Name = "ExpectedMinutes")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedMinutes_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? ExpectedMinutes_2 { get; set; }

        [Display(Name = "ExpectedHours")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedHours_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? ExpectedHours_2 { get; set; }

        [Display(Name = "ExpectedDays")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDays_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? ExpectedDays_2 { get; set; }

        [Display(Name = "ExpectedWeeks")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedWeeks_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? ExpectedWeeks_2 { get; set; }

        [Display(Name = "ExpectedMonths")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedMonths_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? ExpectedMonths_2 { get; set; }


        #if REPEAT // built in ExpectedDuration_Search.Query.cs
        public String SysDataSP { private get; set; } = "proc_ExpectedDurationEntryLogicalRead";
        #endif

        #if REPEAT // built in ExpectedDuration_Search.Query.cs
        public String Search()
        {
            return @"exec " + SysDataSP + @" @UserEntryID_='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionEntryID_='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"' " + (EntryID_1.HasValue ? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString()) : "") + (EntryID_2.HasValue ? ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString()) : "") + (ExpectedDurationName_1 != null ? ", @ExpectedDurationName_1=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDurationName_1, false) : "") + (ExpectedMinutes_1.HasValue ? ", @ExpectedMinutes_1=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedMinutes_1.ToString()) : "") + (ExpectedMinutes_2.HasValue ? ", @ExpectedMinutes_2=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedMinutes_2.ToString()) : "") + (ExpectedHours_1.HasValue ? ", @ExpectedHours_1=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedHours_1.ToString()) : "") + (ExpectedHours_2.HasValue ? ", @ExpectedHours_2=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedHours_2.ToString()) : "") + (ExpectedDays_1.HasValue ? ", @ExpectedDays_1=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDays_1.ToString()) : "") + (ExpectedDays_2.HasValue ? ", @ExpectedDays_2=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDays_2.ToString()) : "") + (ExpectedWeeks_1.HasValue ? ", @ExpectedWeeks_1=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedWeeks_1.ToString()) : "") + (ExpectedWeeks_2.HasValue ? ", @ExpectedWeeks_2=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedWeeks_2.ToString()) : "") + (ExpectedMonths_1.HasValue ? ", @ExpectedMonths_1=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedMonths_1.ToString()) : "") + (ExpectedMonths_2.HasValue ? ", @ExpectedMonths_2=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedMonths_2.ToString()) : "");

        }
        #endif
    }
}
