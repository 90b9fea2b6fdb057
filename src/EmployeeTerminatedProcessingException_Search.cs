/*
 * Holds the filter values of a search form for terminated-employee processing exceptions and turns
 * them into one search string. Each field comes in a _1/_2 pair, and for numbers and dates the _2
 * value is validated against its _1 partner as a range end. MVC model binding fills the filter
 * properties from the request, but SysDataSP is excluded from binding and keeps its initializer
 * unless code sets it. Search then joins SysDataSP, the current user and session values, and one
 * piece for each filter that has a value, in a fixed order.
 */
using System;
using System.ComponentModel.DataAnnotations;

using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    //Search class for generating Search Conditions
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class EmployeeTerminatedProcessingException_Search
    {
        /// <summary>
        /// Start of the EntryID range. The pattern accepts digits only, so a value with a minus
        /// sign fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<System.Int32> EntryID_1 { get; set; }

        /// <summary>
        /// Start of the EmployeeTerminatedFK range. It is digits-only, like the other integer
        /// filters.
        /// </summary>
        [Display(Name = "EmployeeTerminatedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<System.Int32> EmployeeTerminatedFK_1 { get; set; }

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<System.Int32> ExceptionTypeFK_1 { get; set; }

        /// <summary>
        /// Shown and edited as a two-digit day, abbreviated month and four-digit year. The Date
        /// data type asks editors for a date with no time part.
        /// </summary>
        [Display(Name = "DateRaised")]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[DataType(DataType.Date)]
        public Nullable<System.DateTime> DateRaised_1 { get; set; }

        [Display(Name = "DateResolved")]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[DataType(DataType.Date)]
        public Nullable<System.DateTime> DateResolved_1 { get; set; }

        /// <summary>
        /// Validation caps the text at 800 characters. Search includes it whenever it is non-null.
        /// </summary>
        [Display(Name = "ExceptionNotes")]
[MaxLength(800)]
        public string ExceptionNotes_1 { get; set; }

        [Display(Name = "ResolutionNotes")]
[MaxLength(800)]
        public string ResolutionNotes_1 { get; set; }

        /// <summary>
        /// End of the EntryID range. GenericCompare raises the error when this value is below
        /// EntryID_1, so 5 then 3 fails while 5 then 5 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.Int32> EntryID_2 { get; set; }

        /// <summary>
        /// Same digits-only and at-or-above-start rule as EntryID_2, here against
        /// EmployeeTerminatedFK_1.
        /// </summary>
        [Display(Name = "EmployeeTerminatedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeTerminatedFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.Int32> EmployeeTerminatedFK_2 { get; set; }

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.Int32> ExceptionTypeFK_2 { get; set; }

        /// <summary>
        /// End of the DateRaised range. It must not fall before DateRaised_1 under the
        /// GreaterThanOrEqual comparison.
        /// </summary>
        [Display(Name = "DateRaised")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.DateTime> DateRaised_2 { get; set; }

        /// <summary>
        /// End of the DateResolved range. It is checked against DateResolved_1 in the same way as
        /// the DateRaised pair.
        /// </summary>
        [Display(Name = "DateResolved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.DateTime> DateResolved_2 { get; set; }

        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get; set; }
        /// <summary>
        /// The class-level Bind attribute excludes this property from model binding, and its getter
        /// is private, so posted form values do not set it and only Search reads it. The default
        /// comes from the A.OTWB.B initializer.
        /// </summary>
        public string SysDataSP { private get; set; } = A.OTWB.B(775396);

        /// <summary>
        /// Builds the result left to right: leading text, SysDataSP, then the user entry ID and
        /// session ID read from session, then one piece for each filter. A filter without a value
        /// adds nothing, so an empty form yields only the leading parts.
        /// </summary>
        public string Search()
        {
            // Numbers go through valNull with true. Dates are first formatted by ToDateString and
            // then passed to valNull. Note strings go through valNull with false. Notes are tested
            // with "is object", so only null leaves them out.
            return A.OTWB.B(5722)
                + SysDataSP
                + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Services.Models.Sessions.UserEntryID, A.OTWB.B(1525))
                + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Services.Models.Sessions.SessionID, A.OTWB.B(1525))
                + (EntryID_1.HasValue ? A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (EmployeeTerminatedFK_1.HasValue ? A.OTWB.B(774499) + ErpWeb.Services.MyCode.Utils.valNull(EmployeeTerminatedFK_1.ToString(), true) : "")
                + (EmployeeTerminatedFK_2.HasValue ? A.OTWB.B(774556) + ErpWeb.Services.MyCode.Utils.valNull(EmployeeTerminatedFK_2.ToString(), true) : "")
                + (ExceptionTypeFK_1.HasValue ? A.OTWB.B(712014) + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_1.ToString(), true) : "")
                + (ExceptionTypeFK_2.HasValue ? A.OTWB.B(712061) + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_2.ToString(), true) : "")
                + (DateRaised_1.HasValue ? A.OTWB.B(712108) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_1)) : "")
                + (DateRaised_2.HasValue ? A.OTWB.B(712145) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_2)) : "")
                + (DateResolved_1.HasValue ? A.OTWB.B(410641) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_1)) : "")
                + (DateResolved_2.HasValue ? A.OTWB.B(410682) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_2)) : "")
                + (ExceptionNotes_1 is object ? A.OTWB.B(712182) + ErpWeb.Services.MyCode.Utils.valNull(ExceptionNotes_1, false) : "")
                + (ResolutionNotes_1 is object ? A.OTWB.B(712227) + ErpWeb.Services.MyCode.Utils.valNull(ResolutionNotes_1, false) : "");
        }
    }
}
