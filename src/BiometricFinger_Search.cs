/*
 * Holds the filter form for searching biometric finger records and turns it into a stored
 * procedure call string. Each searchable column appears as a pair of properties: the _1 member is
 * the lower or only value and the _2 member is the upper one, validated by data annotations when
 * MVC binds the form. Search then reads the bound values along with the current user's session
 * entry and session IDs. It appends a named parameter for each filter that holds a value, so a
 * caller binds and validates first, then calls Search for text to run against the database.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from model binding means a posted form field with that name cannot
    /// change which procedure Search names; only code can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BiometricFinger_Search
    {
        public BiometricFinger_Search() { }

        /// <summary>
        /// The pattern is checked against the number's text form, so a negative entry such as -3
        /// fails on its minus sign, while an empty field stays null and passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }

        /// <summary>
        /// Each fingerprint property is capped at 8000 characters by MaxLength, checked when the
        /// form is bound.
        /// </summary>
        [Display(Name = "LeftThumb")]
        [MaxLength(8000)]
        public string LeftThumb_1 { get; set; }

        [Display(Name = "RightThumb")]
        [MaxLength(8000)]
        public string RightThumb_1 { get; set; }

        [Display(Name = "LeftFinger01")]
        [MaxLength(8000)]
        public string LeftFinger01_1 { get; set; }

        [Display(Name = "LeftFinger02")]
        [MaxLength(8000)]
        public string LeftFinger02_1 { get; set; }

        [Display(Name = "LeftFinger03")]
        [MaxLength(8000)]
        public string LeftFinger03_1 { get; set; }

        [Display(Name = "LeftFinger04")]
        [MaxLength(8000)]
        public string LeftFinger04_1 { get; set; }

        [Display(Name = "RightFinger01")]
        [MaxLength(8000)]
        public string RightFinger01_1 { get; set; }

        [Display(Name = "RightFinger02")]
        [MaxLength(8000)]
        public string RightFinger02_1 { get; set; }

        [Display(Name = "RightFinger03")]
        [MaxLength(8000)]
        public string RightFinger03_1 { get; set; }

        [Display(Name = "RightFinger04")]
        [MaxLength(8000)]
        public string RightFinger04_1 { get; set; }

        /// <summary>
        /// Dates show and edit as day, abbreviated month name and four-digit year, so the edit box
        /// uses the same text format as the display.
        /// </summary>
        [Display(Name = "DateEnrolled")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateEnrolled_1 { get; set; }

        [Display(Name = "EnrolledBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EnrolledBy_1 { get; set; }

        [Display(Name = "EnrollmentLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EnrollmentLocationFK_1 { get; set; }

        /// <summary>
        /// Notes is capped at 800 characters, a tenth of the fingerprint limit.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Upper end of the EntryID range: GenericCompare with GreaterThanOrEqual against EntryID_1
        /// is set to reject, for example, a start of 10 with an end of 4, reporting the message
        /// shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? NoncorporateFK_2 { get; set; }

        [Display(Name = "LeftThumb")]
        [MaxLength(8000)]
        public string LeftThumb_2 { get; set; }

        [Display(Name = "RightThumb")]
        [MaxLength(8000)]
        public string RightThumb_2 { get; set; }

        [Display(Name = "LeftFinger01")]
        [MaxLength(8000)]
        public string LeftFinger01_2 { get; set; }

        [Display(Name = "LeftFinger02")]
        [MaxLength(8000)]
        public string LeftFinger02_2 { get; set; }

        [Display(Name = "LeftFinger03")]
        [MaxLength(8000)]
        public string LeftFinger03_2 { get; set; }

        [Display(Name = "LeftFinger04")]
        [MaxLength(8000)]
        public string LeftFinger04_2 { get; set; }

        [Display(Name = "RightFinger01")]
        [MaxLength(8000)]
        public string RightFinger01_2 { get; set; }

        [Display(Name = "RightFinger02")]
        [MaxLength(8000)]
        public string RightFinger02_2 { get; set; }

        [Display(Name = "RightFinger03")]
        [MaxLength(8000)]
        public string RightFinger03_2 { get; set; }

        [Display(Name = "RightFinger04")]
        [MaxLength(8000)]
        public string RightFinger04_2 { get; set; }

        /// <summary>
        /// Same range rule for dates: the end date is compared against DateEnrolled_1 with
        /// GreaterThanOrEqual.
        /// </summary>
        [Display(Name = "DateEnrolled")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateEnrolled_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateEnrolled_2 { get; set; }

        [Display(Name = "EnrolledBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EnrolledBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EnrolledBy_2 { get; set; }

        [Display(Name = "EnrollmentLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EnrollmentLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EnrollmentLocationFK_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Default procedure name that Search puts at the head of the string.
        /// </summary>
        private string _SysDataSP = "[dbo].[BiometricFinger_SEARCH]";
        /// <summary>
        /// The getter is private, so only this class reads the name, while the public setter lets
        /// calling code point Search at another procedure.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        public string Search()
        {
            // Session values come from Utils.GetSessionValue; the session ID goes through
            // Utils.SingleQuotesExceptNull, while the user entry ID is appended as returned.
            return SysDataSP +
                            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                            + ", @UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                            + (EntryID_1.HasValue ? ", @EntryID1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
                            + (EntryID_2.HasValue ? ", @EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
                            + (NoncorporateFK_1.HasValue ? ", @NoncorporateFK1 = " + Utils.valNull(NoncorporateFK_1.ToString(), true) : "")
                            + (NoncorporateFK_2.HasValue ? ", @NoncorporateFK2 = " + Utils.valNull(NoncorporateFK_2.ToString(), true) : "")
                            + (DateEnrolled_1 != null  ? ", @DateEnrolled1 = " + Utils.valNull(Utils.ToDateString(DateEnrolled_1)) : "")
                            + (DateEnrolled_2 != null  ? ", @DateEnrolled2 = " + Utils.valNull(Utils.ToDateString(DateEnrolled_2)) : "")
                            + (EnrolledBy_1.HasValue ? ", @EnrolledBy1 = " + Utils.valNull(EnrolledBy_1.ToString(), true) : "")
                            + (EnrolledBy_2.HasValue ? ", @EnrolledBy2 = " + Utils.valNull(EnrolledBy_2.ToString(), true) : "")
                            + (EnrollmentLocationFK_1.HasValue ? ", @EnrollmentLocationFK1 = " + Utils.valNull(EnrollmentLocationFK_1.ToString(), true) : "")
                            + (EnrollmentLocationFK_2.HasValue ? ", @EnrollmentLocationFK2 = " + Utils.valNull(EnrollmentLocationFK_2.ToString(), true) : "")
                            + (Notes_1 != null ? ", @Notes1 = " + Utils.valNull(Notes_1, false) : "")
            ;
        }
    }
}
