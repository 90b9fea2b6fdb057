/*
 * Holds the criteria of a search form for tax filing processing exceptions and turns them into a
 * SQL command string that runs a stored procedure. Most criteria come in pairs, where the _1
 * property is the start of a range and the _2 property is the end. Validation attributes restrict
 * the numeric fields to digits, cap the note fields at 800 characters, and require each end value
 * to be at least its start. Search reads the current user entry ID and session ID from session
 * state and places them before the named criteria.
 */
using System.ComponentModel.DataAnnotations;
using System;
using System.Web;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from model binding means request data cannot set the procedure name. It
    /// comes only from the default below or from code that assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TaxFilingProcessingException_Search
    {
        public TaxFilingProcessingException_Search()
        {
        }

        /// <summary>
        /// The pattern of digits only means no sign and no decimal point are accepted.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "TaxFilingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxFilingFK_1 { get; set; }


        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExceptionTypeFK_1 { get; set; }


        /// <summary>
        /// The display format also applies while editing, so the date input shows day, abbreviated
        /// month and four-digit year.
        /// </summary>
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DateRaised")]
        public DateTime? DateRaised_1 { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DateResolved")]
        public DateTime? DateResolved_1 { get; set; }


        [MaxLength(800), Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_1 { get; set; }


        [MaxLength(800), Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_1 { get; set; }


        /// <summary>
        /// GenericCompare checks this end value against EntryID_1 with greater-than-or-equal. The
        /// same pattern repeats for the other _2 range properties.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "TaxFilingFK")]
        [GenericCompare(CompareToPropertyName = "TaxFilingFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxFilingFK_2 { get; set; }


        [Display(Name = "ExceptionTypeFK")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExceptionTypeFK_2 { get; set; }


        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DateRaised")]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRaised_2 { get; set; }


        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "DateResolved")]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateResolved_2 { get; set; }


        [MaxLength(800), Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_2 { get; set; }


        [MaxLength(800), Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_2 { get; set; }

        /// <summary>
        /// This is the stored procedure that Search executes unless a caller assigns a different
        /// name.
        /// </summary>
        string _sysDataSP = "uspTaxFilingProcessingException_Search";
        public string SysDataSP {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it back.
            private get
            { return _sysDataSP; }
            set { 
                _sysDataSP = value; 
            }
        }
        public string Search()
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
                (EntryID_1.HasValue == false ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
  (EntryID_2.HasValue == false ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
  (TaxFilingFK_1.HasValue == false ? "" : ",@TaxFilingFK_1 = " + Utils.valNull(TaxFilingFK_1.ToString(), true)) +
  (TaxFilingFK_2.HasValue == false ? "" : ",@TaxFilingFK_2 = " + Utils.valNull(TaxFilingFK_2.ToString(), true)) +
  (ExceptionTypeFK_1.HasValue == false ? "" : ",@ExceptionTypeFK_1 = " + Utils.valNull(ExceptionTypeFK_1.ToString(), true)) +
  (ExceptionTypeFK_2.HasValue == false ? "" : ",@ExceptionTypeFK_2 = " + Utils.valNull(ExceptionTypeFK_2.ToString(), true)) +
  (DateRaised_1.HasValue == false ? "" : ",@DateRaised_1 = " + Utils.valNull(Utils.ToDateString(DateRaised_1))) +
  (DateRaised_2.HasValue == false ? "" : ",@DateRaised_2 = " + Utils.valNull(Utils.ToDateString(DateRaised_2))) +
  (DateResolved_1.HasValue == false ? "" : ",@DateResolved_1 = " + Utils.valNull(Utils.ToDateString(DateResolved_1))) +
  (DateResolved_2.HasValue == false ? "" : ",@DateResolved_2 = " + Utils.valNull(Utils.ToDateString(DateResolved_2))) +
  (ExceptionNotes_1 == null ? "" : ",@ExceptionNotes_1 = " + Utils.valNull(ExceptionNotes_1, false)) +
  (ResolutionNotes_1 == null ? "" : ",@ResolutionNotes_1 = " + Utils.valNull(ResolutionNotes_1, false));
        }

    }
}
