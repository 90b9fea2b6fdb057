/*
 * Holds the filter values of a search form for defendant-counsel records and turns them into a
 * single T-SQL Exec command string. Each filter comes as a pair: the _1 property is the lower
 * bound and the _2 property the upper bound of a range. MVC model binding fills the properties
 * from the request, the validation attributes check them, and Search then reads the non-null
 * values and appends each as a named procedure parameter. The stored procedure name is held in
 * SysDataSP, which only Search reads.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so posted request values cannot change the procedure name; it
    /// keeps its default unless code sets it directly.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class DefendantCounsel_Search
    {
        #region "DefendantCounsel_Search_AllFieldDeclaration"
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CaseDefendantFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CounselFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStarted_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsLeadCounsel_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CaseDefendantFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CounselFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStarted_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsLeadCounsel_2;
        /// <summary>
        /// Default procedure name, assembled as "sp_DefendantCounsel"; Search puts it straight
        /// after "Exec".
        /// </summary>
        private string _SysDataSP = "sp_" + "DefendantCounsel";
        #endregion
        #region "DefendantCounsel_Search_PropertiesForTable"
        /// <summary>
        /// Numeric filters carry a digits-only pattern, so a minus sign or decimal point in the
        /// posted text fails validation with the "only numbers" message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }
        [Display(Name = "CaseDefendantFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CaseDefendantFK_1 { get => _CaseDefendantFK_1; set => _CaseDefendantFK_1 = value; }
        [Display(Name = "CounselFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CounselFK_1 { get => _CounselFK_1; set => _CounselFK_1 = value; }
        /// <summary>
        /// Dates show as two-digit day, abbreviated month and four-digit year, and
        /// ApplyFormatInEditMode makes edit inputs use the same pattern.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get => _DateStarted_1; set => _DateStarted_1 = value; }
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get => _DateStopped_1; set => _DateStopped_1 = value; }
        [Display(Name = "IsLeadCounsel")]
        public bool? IsLeadCounsel_1 { get => _IsLeadCounsel_1; set => _IsLeadCounsel_1 = value; }
        /// <summary>
        /// Each _2 property is the upper bound of its range, and this attribute is set to compare
        /// it with the matching _1 property using GreaterThanOrEqual. When the check fails, its
        /// message says the end value must not be below the start value.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
        [GenericCompare(CompareToPropertyName = "CaseDefendantFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CaseDefendantFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CaseDefendantFK_2 { get => _CaseDefendantFK_2; set => _CaseDefendantFK_2 = value; }
        [GenericCompare(CompareToPropertyName = "CounselFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CounselFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CounselFK_2 { get => _CounselFK_2; set => _CounselFK_2 = value; }
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_2 { get => _DateStarted_2; set => _DateStarted_2 = value; }
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_2 { get => _DateStopped_2; set => _DateStopped_2 = value; }
        [Display(Name = "IsLeadCounsel")]
        public bool? IsLeadCounsel_2 { get => _IsLeadCounsel_2; set => _IsLeadCounsel_2 = value; }
        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but never read it
        /// back through this property.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// Returns the command text only and does not run it; the result depends on the current
        /// session values as well as on this object's filters.
        /// </summary>
        public string Search()
        {
            // The action name and the user and session values are passed by position, so they must
            // come first: T-SQL does not accept positional arguments after named ones. Each filter
            // left null adds nothing, and the procedure then uses its own default for that
            // parameter. For example, with only EntryID_1 set to 5 the text ends in ",
            // @EntryID_1=" followed by what Utils.valNull returns for "5". The N prefix marks the
            // session ID as a Unicode literal.
            return
                "Exec " + SysDataSP + " 'SelectAll' " +
                            ", " + Utils.GetSessionValue(Sessions.UserEntryID) +
                            ", N'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                            (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                            (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                        (CaseDefendantFK_1 == null ? "" : ", @CaseDefendantFK_1=" + Utils.valNull(CaseDefendantFK_1.ToString(), true)) +
                        (CaseDefendantFK_2 == null ? "" : ", @CaseDefendantFK_2=" + Utils.valNull(CaseDefendantFK_2.ToString(), true)) +
                        (CounselFK_1 == null ? "" : ", @CounselFK_1=" + Utils.valNull(CounselFK_1.ToString(), true)) +
                        (CounselFK_2 == null ? "" : ", @CounselFK_2=" + Utils.valNull(CounselFK_2.ToString(), true)) +
                        (DateStarted_1 == null ? "" : ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
                        (DateStarted_2 == null ? "" : ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
                        (DateStopped_1 == null ? "" : ", @DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
                        (DateStopped_2 == null ? "" : ", @DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2))) +
                        (IsLeadCounsel_1 == null ? "" : ", @IsLeadCounsel_1=" + Utils.valNull(IsLeadCounsel_1.ToString(), true));
        }
        #endregion
    }
}
