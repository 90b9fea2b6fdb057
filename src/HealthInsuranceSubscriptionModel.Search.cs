/*
 * Holds the criteria of a ranged search form and turns them into one string. Each searchable field
 * comes as a pair. The _1 property is the start value and the _2 property is the end value. Data
 * annotations check both, and a custom comparison requires each _2 value to be at least its _1
 * partner. Search() then joins fixed pieces, the SysDataSP value, two values read through
 * Utils.GetSessionValue and a piece for each set criterion into a single string for the caller.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
/// <summary>
/// Excluding SysDataSP from MVC model binding stops posted form or query values from filling it, so
/// only code can change it.
/// </summary>
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public class HealthInsuranceSubscription_Search
    {
        #region Properties
        /// <summary>
        /// The pattern ^\d+$ accepts only digits, so "42" passes while "-3" or "4.5" fail with the
        /// message. The property is nullable, so an empty field stays null and Search leaves that
        /// bound out.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        /// <summary>
        /// Same digits-only rule as EntryID_1, so plan bounds cannot be negative.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "HealthInsurancePlanFK")]
        public int? HealthInsurancePlanFK_1 { get; set; }
        
        [Display(Name = "BeneficiaryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BeneficiaryFK_1 { get; set; }
        
        [Display(Name = "PayingCustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayingCustomerFK_1 { get; set; }
        
        /// <summary>
        /// The date is shown and edited as a two-digit day, abbreviated month name and four-digit
        /// year. A blank field leaves it null, meaning no start bound.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "CoverageStartDate")]
        public DateTime? CoverageStartDate_1 { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "CoverageExpiryDate")]
        public DateTime? CoverageExpiryDate_1 { get; set; }
        
        /// <summary>
        /// A reference longer than 50 characters fails validation.
        /// </summary>
        [Display(Name = "InsuranceRef")]
        [MaxLength(50)]
        public string InsuranceRef_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1 { get; set; }
        
        /// <summary>
        /// GenericCompare checks this end value against EntryID_1 with GreaterThanOrEqual. With
        /// EntryID_1 = 10, a value of 5 gives the error, while 10 or more passes.
        /// </summary>
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        
        /// <summary>
        /// The same end-versus-start check, made against HealthInsurancePlanFK_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = nameof(HealthInsurancePlanFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "HealthInsurancePlanFK")]
        public int? HealthInsurancePlanFK_2 { get; set; }
        
        /// <summary>
        /// The end bound for BeneficiaryFK, compared against BeneficiaryFK_1.
        /// </summary>
        [Display(Name = "BeneficiaryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(BeneficiaryFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BeneficiaryFK_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName = nameof(PayingCustomerFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayingCustomerFK")]
        public int? PayingCustomerFK_2 { get; set; }
        
        /// <summary>
        /// The comparison applies to dates here, so an end date earlier than CoverageStartDate_1 is
        /// rejected.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "CoverageStartDate")]
        [GenericCompare(CompareToPropertyName = nameof(CoverageStartDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? CoverageStartDate_2 { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "CoverageExpiryDate")]
        [GenericCompare(CompareToPropertyName = nameof(CoverageExpiryDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? CoverageExpiryDate_2 { get; set; }
        
        /// <summary>
        /// Carries the same 50-character limit as InsuranceRef_1.
        /// </summary>
        [Display(Name = "InsuranceRef")]
        [MaxLength(50)]
        public string InsuranceRef_2 { get; set; }
        
        /// <summary>
        /// The end bound for BillDetailsFK, checked against BillDetailsFK_1.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        [GenericCompare(CompareToPropertyName = nameof(BillDetailsFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillDetailsFK_2 { get; set; }
        #endregion
        #region Control Variables
        /// <summary>
        /// Every new instance starts with the value from A.OTWB.B(1443706). Other code may replace
        /// it through the setter.
        /// </summary>
        private string mSysDataSP = global::A.OTWB.B(1443706);
        /// <summary>
        /// The getter is private, so only this class reads the value, inside Search. The setter is
        /// public, so code can still assign it even though binding skips it.
        /// </summary>
        public string SysDataSP { private get { return mSysDataSP; } set { mSysDataSP = value; } }
        #endregion

        /// <summary>
        /// Search does no validation of its own. The attributes above only take effect if model
        /// validation ran before this call.
        /// </summary>
        public string Search()
        {
            // The pieces come in a fixed order: the prefix, SysDataSP, the user entry id, the
            // session id, then each field with _1 before _2. Each criterion piece is added only
            // when its property is non-null. Numbers go through ToString and Utils.valNull(...,
            // true), dates through Utils.ToDateString and Utils.valNull, and InsuranceRef_1
            // through Utils.valNull(..., false). If only EntryID_1 = 7 is set, the result ends
            // with the A.OTWB.B(16669) piece followed by valNull("7", true).
            return "" + global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1 == null ? "" : global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (HealthInsurancePlanFK_1 == null ? "" : global::A.OTWB.B(1442260) + Utils.valNull(HealthInsurancePlanFK_1.ToString(), true)) + (HealthInsurancePlanFK_2 == null ? "" : global::A.OTWB.B(1442319) + Utils.valNull(HealthInsurancePlanFK_2.ToString(), true))  + (BeneficiaryFK_1 == null ? "" : global::A.OTWB.B(429085) + Utils.valNull(BeneficiaryFK_1.ToString(), true))  + (BeneficiaryFK_2 == null ? "" : global::A.OTWB.B(429128) + Utils.valNull(BeneficiaryFK_2.ToString(), true))  + (PayingCustomerFK_1 == null ? "" : global::A.OTWB.B(429171) + Utils.valNull(PayingCustomerFK_1.ToString(), true))  + (PayingCustomerFK_2 == null ? "" : global::A.OTWB.B(429220) + Utils.valNull(PayingCustomerFK_2.ToString(), true))  + (CoverageStartDate_1 == null ? "" :  global::A.OTWB.B(429485) + Utils.valNull(Utils.ToDateString(CoverageStartDate_1)))  + (CoverageStartDate_2 == null ? "" :  global::A.OTWB.B(429536) + Utils.valNull(Utils.ToDateString(CoverageStartDate_2)))  + (CoverageExpiryDate_1 == null ? "" :  global::A.OTWB.B(429587) + Utils.valNull(Utils.ToDateString(CoverageExpiryDate_1)))  + (CoverageExpiryDate_2 == null ? "" :  global::A.OTWB.B(429640) + Utils.valNull(Utils.ToDateString(CoverageExpiryDate_2)))  + (InsuranceRef_1 == null ? "" : global::A.OTWB.B(429693) + Utils.valNull(InsuranceRef_1, false))  + (BillDetailsFK_1 == null ? "" : global::A.OTWB.B(229645) + Utils.valNull(BillDetailsFK_1.ToString(), true))  + (BillDetailsFK_2 == null ? "" : global::A.OTWB.B(229688) + Utils.valNull(BillDetailsFK_2.ToString(), true));
        }
    }
}
