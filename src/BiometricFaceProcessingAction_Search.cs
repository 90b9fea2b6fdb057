/*
 * Holds the filter values of a search form for biometric face processing actions and turns them
 * into a single T-SQL EXEC statement. Each filter column has a _1 and a _2 property, tied together
 * as a start and an end. Data annotations validate them during MVC model binding. Search then
 * reads the stored procedure name, two session values and the filled filters, and returns the
 * command text; it runs nothing itself.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding keeps posted form fields from setting the procedure name,
    /// so it keeps its default unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BiometricFaceProcessingAction_Search
    {
        #region "Constructors"

        public BiometricFaceProcessingAction_Search()
        { }

        #endregion "Constructors"

        #region "Properties"

        private string _SysDataSP = "Pipeline/BiometricFaceProcessingAction_GetData";
        /// <summary>
        /// The getter is private, so within this class only Search reads the name, while other code
        /// can still replace it through the public setter.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// On an int? the regular expression tests the value's text form, so 12 passes while -3
        /// fails because of its minus sign; a null value is not checked, so an empty filter is
        /// valid.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessingActionFK_1 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }

        /// <summary>
        /// Text filters are limited by length only; null passes, and an empty string also passes
        /// and still reaches Search.
        /// </summary>
        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_1 { get; set; }

        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_1 { get; set; }

        [Display(Name = "DurationUnit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DurationUnit_1 { get; set; }

        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_1 { get; set; }

        /// <summary>
        /// Being bool?, the flag has three states, and null means the filter is not used.
        /// </summary>
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// Each _2 property is tied by GenericCompare to its _1 partner with GreaterThanOrEqual, so
        /// a pair such as 10 and 4 is meant to be rejected with the shown message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "ProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ProcessingActionFK_2 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2 { get; set; }

        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_2 { get; set; }

        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExpectedDuration_2 { get; set; }

        [Display(Name = "DurationUnit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DurationUnit_2 { get; set; }

        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_2 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }
        #endregion "Properties"

        #region "Methods"

        /// <summary>
        /// Builds the command by appending one named parameter per filled filter, in a fixed order
        /// after the two session parameters.
        /// </summary>
        public string Search()
        {
            // Nullable numbers are tested with HasValue and strings with == null, and an unset
            // filter adds nothing, not even its comma. With only EntryID_1 = 5 set, the result is
            // EXEC, the procedure name, @UserEntryID and @SessionID taken from the session, then
            // ", @EntryID_1=" followed by whatever Utils.valNull returns for "5". String values
            // get an N in front so that, when Utils.valNull returns a quoted literal, SQL Server
            // reads it as Unicode text. The empty @"" pieces add nothing.
            return @"EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                   + @"" + (!EntryID_1.HasValue ? "" : @", @EntryID_1=" + Utils.valNull(EntryID_1.ToString())) 
                   + @"" + (!EntryID_2.HasValue ? "" : @", @EntryID_2=" + Utils.valNull(EntryID_2.ToString())) 
                   + @"" + (!ProcessingActionFK_1.HasValue ? "" : @", @ProcessingActionFK_1=" + Utils.valNull(ProcessingActionFK_1.ToString())) 
                   + @"" + (!ProcessingActionFK_2.HasValue ? "" : @", @ProcessingActionFK_2=" + Utils.valNull(ProcessingActionFK_2.ToString())) 
                   + @"" + (!ParentFK_1.HasValue ? "" : @", @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString())) 
                   + @"" + (!ParentFK_2.HasValue ? "" : @", @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString())) 
                   + @"" + (!ActionBy_1.HasValue ? "" : @", @ActionBy_1=" + Utils.valNull(ActionBy_1.ToString())) 
                   + @"" + (!ActionBy_2.HasValue ? "" : @", @ActionBy_2=" + Utils.valNull(ActionBy_2.ToString())) 
                   + @"" + (ActionRequired_1 == null ? "" : @", @ActionRequired_1=N" + Utils.valNull(ActionRequired_1,false)) 
                   + @"" + (!ExpectedDuration_1.HasValue ? "" : @", @ExpectedDuration_1=" + Utils.valNull(ExpectedDuration_1.ToString())) 
                   + @"" + (!ExpectedDuration_2.HasValue ? "" : @", @ExpectedDuration_2=" + Utils.valNull(ExpectedDuration_2.ToString())) 
                   + @"" + (!DurationUnit_1.HasValue ? "" : @", @DurationUnit_1=" + Utils.valNull(DurationUnit_1.ToString())) 
                   + @"" + (!DurationUnit_2.HasValue ? "" : @", @DurationUnit_2=" + Utils.valNull(DurationUnit_2.ToString())) 
                   + @"" + (SortOrder_1 == null ? "" : @", @SortOrder_1=N" + Utils.valNull(SortOrder_1,false)) 
                   + @"" + (!IsRequired_1.HasValue ? "" : @", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString())) 
                   + "";
        }

        #endregion "Methods"
    }
}
