/*
 * Holds optional filters for warrant processing exception records and turns them into SQL WHERE
 * text. Each column has a start value ending in _1 and an end value ending in _2. Form input binds
 * to the properties, and the attributes check for digit-only numbers, cap notes at 800 characters
 * and require each end value to be no lower than its start. Search then builds one condition for
 * each filled property, after SysDataSP and the current user and session identifiers read from
 * session state.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted form field with that name cannot replace the
    /// default text that Search puts into the WHERE string; only code can assign it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SearchWarrantProcessingException_Search
    {

        //All Properties are created as Search Property just to facilitate Custom Compare for End Value >= Start Value. else EF Properties could be used for member Name match

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }

        /// <summary>
        /// Start of the SearchWarrantFK range; when set, Search adds a greater-than-or-equal
        /// condition on that column.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SearchWarrantFK")]
        public Nullable<int> SearchWarrantFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public Nullable<int> ExceptionTypeFK_1 { get; set; }

        /// <summary>
        /// Start of the DateRaised range; the dd-MMM-yyyy format also applies in edit mode, so the
        /// edit field shows the same text pattern as the display.
        /// </summary>
        [Display(Name = "DateRaised")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataTypeAttribute(DataType.Date)]
        public Nullable<System.DateTime> DateRaised_1 { get; set; }

        [DataTypeAttribute(DataType.Date)]
        [Display(Name = "DateResolved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateResolved_1 { get; set; }

        /// <summary>
        /// Search matches this text anywhere inside ExceptionNotes by wrapping it in percent
        /// wildcards for a LIKE condition.
        /// </summary>
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_1 { get; set; }

        /// <summary>
        /// End of the EntryID range. The compare attribute ties it to EntryID_1 with
        /// GreaterThanOrEqual, so a start of 10 with an end of 7 is declared to fail with the
        /// end-value message, while equal values pass.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "SearchWarrantFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SearchWarrantFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> SearchWarrantFK_2 { get; set; }

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> ExceptionTypeFK_2 { get; set; }

        /// <summary>
        /// End of the DateRaised range; when set, Search adds a less-than-or-equal condition on
        /// DateRaised.
        /// </summary>
        [Display(Name = "DateRaised")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.DateTime> DateRaised_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataTypeAttribute(DataType.Date)]
        [Display(Name = "DateResolved")]
        public Nullable<System.DateTime> DateResolved_2 { get; set; }

        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get; set; }



        /// <summary>
        /// Default value for SysDataSP; Search places it right after the opening predicate and
        /// before the user and session conditions.
        /// </summary>
        private string _sysdatasp = "spSearch_regSearchWarrantProcessingException_>_019";

        /// <summary>
        /// The getter is private, so outside code can assign this value but only this class can
        /// read it back.
        /// </summary>
        public string SysDataSP { private get { return _sysdatasp; } set { _sysdatasp = value; } }

        /// <summary>
        /// Builds the filter text again from the current property values on each call; it does not
        /// run a query itself.
        /// </summary>
        public string Search()
        {

            // The always-true opening predicate lets every later condition begin with " AND",
            // whether or not any condition comes before it. A null property adds an empty string,
            // so with only DateRaised_1 set the text holds just the user and session conditions
            // plus one DateRaised condition. If a session value is missing it falls back to "0",
            // giving UserEntryFK = 0. Numeric filters pass true to Utils.valNull and note filters
            // pass false, while dates go through Utils.ToDateString first.
            string WhereExpression = "WHERE 'True' = 'True'" +
                SysDataSP +
                " AND UserEntryFK = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") +
                " AND Sessionid = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                (EntryID_1 == null ? "" : " AND SearchWarrantProcessingException.EntryID >= CAST(isnull('" + Utils.valNull(EntryID_1.ToString(),true)) +
                (EntryID_2 == null ? "" : " AND SearchWarrantProcessingException.EntryID <= CAST(isnull('" + Utils.valNull(EntryID_2.ToString(),true)) +
                (SearchWarrantFK_1 == null ? "" : " AND SearchWarrantProcessingException.SearchWarrantFK >= CAST(isnull('" + Utils.valNull(SearchWarrantFK_1.ToString(), true)) +
                (SearchWarrantFK_2 == null ? "" : " AND SearchWarrantProcessingException.SearchWarrantFK <= CAST(isnull('" + Utils.valNull(SearchWarrantFK_2.ToString(), true)) +
                (ExceptionTypeFK_1 == null ? "" : " AND SearchWarrantProcessingException.ExceptionTypeFK >= CAST(isnull('" + Utils.valNull(ExceptionTypeFK_1.ToString(), true)) +
                (ExceptionTypeFK_2 == null ? "" : " AND SearchWarrantProcessingException.ExceptionTypeFK <= CAST(isnull('" + Utils.valNull(ExceptionTypeFK_2.ToString(), true)) +
                (DateRaised_1 == null ? "" : " AND SearchWarrantProcessingException.DateRaised >= " + Utils.valNull(Utils.ToDateString(DateRaised_1))) +
                (DateRaised_2 == null ? "" : " AND SearchWarrantProcessingException.DateRaised <= " + Utils.valNull(Utils.ToDateString(DateRaised_2))) +
                (DateResolved_1 == null ? "" : " AND SearchWarrantProcessingException.DateResolved >= " + Utils.valNull(Utils.ToDateString(DateResolved_1))) +
                (DateResolved_2 == null ? "" : " AND SearchWarrantProcessingException.DateResolved <= " + Utils.valNull(Utils.ToDateString(DateResolved_2))) +
                (ExceptionNotes_1 == null ? "" : " AND SearchWarrantProcessingException.ExceptionNotes like '%' + " + Utils.valNull(ExceptionNotes_1,false) + " + '%'") +
                (ResolutionNotes_1 == null ? "" : " AND SearchWarrantProcessingException.ResolutionNotes like '%' + " + Utils.valNull(ResolutionNotes_1, false) + " + '%'");

            // The result always begins with the WHERE keyword, even when no filter property is
            // set.
            return WhereExpression;
        }


    }
}
