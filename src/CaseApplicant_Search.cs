/*
 * Holds the inputs of a case-applicant search form as optional start and end pairs, and turns them
 * into one string. Data annotations check each bound when the form is validated. Search then
 * appends a fixed prefix, SysDataSP, two session values and one piece for each filled bound, in a
 * fixed order. An unset bound adds the A.OTWB.B(1525) value instead, so an empty field never adds
 * its own piece.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted form field with that name cannot replace the
    /// value set by its initializer. Only code can assign it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseApplicant_Search
    {
        public CaseApplicant_Search()
        {
        }
        /// <summary>
        /// The pattern allows only digits, so a negative entry such as -3 fails because of its
        /// minus sign. An empty field leaves the property null and is not checked.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get;
            set;
        }

        [Display(Name = "JudicialCaseFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JudicialCaseFK_1
        {
            get;
            set;
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ApplicantFK")]
        public int? ApplicantFK_1
        {
            get;
            set;
        }

        /// <summary>
        /// In both display and edit fields, dates appear as a two-digit day, an abbreviated month
        /// name and a four-digit year.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_1
        {
            get;
            set;
        }

        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]

        public DateTime? DateStopped_1
        {
            get;
            set;
        }

        /// <summary>
        /// When this is null, Search leaves the filter out. True and false each add a piece.
        /// </summary>
        [Display(Name = "IsLeadApplicant")]
        public bool? IsLeadApplicant_1
        {
            get;
            set;
        }

        /// <summary>
        /// Each _2 property is the end bound of its _1 partner. With EntryID_1 at 5 and EntryID_2
        /// at 3, the GreaterThanOrEqual comparison reports the end-value error.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get;
            set;
        }

        [GenericCompare(CompareToPropertyName = "JudicialCaseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JudicialCaseFK")]
        public int? JudicialCaseFK_2
        {
            get;
            set;
        }

        [GenericCompare(CompareToPropertyName = "ApplicantFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ApplicantFK")]
        public int? ApplicantFK_2
        {
            get;
            set;
        }

        /// <summary>
        /// The same rule applies to dates: DateStarted_2 must not fall before DateStarted_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_2
        {
            get;
            set;
        }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateStopped")]
        public DateTime? DateStopped_2
        {
            get;
            set;
        }

        [Display(Name = "IsLeadApplicant")]
        public bool? IsLeadApplicant_2
        {
            get;
            set;
        }


        /// <summary>
        /// With a private getter, only Search reads this value, and it is placed right after the
        /// fixed prefix.
        /// </summary>
        public string SysDataSP { private get; set; } = A.OTWB.B(748713);
       

        /// <summary>
        /// Builds the result by string concatenation alone. Each call reads the session values
        /// again, so the output depends on the current session as well as on the filter properties.
        /// </summary>
        public string Search()
        {
            // Integer and boolean values go through valNull with true. Dates are first formatted
            // by Utils.ToDateString and then passed to valNull without that flag. For example, if
            // only EntryID_1 is 5, the output is the prefix, SysDataSP, the two session values,
            // the A.OTWB.B(16669) piece with valNull of "5", and then the 1525 value for every
            // other bound.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (EntryID_1.HasValue ? A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : A.OTWB.B(1525)) + (EntryID_2.HasValue ? A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : A.OTWB.B(1525)) + (JudicialCaseFK_1.HasValue ? A.OTWB.B(748752) + ErpWeb.Services.MyCode.Utils.valNull(JudicialCaseFK_1.ToString(), true) : A.OTWB.B(1525)) + (JudicialCaseFK_2.HasValue ? A.OTWB.B(748797) + ErpWeb.Services.MyCode.Utils.valNull(JudicialCaseFK_2.ToString(), true) : A.OTWB.B(1525)) + (ApplicantFK_1.HasValue ? A.OTWB.B(476738) + ErpWeb.Services.MyCode.Utils.valNull(ApplicantFK_1.ToString(), true) : A.OTWB.B(1525)) + (ApplicantFK_2.HasValue ? A.OTWB.B(476777) + ErpWeb.Services.MyCode.Utils.valNull(ApplicantFK_2.ToString(), true) : A.OTWB.B(1525)) + (DateStarted_1.HasValue ? A.OTWB.B(178282) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)) : A.OTWB.B(1525)) + (DateStarted_2.HasValue ? A.OTWB.B(178321) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)) : A.OTWB.B(1525)) + (DateStopped_1.HasValue ? A.OTWB.B(178360) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1)) : A.OTWB.B(1525)) + (DateStopped_2.HasValue ? A.OTWB.B(178399) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2)) : A.OTWB.B(1525)) + (IsLeadApplicant_1.HasValue ? A.OTWB.B(748842) + ErpWeb.Services.MyCode.Utils.valNull(IsLeadApplicant_1.ToString(), true) : A.OTWB.B(1525));
        }
    }
}
