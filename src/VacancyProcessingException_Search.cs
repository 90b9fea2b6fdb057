/*
 * Holds vacancy-processing-exception search criteria as paired lower and upper bounds and turns
 * them into a single "exec" command string for a stored procedure. MVC model binding fills the _1
 * and _2 properties, except SysDataSP, which the Bind attribute excludes. Data annotations then
 * check number format, text length and that each upper bound is not below its lower bound.
 * Search() reads the properties and two session values, and appends a named parameter only for
 * criteria that were supplied. The backing fields are the only state, so Search() reflects
 * whatever was set before it is called.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding stops a posted form field from replacing the procedure name
    /// that Search() places after "exec".
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VacancyProcessingException_Search
    {
        /// <summary>
        /// The _1 fields hold the lower bound of each range; the GenericCompare attributes on the
        /// _2 properties are declared against these.
        /// </summary>
        private int? _EntryID_1;
        private int? _VacancyFK_1;
        private int? _ExceptionTypeFK_1;
        private DateTime? _DateRaised_1;
        private DateTime? _DateResolved_1;
        private string _ExceptionNotes_1;
        private string _ResolutionNotes_1;

        /// <summary>
        /// The _2 fields hold the matching upper bounds; a null on either side leaves that end of
        /// the range unset.
        /// </summary>
        private int? _EntryID_2;
        private int? _VacancyFK_2;
        private int? _ExceptionTypeFK_2;
        private DateTime? _DateRaised_2;
        private DateTime? _DateResolved_2;
        private string _ExceptionNotes_2;
        private string _ResolutionNotes_2;
        /// <summary>
        /// This default is the procedure Search() executes unless the setter replaces it.
        /// </summary>
        private string _SysDataSP = "dbo.utSearch_VacancyProcessingException";

        /// <summary>
        /// A parameterless constructor lets the MVC model binder create the object before filling
        /// properties from the request.
        /// </summary>
        public VacancyProcessingException_Search() { }

        /// <summary>
        /// On an int? the pattern can only accept digits, so it also rejects a minus sign.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }
        [Display(Name = "VacancyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VacancyFK_1
        {
            get { return _VacancyFK_1; }
            set { _VacancyFK_1 = value; }
        }
        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExceptionTypeFK_1
        {
            get { return _ExceptionTypeFK_1; }
            set { _ExceptionTypeFK_1 = value; }
        }
        /// <summary>
        /// The display format renders a two-digit day, abbreviated month name and four-digit year,
        /// and ApplyFormatInEditMode uses the same format in edit fields.
        /// </summary>
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRaised_1
        {
            get { return _DateRaised_1; }
            set { _DateRaised_1 = value; }
        }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateResolved")]
        public DateTime? DateResolved_1
        {
            get { return _DateResolved_1; }
            set { _DateResolved_1 = value; }
        }
        /// <summary>
        /// MaxLength(800) fails validation for a string longer than 800 characters; null passes.
        /// </summary>
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1
        {
            get { return _ExceptionNotes_1; }
            set { _ExceptionNotes_1 = value; }
        }
        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1
        {
            get { return _ResolutionNotes_1; }
            set { _ResolutionNotes_1 = value; }
        }


        /// <summary>
        /// GenericCompare is declared with GreaterThanOrEqual against EntryID_1, so a start of 10
        /// with an end of 5 fails with the given message, while 5 and 10 pass.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VacancyFK")]
        [GenericCompare(CompareToPropertyName = "VacancyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VacancyFK_2
        {
            get { return _VacancyFK_2; }
            set { _VacancyFK_2 = value; }
        }
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_2
        {
            get { return _ExceptionTypeFK_2; }
            set { _ExceptionTypeFK_2 = value; }
        }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRaised")]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        public DateTime? DateRaised_2
        {
            get { return _DateRaised_2; }
            set { _DateRaised_2 = value; }
        }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateResolved")]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        public DateTime? DateResolved_2
        {
            get { return _DateResolved_2; }
            set { _DateResolved_2 = value; }
        }
        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_2
        {
            get { return _ExceptionNotes_2; }
            set { _ExceptionNotes_2 = value; }
        }
        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2
        {
            get { return _ResolutionNotes_2; }
            set { _ResolutionNotes_2 = value; }
        }

        /// <summary>
        /// The private getter means only this class reads the procedure name, while outside code
        /// can still assign it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            // @LoggedInUserID always comes first with no comma, so every optional piece can start
            // with a comma and an omitted piece leaves no gap. For example, with only VacancyFK_1
            // = 7 set, the string ends in ",@SessionID=" plus the formatted session value and then
            // ",@VacancyFK_1=" plus valNull's output for "7".
            return
                "exec " + SysDataSP +
                    " @LoggedInUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                    (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                    (!VacancyFK_1.HasValue ? "" : ",@VacancyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VacancyFK_1.ToString(), true)) +
                    (!VacancyFK_2.HasValue ? "" : ",@VacancyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VacancyFK_2.ToString(), true)) +
                    (!ExceptionTypeFK_1.HasValue ? "" : ",@ExceptionTypeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_1.ToString(), true)) +
                    (!ExceptionTypeFK_2.HasValue ? "" : ",@ExceptionTypeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_2.ToString(), true)) +
                    (!DateRaised_1.HasValue ? "" : ",@DateRaised_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_1))) +
                    (!DateRaised_2.HasValue ? "" : ",@DateRaised_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_2))) +
                    (!DateResolved_1.HasValue ? "" : ",@DateResolved_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_1))) +
                    (!DateResolved_2.HasValue ? "" : ",@DateResolved_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_2))) +
                    (ExceptionNotes_1 == null ? "" : ",@ExceptionNotes_1=" + ErpWeb.Services.MyCode.Utils.valNull(ExceptionNotes_1, false)) +
                    (ResolutionNotes_1 == null ? "" : ",@ResolutionNotes_1=" + ErpWeb.Services.MyCode.Utils.valNull(ResolutionNotes_1, false))
                    ;
        }
    }
}
