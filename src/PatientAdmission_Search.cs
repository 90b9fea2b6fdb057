/*
 * Holds the criteria of a patient admission search form and turns them into one SQL EXECUTE
 * statement for a stored procedure. Each criterion appears as a _1 and a _2 property, and for
 * numbers and dates these are the lower and upper bounds of a range. Search reads those bounds and
 * two session values, then joins one filter fragment for each bound that has a value. The
 * procedure name comes from a private field that the SysDataSP setter can replace but model
 * binding cannot.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC model binding means a posted form field cannot change which
    /// stored procedure the generated statement executes.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PatientAdmission_Search
    {
        public PatientAdmission_Search()
        {

        }

        /// <summary>
        /// Inclusive lower bound on the entry ID; left null, Search adds no lower-bound filter for
        /// this column.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Each foreign-key pair works like EntryID: the _1 property becomes a &gt;= filter and the
        /// _2 property a &lt;= filter, each added only when set.
        /// </summary>
        [Display(Name = "PatientFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PatientFK_1 { get; set; }

        /// <summary>
        /// Matched by equality, not by range; null leaves the filter out, so both inpatient and
        /// non-inpatient rows are returned.
        /// </summary>
        [Display(Name = "IsInPatient")]
        public bool? IsInPatient_1 { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes edit fields show the same dd-MMM-yyyy text as display
        /// fields, so the value posted back is in that format.
        /// </summary>
        [Display(Name = "AdmissionStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? AdmissionStarted_1 { get; set; }

        [Display(Name = "AdmissionStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? AdmissionStopped_1 { get; set; }

        /// <summary>
        /// Lower bound on the stop-reason key; Search adds it only when it has a value.
        /// </summary>
        [Display(Name = "AdmissionStopReasonFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AdmissionStopReasonFK_1 { get; set; }

        [Display(Name = "HealthInsuranceSubscriptionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HealthInsuranceSubscriptionFK_1 { get; set; }

        [Display(Name = "RetainershipFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RetainershipFK_1 { get; set; }

        [Display(Name = "NextOfKin01")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NextOfKin01_1 { get; set; }

        [Display(Name = "NextOfKin02")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NextOfKin02_1 { get; set; }

        [Display(Name = "NextOfKin03")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NextOfKin03_1 { get; set; }

        /// <summary>
        /// Notes_1 is matched with LIKE rather than a range, and MaxLength caps the text accepted
        /// by validation at 800 characters.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Lower bound on the billing item key, which is the last pair Search appends.
        /// </summary>
        [Display(Name = "BillingServiceItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillingServiceItemFK_1 { get; set; }

        /// <summary>
        /// GenericCompare names EntryID_1 with GreaterThanOrEqual, so validation expects this upper
        /// bound to be no lower than the start value.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Upper bound on the patient key, compared against PatientFK_1 in the same way.
        /// </summary>
        [Display(Name = "PatientFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PatientFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PatientFK_2 { get; set; }

        /// <summary>
        /// Search reads only IsInPatient_1 for this column.
        /// </summary>
        [Display(Name = "IsInPatient")]
        public bool? IsInPatient_2 { get; set; }

        /// <summary>
        /// Search adds one day to this end date and uses a strict less-than, so an end day D
        /// becomes "&lt; D+1" and rows with times late on day D still match.
        /// </summary>
        [Display(Name = "AdmissionStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AdmissionStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? AdmissionStarted_2 { get; set; }

        /// <summary>
        /// Same whole-day handling as AdmissionStarted_2: one day is added and the comparison is
        /// strict.
        /// </summary>
        [Display(Name = "AdmissionStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AdmissionStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? AdmissionStopped_2 { get; set; }

        /// <summary>
        /// Upper bound on the stop-reason key, paired with AdmissionStopReasonFK_1 by
        /// GenericCompare.
        /// </summary>
        [Display(Name = "AdmissionStopReasonFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AdmissionStopReasonFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AdmissionStopReasonFK_2 { get; set; }

        /// <summary>
        /// Upper bound on the insurance subscription key, emitted as a &lt;= filter.
        /// </summary>
        [Display(Name = "HealthInsuranceSubscriptionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "HealthInsuranceSubscriptionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? HealthInsuranceSubscriptionFK_2 { get; set; }

        /// <summary>
        /// Upper bound on the retainership key, emitted as a &lt;= filter.
        /// </summary>
        [Display(Name = "RetainershipFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RetainershipFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? RetainershipFK_2 { get; set; }

        /// <summary>
        /// Next-of-kin upper bounds are emitted as &lt;= filters, each paired with its _1 property.
        /// </summary>
        [Display(Name = "NextOfKin01")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NextOfKin01_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? NextOfKin01_2 { get; set; }

        [Display(Name = "NextOfKin02")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NextOfKin02_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? NextOfKin02_2 { get; set; }

        [Display(Name = "NextOfKin03")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NextOfKin03_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? NextOfKin03_2 { get; set; }

        /// <summary>
        /// Same 800-character limit as Notes_1; Search builds its LIKE filter from Notes_1.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Upper bound on the billing item key and the last fragment in the statement.
        /// </summary>
        [Display(Name = "BillingServiceItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillingServiceItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillingServiceItemFK_2 { get; set; }

        /// <summary>
        /// Callers can set the procedure name but cannot read it back, because the getter is
        /// private; only Search reads it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _searchSP; }
            set { _searchSP = value; }
        }

        /// <summary>
        /// Default procedure that Search executes until SysDataSP is assigned.
        /// </summary>
        private string _searchSP = "pSysData_ccGetList_PatientAdmission";
        /// <summary>
        /// Builds and returns the statement text only; running it and reading the results are left
        /// to the caller.
        /// </summary>
        public string Search()
        {
            // The prefix always holds the procedure, the fixed arguments NULL,0,1, the user entry
            // ID from session, and the session ID passed through SingleQuotesExceptNull. Filters
            // follow in a fixed order, each starting with ",AND a." and present only when its
            // bound is set, so an empty form yields just the prefix. For example, EntryID_1 = 5
            // and EntryID_2 = 9 append ">=" and "<=" fragments on a.EntryID built from "5" and
            // "9". The boolean is passed as the .NET text "True" or "False".
            return "EXECUTE " + SysDataSP + " NULL,0,1"
            + "," + Utils.GetSessionValue(Sessions.UserEntryID)
            + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1.HasValue ? ",AND a.EntryID>=" + Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue ? ",AND a.EntryID<=" + Utils.valNull(EntryID_2.ToString(), true) : "")
            + (PatientFK_1.HasValue ? ",AND a.PatientFK>=" + Utils.valNull(PatientFK_1.ToString(), true) : "")
            + (PatientFK_2.HasValue ? ",AND a.PatientFK<=" + Utils.valNull(PatientFK_2.ToString(), true) : "")
            + (IsInPatient_1.HasValue ? ",AND a.IsInPatient=" + Utils.valNull(IsInPatient_1.ToString(), true) : "")
            + (AdmissionStarted_1.HasValue ? ",AND a.AdmissionStarted>=" + Utils.valNull(Utils.ToDateString(AdmissionStarted_1)) : "")
            + (AdmissionStarted_2.HasValue ? ",AND a.AdmissionStarted<" + Utils.valNull(Utils.ToDateString(AdmissionStarted_2.Value.AddDays(1))) : "")
            + (AdmissionStopped_1.HasValue ? ",AND a.AdmissionStopped>=" + Utils.valNull(Utils.ToDateString(AdmissionStopped_1)) : "")
            + (AdmissionStopped_2.HasValue ? ",AND a.AdmissionStopped<" + Utils.valNull(Utils.ToDateString(AdmissionStopped_2.Value.AddDays(1))) : "")
            + (AdmissionStopReasonFK_1.HasValue ? ",AND a.AdmissionStopReasonFK>=" + Utils.valNull(AdmissionStopReasonFK_1.ToString(), true) : "")
            + (AdmissionStopReasonFK_2.HasValue ? ",AND a.AdmissionStopReasonFK<=" + Utils.valNull(AdmissionStopReasonFK_2.ToString(), true) : "")
            + (HealthInsuranceSubscriptionFK_1.HasValue ? ",AND a.HealthInsuranceSubscriptionFK>=" + Utils.valNull(HealthInsuranceSubscriptionFK_1.ToString(), true) : "")
            + (HealthInsuranceSubscriptionFK_2.HasValue ? ",AND a.HealthInsuranceSubscriptionFK<=" + Utils.valNull(HealthInsuranceSubscriptionFK_2.ToString(), true) : "")
            + (RetainershipFK_1.HasValue ? ",AND a.RetainershipFK>=" + Utils.valNull(RetainershipFK_1.ToString(), true) : "")
            + (RetainershipFK_2.HasValue ? ",AND a.RetainershipFK<=" + Utils.valNull(RetainershipFK_2.ToString(), true) : "")
            + (NextOfKin01_1.HasValue ? ",AND a.NextOfKin01>=" + Utils.valNull(NextOfKin01_1.ToString(), true) : "")
            + (NextOfKin01_2.HasValue ? ",AND a.NextOfKin01<=" + Utils.valNull(NextOfKin01_2.ToString(), true) : "")
            + (NextOfKin02_1.HasValue ? ",AND a.NextOfKin02>=" + Utils.valNull(NextOfKin02_1.ToString(), true) : "")
            + (NextOfKin02_2.HasValue ? ",AND a.NextOfKin02<=" + Utils.valNull(NextOfKin02_2.ToString(), true) : "")
            + (NextOfKin03_1.HasValue ? ",AND a.NextOfKin03>=" + Utils.valNull(NextOfKin03_1.ToString(), true) : "")
            + (NextOfKin03_2.HasValue ? ",AND a.NextOfKin03<=" + Utils.valNull(NextOfKin03_2.ToString(), true) : "")
            + (Notes_1 != null ? ",AND a.Notes LIKE " + Utils.valNull(Notes_1, false) : "")
            + (BillingServiceItemFK_1.HasValue ? ",AND a.BillingServiceItemFK>=" + Utils.valNull(BillingServiceItemFK_1.ToString(), true) : "")
            + (BillingServiceItemFK_2.HasValue ? ",AND a.BillingServiceItemFK<=" + Utils.valNull(BillingServiceItemFK_2.ToString(), true) : "");
        }
    }
}
