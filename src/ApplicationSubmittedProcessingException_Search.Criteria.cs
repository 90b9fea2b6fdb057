/*
 * Holds start and end criteria for searching processing exceptions and turns them into one T-SQL
 * exec call. Each searchable column has a _1 start property and a _2 end property. MVC binds these
 * from the form, and the attributes check format, length and that each end is not below its start.
 * Search then reads the values that are set. The procedure name comes from
 * Common.Search.SysDataSP() when the object is built and can be replaced through SysDataSP before
 * Search runs; Bind excludes that property, so posted form values do not set it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ApplicationSubmittedProcessingException_Search
    {
        /// <summary>
        /// Set once per instance, so the procedure name is fixed at construction unless the
        /// SysDataSP setter replaces it later.
        /// </summary>
        private string _SysDataSP{get;set;} = Common.Search.SysDataSP();

        public ApplicationSubmittedProcessingException_Search() {}

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? EntryID_1{get;set;}

        [Display(Name = "ApplicationSubmittedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApplicationSubmittedFK_1{get;set;}

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExceptionTypeFK_1{get;set;}

        /// <summary>
        /// The dd-MMM-yyyy format also applies in edit mode, so the input shows day, abbreviated
        /// month and four-digit year rather than the culture's default pattern.
        /// </summary>
        [Display(Name = "DateRaised")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        public DateTime? DateRaised_1{get;set;}

        [Display(Name = "DateResolved")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        public DateTime? DateResolved_1{get;set;}

        /// <summary>
        /// Capped at 800 characters by validation. Search sends it whenever it is not null, so an
        /// empty string is still passed as a parameter.
        /// </summary>
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1{get;set;}

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1{get;set;}

        /// <summary>
        /// GenericCompare rejects an end value smaller than EntryID_1; for example, EntryID_1 10
        /// with EntryID_2 3 fails with the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? EntryID_2{get;set;}

        [Display(Name = "ApplicationSubmittedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="ApplicationSubmittedFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? ApplicationSubmittedFK_2{get;set;}

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="ExceptionTypeFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? ExceptionTypeFK_2{get;set;}

        /// <summary>
        /// The same start-not-after-end rule applies to dates, compared against DateRaised_1.
        /// </summary>
        [Display(Name = "DateRaised")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName="DateRaised_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public DateTime? DateRaised_2{get;set;}

        [Display(Name = "DateResolved")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName="DateResolved_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public DateTime? DateResolved_2{get;set;}

        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2{get;set;}

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2{get;set;}

        /// <summary>
        /// Callers outside the class can set the procedure name but cannot read it; only Search
        /// reads it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            return " exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "false")
                 + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "false")

                 + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                 + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                 + (ApplicationSubmittedFK_1.HasValue ? ", @ApplicationSubmittedFK_1=" + Utils.valNull(ApplicationSubmittedFK_1.ToString(), true) : "")
                 + (ApplicationSubmittedFK_2.HasValue ? ", @ApplicationSubmittedFK_2=" + Utils.valNull(ApplicationSubmittedFK_2.ToString(), true) : "")
                 + (ExceptionTypeFK_1.HasValue ? ", @ExceptionTypeFK_1=" + Utils.valNull(ExceptionTypeFK_1.ToString(), true) : "")
                 + (ExceptionTypeFK_2.HasValue ? ", @ExceptionTypeFK_2=" + Utils.valNull(ExceptionTypeFK_2.ToString(), true) : "")
                 + (DateRaised_1.HasValue ? ", @DateRaised_1=" + Utils.valNull(Utils.ToDateString(DateRaised_1)) : "")
                 + (DateRaised_2.HasValue ? ", @DateRaised_2=" + Utils.valNull(Utils.ToDateString(DateRaised_2)) : "")
                 + (DateResolved_1.HasValue ? ", @DateResolved_1=" + Utils.valNull(Utils.ToDateString(DateResolved_1)) : "")
                 + (DateResolved_2.HasValue ? ", @DateResolved_2=" + Utils.valNull(Utils.ToDateString(DateResolved_2)) : "")
                 + (ExceptionNotes_1 != null ? ", @ExceptionNotes_1=" + Utils.valNull(ExceptionNotes_1, false) : "")
                 + (ResolutionNotes_1 != null ? ", @ResolutionNotes_1=" + Utils.valNull(ResolutionNotes_1, false) : "");
        }
    }
}
