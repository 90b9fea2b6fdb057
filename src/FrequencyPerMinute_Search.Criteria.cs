/*
 * Holds search criteria for per-minute frequency records and builds the EXEC statement for the
 * search procedure. Numeric columns have start (_1) and end (_2) fields, validated so the end is
 * not below the start. Search sends each one as an _start or _end parameter only when it has a
 * value, after the session's user and session ids.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class FrequencyPerMinute_Search
    {      
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Int32? EntryID_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "FrequencyName")]
        public string FrequencyName_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MinutesInterval")]
        public Int32? MinutesInterval_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SecondOfMinute")]
        public Int32? SecondOfMinute_1 { get; set; }

        /// <summary>
        /// Rejects an end id below EntryID_1, such as a start of 10 with an end of 4.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "FrequencyName")]
        public string FrequencyName_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MinutesInterval")]
        [GenericCompare(CompareToPropertyName = "MinutesInterval_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? MinutesInterval_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SecondOfMinute")]
        [GenericCompare(CompareToPropertyName = "SecondOfMinute_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? SecondOfMinute_2 { get; set; }
    



        /// <summary>
        /// Default procedure name. Bind(Exclude) keeps request data from overriding it, so only
        /// code can change it through SysDataSP.
        /// </summary>
        private string sysDataSP = "dbo.sysData";
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public string Search() 
        {
            return "exec " + SysDataSP +
            " @UserEntryID = "  + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            /*filters*/
            (EntryID_1.HasValue ? ", @EntryID_start = " + Utils.valNull(EntryID_1.ToString(), isNumeric: true) : "") +
            (EntryID_2.HasValue ? ", @EntryID_end = " + Utils.valNull(EntryID_2.ToString(), isNumeric: true) : "") +  
            (FrequencyName_1 != null ? ", @FrequencyName = " + Utils.valNull(FrequencyName_1) : "") +
            (MinutesInterval_1.HasValue ? ", @MinutesInterval_start = " + Utils.valNull(MinutesInterval_1.ToString(), isNumeric: true) : "") +
            (MinutesInterval_2.HasValue ? ", @MinutesInterval_end = " + Utils.valNull(MinutesInterval_2.ToString(), isNumeric: true) : "") +
            (SecondOfMinute_1.HasValue ? ", @SecondOfMinute_start = " + Utils.valNull(SecondOfMinute_1.ToString(), isNumeric: true) : "") +
            (SecondOfMinute_2.HasValue ? ", @SecondOfMinute_end = " + Utils.valNull(SecondOfMinute_2.ToString(), isNumeric: true) : "");
        }
    }
}
