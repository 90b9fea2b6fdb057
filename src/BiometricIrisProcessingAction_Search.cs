/*
 * Collects optional filter values from a bound form and turns them into a T-SQL EXEC statement
 * string for a stored procedure, which is returned rather than run. Properties ending in _1 and _2
 * are the start and end of a range, and validation attributes check their format and order. Search
 * reads the current session's user and session identifiers, appends only the filters that are set,
 * and uses QuoteProcedureName to bracket the procedure name. The properties must be filled before
 * Search is called.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC model binding means request data cannot choose the procedure,
    /// though code can still assign it through the public setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BiometricIrisProcessingAction_Search
    {

        public BiometricIrisProcessingAction_Search()
        {

        }


        #region Properties

        /// <summary>
        /// The regular expression allows digits only, so negative numbers do not pass this check.
        /// The Display name is shared with the matching _2 property, so both ends of the range show
        /// the same label.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        public int? ProcessingActionFK_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_1 { get; set; }
        
        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "ExpectedDuration")]
        public int? ExpectedDuration_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "DurationUnit")]
        public int? DurationUnit_1 { get; set; }
        
        [MaxLength(10)]
        [Display(Name = "SortOrder")]
        public string SortOrder_1 { get; set; }
        
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }
        
        #region Ranges
        
        /// <summary>
        /// The end of each range points GenericCompare at its _1 partner with GreaterThanOrEqual.
        /// The string and bool pairs below carry no such attribute.
        /// </summary>
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ProcessingActionFK")]
        public int? ProcessingActionFK_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "ParentFK")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_2 { get; set; }
        
        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "ExpectedDuration")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExpectedDuration_2 { get; set; }
        
        [Display(Name = "DurationUnit")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DurationUnit_2 { get; set; }
        
        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_2 { get; set; }
        
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }
        
        #endregion

        /// <summary>
        /// This is the default procedure name. Search passes it through QuoteProcedureName, so it
        /// becomes [BiometricIrisProcessingAction_Search].
        /// </summary>
        private string _SysDataSP = "BiometricIrisProcessingAction_Search";
        public string SysDataSP
        {
            // The getter is private, so only this class can read the name, for example inside
            // Search.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endregion

        
        #region Methods

        
        /// <summary>
        /// Builds the statement text from the current property values and session state. Calling it
        /// does not touch the database.
        /// </summary>
        public string Search()
        {
            // @UserEntryID and @SessionID always come first. Each non-null filter is then added
            // with a leading ", ", and null filters are left out so the procedure uses its own
            // defaults. For example, if only EntryID_1 = 5 is set, the text ends with ",
            // @EntryID_1 = " followed by what valNull returns for "5".
            return $"EXEC {QuoteProcedureName(SysDataSP)} " +
                $"@UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, " +
                $"@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                (EntryID_1 == null ? "" : $", @EntryID_1 = {Utils.valNull(EntryID_1.ToString(), true)}") +
                (EntryID_2 == null ? "" : $", @EntryID_2 = {Utils.valNull(EntryID_2.ToString(), true)}") +
                (ProcessingActionFK_1 == null ? "" : $", @ProcessingActionFK_1 = {Utils.valNull(ProcessingActionFK_1.ToString(), true)}") +
                (ProcessingActionFK_2 == null ? "" : $", @ProcessingActionFK_2 = {Utils.valNull(ProcessingActionFK_2.ToString(), true)}") +
                (ParentFK_1 == null ? "" : $", @ParentFK_1 = {Utils.valNull(ParentFK_1.ToString(), true)}") +
                (ParentFK_2 == null ? "" : $", @ParentFK_2 = {Utils.valNull(ParentFK_2.ToString(), true)}") +
                (ActionBy_1 == null ? "" : $", @ActionBy_1 = {Utils.valNull(ActionBy_1.ToString(), true)}") +
                (ActionBy_2 == null ? "" : $", @ActionBy_2 = {Utils.valNull(ActionBy_2.ToString(), true)}") +
                (ActionRequired_1 == null ? "" : $", @ActionRequired_1 = {Utils.valNull(ActionRequired_1.Replace("'", "''"), false)}") +
                (ExpectedDuration_1 == null ? "" : $", @ExpectedDuration_1 = {Utils.valNull(ExpectedDuration_1.ToString(), true)}") +
                (ExpectedDuration_2 == null ? "" : $", @ExpectedDuration_2 = {Utils.valNull(ExpectedDuration_2.ToString(), true)}") +
                (DurationUnit_1 == null ? "" : $", @DurationUnit_1 = {Utils.valNull(DurationUnit_1.ToString(), true)}") +
                (DurationUnit_2 == null ? "" : $", @DurationUnit_2 = {Utils.valNull(DurationUnit_2.ToString(), true)}") +
                (SortOrder_1 == null ? "" : $", @SortOrder_1 = {Utils.valNull(SortOrder_1.Replace("'", "''"), false)}") +
                (IsRequired_1 == null ? "" : $", @IsRequired_1 = {Utils.valNull(IsRequired_1.ToString(), true)}");
        }

        /// <summary>
        /// Wraps each dot-separated part of a name in square brackets so it can be used as a
        /// bracketed T-SQL identifier.
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            // A null name is treated as empty, and splitting "" gives one empty part, so the
            // result is "[]".
            string[] parts = (name ?? "").Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                // One surrounding pair of brackets is removed first so an already-bracketed part
                // is not wrapped twice. For example, "dbo.[Search]" becomes "[dbo].[Search]".
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                    part = part.Substring(1, part.Length - 2);
                // Any remaining "]" is doubled before wrapping. For example, "[My]Proc" does not
                // end with "]", so it is not stripped and becomes "[[My]]Proc]".
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            // The parts are joined again with the dots they were split on.
            return string.Join(".", parts);
        }

        #endregion
    }
}
