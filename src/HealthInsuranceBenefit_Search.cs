/*
 * Holds the search form for health insurance benefit records and turns it into a single T-SQL
 * stored procedure call. Each filter comes as a pair of properties: suffix _1 is the lower bound
 * and suffix _2 the upper bound. Data annotations check both during MVC model binding. Search()
 * then reads the bound values, adds the user and session identifiers from session state, and omits
 * every filter left null from the call. The procedure name lives in a private field that form
 * posts cannot set.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using static System.Net.Mime.MediaTypeNames;
using System.Runtime.InteropServices.ComTypes;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding keeps a posted form field from choosing which procedure
    /// Search() names.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class HealthInsuranceBenefit_Search
    {
        /// <summary>
        /// Lower bound of the EntryID range. The regex checks the value's text, so anything with a
        /// non-digit character, such as a leading minus sign, fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "HealthInsurancePlanFK")]
        public int? HealthInsurancePlanFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillItemFK")]
        public int? BillItemFK_1 { get; set; }

        /// <summary>
        /// Shows two decimals when displayed and when edited, so 12.5 appears as 12.50. This format
        /// does not change the text Search() writes.
        /// </summary>
        [DisplayFormat(DataFormatString ="{0:0.00}",ApplyFormatInEditMode =true)]
        [Display(Name = "BenefitAmount")]
        [DataType(DataType.Currency)]
        public decimal? BenefitAmount_1 { get; set; }

        [Display(Name = "BenefitAnnualFrequencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BenefitAnnualFrequencyFK_1 { get; set; }

        /// <summary>
        /// Shown as a two-digit day, an abbreviated month name and a four-digit year. Search()
        /// formats dates separately, through Utils.ToDateString.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStopped_1 { get; set; }

        /// <summary>
        /// Nullable, so an unset filter (null) can be told apart from an explicit false.
        /// </summary>
        [Display(Name = "IsUnlimited")]
        public bool? IsUnlimited_1 { get; set; }

        /// <summary>
        /// Upper bound of the EntryID range. GenericCompare checks it against EntryID_1 with
        /// GreaterThanOrEqual, so a range of 10 to 5 is reported with the end-value message. The
        /// other _2 properties below, except IsUnlimited_2, carry the same rule against their own
        /// _1 partner.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "HealthInsurancePlanFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "HealthInsurancePlanFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HealthInsurancePlanFK_2 { get; set; }

        [Display(Name = "BillItemFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BillItemFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillItemFK_2 { get; set; }

        [DisplayFormat(DataFormatString ="{0:0.00}", ApplyFormatInEditMode =true)]
        [Display(Name = "BenefitAmount")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BenefitAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        public decimal? BenefitAmount_2 { get; set; }

        [Display(Name = "BenefitAnnualFrequencyFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BenefitAnnualFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BenefitAnnualFrequencyFK_2 { get; set; }

        /// <summary>
        /// The range check compares whole DateTime values, time of day included.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }

        [Display(Name = "DateStopped")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_2 { get; set; }

        /// <summary>
        /// Upper counterpart of IsUnlimited_1. Unlike the other _2 properties, it has no compare
        /// rule.
        /// </summary>
        [Display(Name = "IsUnlimited")]
        public bool? IsUnlimited_2 { get; set; }


        /// <summary>
        /// Default procedure name. Because binding excludes SysDataSP, only code calling its setter
        /// can change it.
        /// </summary>
        private string _sysDataSP = "String_sp_HealthInsuranceBenefit";
        /// <summary>
        /// JsonIgnore keeps the procedure name out of JSON output. The private getter means only
        /// code inside this class, here Search(), can read it.
        /// </summary>
        [JsonIgnore]
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        public string Search()
        {
            // Doubling ] inside brackets follows T-SQL's delimited-identifier rule, so a name of
            // a]b becomes [a]]b], and a null name yields []. Decimals use the invariant culture,
            // so 12.5 is written as 12.5 even under a culture that uses a comma. Booleans become
            // True or False through ToString. Each value goes through Utils.valNull; numbers and
            // booleans pass true as its second argument, while dates do not.
            return "[" + (SysDataSP ?? "").Replace("]", "]]") + "] @change=0,"
                    + "@ID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@ZSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ((EntryID_1 == null) ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                    + ((EntryID_2 == null) ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                    + ((HealthInsurancePlanFK_1 == null) ? "" : ",@HealthInsurancePlanFK_1=" + Utils.valNull(HealthInsurancePlanFK_1.ToString(), true))
                    + ((HealthInsurancePlanFK_2 == null) ? "" : ",@HealthInsurancePlanFK_2=" + Utils.valNull(HealthInsurancePlanFK_2.ToString(), true))
                    + ((BillItemFK_1 == null) ? "" : ",@BillItemFK_1=" + Utils.valNull(BillItemFK_1.ToString(), true))
                    + ((BillItemFK_2 == null) ? "" : ",@BillItemFK_2=" + Utils.valNull(BillItemFK_2.ToString(), true))
                    + ((BenefitAmount_1 == null) ? "" : ",@BenefitAmount_1=" + Utils.valNull(BenefitAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + ((BenefitAmount_2 == null) ? "" : ",@BenefitAmount_2=" + Utils.valNull(BenefitAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + ((BenefitAnnualFrequencyFK_1 == null) ? "" : ",@BenefitAnnualFrequencyFK_1=" + Utils.valNull(BenefitAnnualFrequencyFK_1.ToString(), true))
                    + ((BenefitAnnualFrequencyFK_2 == null) ? "" : ",@BenefitAnnualFrequencyFK_2=" + Utils.valNull(BenefitAnnualFrequencyFK_2.ToString(), true))
                    + ((DateStarted_1 == null) ? "" : ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                    + ((DateStarted_2 == null) ? "" : ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                    + ((DateStopped_1 == null) ? "" : ",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)))
                    + ((DateStopped_2 == null) ? "" : ",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)))
                    + ((IsUnlimited_1 == null) ? "" : ",@IsUnlimited_1=" + Utils.valNull(IsUnlimited_1.ToString(), true))
                    + "";
        }
    }
}
