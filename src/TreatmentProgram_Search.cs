/*
 * Defines the search form for treatment programs and turns it into a single T-SQL call to a stored
 * procedure. Each searchable column has a lower bound (suffix _1) and an upper bound (suffix _2).
 * MVC model binding fills these from the request, and the validation attributes check each value
 * and check that an upper bound is not below its lower bound. Search then reads the bound values,
 * the current user and session, and the procedure name from SysDataSP, and joins them into one
 * EXEC statement string for the caller to run.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means no posted form field can change which procedure
    /// Search calls. Only code that sets the property can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TreatmentProgram_Search
    {
        
        /// <summary>
        /// The regex is matched against the value's string form, so a negative number such as -5
        /// fails because "-5" contains a minus sign. A null value is not checked and passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PatientFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PatientFK_1 { get; set; }

        [Display(Name = "IsAdmitted")]
        public bool? IsAdmitted_1 { get; set; }

        /// <summary>
        /// The format shows a two-digit day, an abbreviated month name and a four-digit year, and
        /// the month name depends on the current culture. ApplyFormatInEditMode makes edit inputs
        /// use the same format.
        /// </summary>
        [Display(Name = "TreatmentStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TreatmentStarted_1 { get; set; }

        [Display(Name = "TreatmentStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TreatmentStopped_1 { get; set; }

        [Display(Name = "TreatmentStopReasonFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TreatmentStopReasonFK_1 { get; set; }

        [Display(Name = "HealthInsuranceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HealthInsuranceFK_1 { get; set; }

        [Display(Name = "RetainershipFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RetainershipFK_1 { get; set; }

        [Display(Name = "NextOfKin01")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NextOfKin01_1 { get; set; }

        [Display(Name = "NextOfKin02")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NextOfKin02_1 { get; set; }

        [Display(Name = "NextOfKin03")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NextOfKin03_1 { get; set; }

        /// <summary>
        /// The length limit rejects more than 800 characters, and a null value passes.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Each _2 property repeats the display name of its _1 partner, so both bounds share one
        /// label. GenericCompare is given the partner property's name and the GreaterThanOrEqual
        /// operator, which ties each upper bound to its lower bound during validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PatientFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "PatientFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? PatientFK_2 { get; set; }

        [Display(Name = "IsAdmitted")]
        public bool? IsAdmitted_2 { get; set; }

        [Display(Name = "TreatmentStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName= "TreatmentStarted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public DateTime? TreatmentStarted_2 { get; set; }

        [Display(Name = "TreatmentStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName= "TreatmentStopped_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public DateTime? TreatmentStopped_2 { get; set; }

        [Display(Name = "TreatmentStopReasonFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "TreatmentStopReasonFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? TreatmentStopReasonFK_2 { get; set; }

        [Display(Name = "HealthInsuranceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "HealthInsuranceFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? HealthInsuranceFK_2 { get; set; }

        [Display(Name = "RetainershipFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "RetainershipFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? RetainershipFK_2 { get; set; }

        [Display(Name = "NextOfKin01")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "NextOfKin01_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? NextOfKin01_2 { get; set; }

        [Display(Name = "NextOfKin02")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "NextOfKin02_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? NextOfKin02_2 { get; set; }

        [Display(Name = "NextOfKin03")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "NextOfKin03_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? NextOfKin03_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// The default is the procedure name that Search puts after EXEC. It is used unless code
        /// assigns another name.
        /// </summary>
        private string _SysDataSP = "TreatmentProgram_Search";

        /// <summary>
        /// The setter is public but the getter is private, so outside code can point Search at a
        /// different procedure but cannot read the name back.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        
        /// <summary>
        /// Returns SQL text only and runs nothing, so executing the statement is the caller's job.
        /// </summary>
        public string Search()
        {
            // Every argument is written as a named @Parameter=value pair, so T-SQL binds the
            // values by name and the order of the pairs is free. Any new field needs a pair whose
            // name matches a parameter of the procedure. For a nullable int or bool that has no
            // value, ToString gives an empty string, and that empty string is what Utils.valNull
            // receives. The dates go through Utils.ToDateString first. The numeric and boolean
            // fields pass true as valNull's second argument, while Notes_1 passes false. The
            // session lookups pass the text "null" as their second argument.
            return @"EXEC " + SysDataSP + @" " 
            + @"@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
            + "," + @"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
+ @",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)
+ @",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)
+ @",@PatientFK_1=" + Utils.valNull(PatientFK_1.ToString(), true)
+ @",@PatientFK_2=" + Utils.valNull(PatientFK_2.ToString(), true)
+ @",@IsAdmitted_1=" + Utils.valNull(IsAdmitted_1.ToString(), true)
+ @",@TreatmentStarted_1=" + Utils.valNull(Utils.ToDateString(TreatmentStarted_1))
+ @",@TreatmentStarted_2=" + Utils.valNull(Utils.ToDateString(TreatmentStarted_2))
+ @",@TreatmentStopped_1=" + Utils.valNull(Utils.ToDateString(TreatmentStopped_1))
+ @",@TreatmentStopped_2=" + Utils.valNull(Utils.ToDateString(TreatmentStopped_2))
+ @",@TreatmentStopReasonFK_1=" + Utils.valNull(TreatmentStopReasonFK_1.ToString(), true)
+ @",@TreatmentStopReasonFK_2=" + Utils.valNull(TreatmentStopReasonFK_2.ToString(), true)
+ @",@HealthInsuranceFK_1=" + Utils.valNull(HealthInsuranceFK_1.ToString(), true)
+ @",@HealthInsuranceFK_2=" + Utils.valNull(HealthInsuranceFK_2.ToString(), true)
+ @",@RetainershipFK_1=" + Utils.valNull(RetainershipFK_1.ToString(), true)
+ @",@RetainershipFK_2=" + Utils.valNull(RetainershipFK_2.ToString(), true)
+ @",@NextOfKin01_1=" + Utils.valNull(NextOfKin01_1.ToString(), true)
+ @",@NextOfKin01_2=" + Utils.valNull(NextOfKin01_2.ToString(), true)
+ @",@NextOfKin02_1=" + Utils.valNull(NextOfKin02_1.ToString(), true)
+ @",@NextOfKin02_2=" + Utils.valNull(NextOfKin02_2.ToString(), true)
+ @",@NextOfKin03_1=" + Utils.valNull(NextOfKin03_1.ToString(), true)
+ @",@NextOfKin03_2=" + Utils.valNull(NextOfKin03_2.ToString(), true)
+ @",@Notes_1=" + Utils.valNull(this.Notes_1, false);
        }
    }
}
