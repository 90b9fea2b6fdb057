/*
 * Holds the criteria of a search form for vehicle ownership change processing exceptions and turns
 * them into a SQL command string. The fields ending in _1 are lower bounds or match text, and the
 * fields ending in _2 are upper bounds that are validated against their _1 partner. Search reads
 * the current session user and session ID and adds one condition for each non-null criterion. It
 * then returns the text without running it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Keeps model binding from setting SysDataSP from request data, so a posted form can't change
    /// which procedure name goes into the command.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VehicleOwnershipChangeProcessingException_Search
    {
        /// <summary>
        /// Each numeric _1 value becomes an inclusive lower bound in Search, and a null value adds
        /// no condition.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "VehicleOwnershipChangeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> VehicleOwnershipChangeFK_1 { get; set; }

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> ExceptionTypeFK_1 { get; set; }

        /// <summary>
        /// The date bounds are edited and shown as day, abbreviated month and four-digit year. The
        /// same format is used in edit mode, so the input a user types back in round-trips.
        /// </summary>
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> DateRaised_1 { get; set; }

        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> DateResolved_1 { get; set; }

        /// <summary>
        /// MaxLength validation caps the match text at 800 characters.
        /// </summary>
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1 { get; set; }

        /// <summary>
        /// Each _2 bound must be greater than or equal to its _1 partner when validated. For
        /// example, an EntryID_1 of 5 with an EntryID_2 of 3 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "VehicleOwnershipChangeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleOwnershipChangeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> VehicleOwnershipChangeFK_2 { get; set; }

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> ExceptionTypeFK_2 { get; set; }

        /// <summary>
        /// Date upper bounds are inclusive whole days, because Search casts the stored column to
        /// date before comparing.
        /// </summary>
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<System.DateTime> DateRaised_2 { get; set; }

        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<System.DateTime> DateResolved_2 { get; set; }

        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get; set; }

        /// <summary>
        /// The getter is private, so only Search reads this. It defaults to Sys_getDataJson unless
        /// code sets it after construction.
        /// </summary>
        public string SysDataSP { private get; set; } = "Sys_getDataJson";

        /// <summary>
        /// Returns the exec statement for the caller to run.
        /// </summary>
        public string Search()
        {
            // The filter is passed as a single quoted procedure argument, so quotes inside it are
            // doubled, as the session ID shows. It starts with 1=1 so every added clause can begin
            // with "and". It is scoped to the session's user and session ID. For example, with
            // only EntryID_1 = 5 and DateRaised_2 set, two clauses are appended after the session
            // clauses: an EntryID >= clause on the value that valNull returns for "5", and a
            // cast(DateRaised as date) <= clause on the formatted date. The notes fields use like
            // with only their _1 value.
            string sql = "exec " + SysDataSP + " 'VehicleOwnershipChangeProcessingException', '1=1 " +
                " and SessionUserEntryID = " + MyCode.Utils.GetSessionValue<int>(Sessions.UserEntryID) +
                " and SessionID = ''" + MyCode.Utils.GetSessionValue<string>(Sessions.SessionID) + "'' " +
                (EntryID_1 == null ? "" : " and EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : " and EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (VehicleOwnershipChangeFK_1 == null ? "" : " and VehicleOwnershipChangeFK >= " + MyCode.Utils.valNull(VehicleOwnershipChangeFK_1.ToString(), true)) +
                (VehicleOwnershipChangeFK_2 == null ? "" : " and VehicleOwnershipChangeFK <= " + MyCode.Utils.valNull(VehicleOwnershipChangeFK_2.ToString(), true)) +
                (ExceptionTypeFK_1 == null ? "" : " and ExceptionTypeFK >= " + MyCode.Utils.valNull(ExceptionTypeFK_1.ToString(), true)) +
                (ExceptionTypeFK_2 == null ? "" : " and ExceptionTypeFK <= " + MyCode.Utils.valNull(ExceptionTypeFK_2.ToString(), true)) +
                (DateRaised_1 == null ? "" : " and cast(DateRaised as date) >= " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRaised_1)))) +
                (DateRaised_2 == null ? "" : " and cast(DateRaised as date) <= " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRaised_2)))) +
                (DateResolved_1 == null ? "" : " and cast(DateResolved as date) >= " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResolved_1)))) +
                (DateResolved_2 == null ? "" : " and cast(DateResolved as date) <= " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResolved_2)))) +
                (ExceptionNotes_1 == null ? "" : " and ExceptionNotes like " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(ExceptionNotes_1, false))) +
                (ResolutionNotes_1 == null ? "" : " and ResolutionNotes like " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(ResolutionNotes_1, false))) + "'";
            // Produces text only, and nothing here runs the statement against the database.
            return sql;
        }
    }
}
