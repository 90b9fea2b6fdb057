/*
 * Holds the filter values of an admission-application search form and turns them into one string.
 * Each of six fields has a _1 and a _2 property bound from the request, and each _2 property
 * carries a comparison attribute against its _1 partner. Search joins a fixed lead piece, the
 * SysDataSP value and two session values, then adds one piece per non-null filter, so an unset
 * filter leaves no trace in the result.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Bind(Exclude) stops MVC model binding from filling SysDataSP from request data, so it keeps
    /// its initial or code-assigned value.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AdmissionApplication_Search
    {
        /// <summary>
        /// Backing field for SysDataSP; its initializer supplies the value Search uses when no code
        /// sets the property.
        /// </summary>
        string temp = global::A.OTWB.B(833418);
        public string SysDataSP
        {
            // The getter is private, so outside code can assign SysDataSP, but only code inside
            // this class can read it.
            private get { return temp; }
            set { temp = value; }
        }
        /// <summary>
        /// Builds the result by plain concatenation in a fixed order: the lead piece, SysDataSP,
        /// the user entry ID and session ID from the session, then each filter pair with _1 before
        /// _2. Integers go through Utils.valNull with true, while dates are first formatted by
        /// Utils.ToDateString and passed to valNull without that flag. For example, with only
        /// EntryID_1 = 5 set, the tail is the EntryID_1 piece followed by valNull("5", true), and
        /// the other eleven conditionals each add an empty string.
        /// </summary>
        public string Search()
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1 != null ? global::A.OTWB.B(16669)+Utils.valNull(EntryID_1?.ToString(), true) : "") + (EntryID_2 != null ? global::A.OTWB.B(16700)+Utils.valNull(EntryID_2?.ToString(), true) : "") + (SchoolClassFK_1 != null ? global::A.OTWB.B(801939) + Utils.valNull(SchoolClassFK_1?.ToString(), true) : "") + (SchoolClassFK_2 != null ? global::A.OTWB.B(801982) + Utils.valNull(SchoolClassFK_2?.ToString(), true) : "") + (ApplicantFK_1 != null ? global::A.OTWB.B(476738) + Utils.valNull(ApplicantFK_1?.ToString(), true) : "") + (ApplicantFK_2 != null ? global::A.OTWB.B(476777) + Utils.valNull(ApplicantFK_2?.ToString(), true) : "") + (AcademicPeriodFK_1 != null ? global::A.OTWB.B(802025) + Utils.valNull(AcademicPeriodFK_1?.ToString(), true) : "") + (AcademicPeriodFK_2 != null ? global::A.OTWB.B(802074) + Utils.valNull(AcademicPeriodFK_2?.ToString(), true) : "") + (ApplicationDate_1 != null ? global::A.OTWB.B(555667) + Utils.valNull(Utils.ToDateString(ApplicationDate_1)) : "") + (ApplicationDate_2 != null ? global::A.OTWB.B(555714) + Utils.valNull(Utils.ToDateString(ApplicationDate_2)) : "") + (BillingServiceItemFK_1 != null ? global::A.OTWB.B(786035) + Utils.valNull(BillingServiceItemFK_1?.ToString(), true) : "") + (BillingServiceItemFK_2 != null ? global::A.OTWB.B(786092) + Utils.valNull(BillingServiceItemFK_2?.ToString(), true) : "");
        }

		/// <summary>
		/// Start values of each range; a null start adds nothing to the Search result.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SchoolClassFK")]
        public int? SchoolClassFK_1 { get; set; }
        [Display(Name = "ApplicantFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApplicantFK_1 { get; set; }
        [Display(Name = "AcademicPeriodFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AcademicPeriodFK_1 { get; set; }
        /// <summary>
        /// Shown and edited as a two-digit day, an abbreviated month and a four-digit year.
        /// </summary>
        [Display(Name = "ApplicationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ApplicationDate_1 { get; set; }
        [Display(Name = "BillingServiceItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillingServiceItemFK_1 { get; set; }

		/// <summary>
		/// End values of each range. GenericCompare names the matching _1 property and the
		/// GreaterThanOrEqual operator, with an error message for an end value below its start.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SchoolClassFK")]
        [GenericCompare(CompareToPropertyName = "SchoolClassFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SchoolClassFK_2 { get; set; }
        [Display(Name = "ApplicantFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApplicantFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ApplicantFK_2 { get; set; }
        [Display(Name = "AcademicPeriodFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AcademicPeriodFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AcademicPeriodFK_2 { get; set; }
        /// <summary>
        /// Uses the same display format as ApplicationDate_1 and is compared against it like the
        /// numeric end values.
        /// </summary>
        [Display(Name = "ApplicationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ApplicationDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ApplicationDate_2 { get; set; }
        /// <summary>
        /// Last end value; in Search its piece is the final one appended.
        /// </summary>
        [Display(Name = "BillingServiceItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillingServiceItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillingServiceItemFK_2 { get; set; }
    }
}
