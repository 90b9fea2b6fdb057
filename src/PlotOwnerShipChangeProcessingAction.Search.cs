/*
 * Holds range search criteria for plot ownership change processing actions and turns them into the
 * text of a stored procedure call. Each criterion has a start value (the _1 properties, stored in
 * private properties) and an end value (the _2 properties), and the end value is validated against
 * its start with GenericCompare. Search() begins with the procedure name held in SysDataSP, adds
 * the session user and session id, then adds a named parameter for each criterion that is not
 * null. The properties are set first, usually by model binding, and Search() is called afterwards
 * to get the command string.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///     A class, which represents a search paramters based on the PlotOwnerShipChangeProcessingActionView view (file /Models/PlotOwnerShipChangeProcessingAction.Search.cs)
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotOwnerShipChangeProcessingAction_Search
    {
        /// <summary>
        /// Start of the EntryID range; it reads and writes the private EntryID, which Search() does
        /// not use directly.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return EntryID; }
            set { EntryID = value; }
        }

        /// <summary>
        /// Start of the ProcessingActionFK range; the regular expression allows only digits in the
        /// posted value, so signs and decimals fail validation.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        public int? ProcessingActionFK_1
        {
            get { return ProcessingActionFK; }
            set { ProcessingActionFK = value; }
        }

        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1
        {
            get { return ParentFK; }
            set { ParentFK = value; }
        }

        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1
        {
            get { return ActionBy; }
            set { ActionBy = value; }
        }

        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_1
        {
            get { return ActionRequired; }
            set { ActionRequired = value; }
        }

        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_1
        {
            get { return ExpectedDuration; }
            set { ExpectedDuration = value; }
        }

        [Display(Name = "DurationUnit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DurationUnit_1
        {
            get { return DurationUnit; }
            set { DurationUnit = value; }
        }

        /// <summary>
        /// SortOrder is a string of at most 10 characters, so it is passed with the text flag
        /// (false) like ActionRequired.
        /// </summary>
        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_1
        {
            get { return SortOrder; }
            set { SortOrder = value; }
        }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_1
        {
            get { return IsRequired; }
            set { IsRequired = value; }
        }

        /// <summary>
        /// End of the EntryID range; GenericCompare checks it is greater than or equal to
        /// EntryID_1, so a start of 5 with an end of 3 fails, while 5 with 5 passes.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        
        /// <summary>
        /// End of the ProcessingActionFK range, compared against ProcessingActionFK_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        public int? ProcessingActionFK_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_2 { get; set; }
        
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ActionBy_2 { get; set; }
        
        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_2 { get; set; }
        
        /// <summary>
        /// End of the ExpectedDuration range; it must not be below ExpectedDuration_1.
        /// </summary>
        [Display(Name = "ExpectedDuration")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_2 { get; set; }
        
        /// <summary>
        /// End of the DurationUnit range; it must not be below DurationUnit_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DurationUnit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DurationUnit_2 { get; set; }
        
        [MaxLength(10)]
        [Display(Name = "SortOrder")]
        public string SortOrder_2 { get; set; }
        
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }
        /// <summary>
        /// Default procedure name; Search() uses it unless the public setter replaces it first.
        /// </summary>
        private string _SysDataSP = "sp_PlotOwnerShipChangeProcessingAction_FindByParams";

        /// <summary>
        ///     The name of the stored procedure
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so only this class reads the name, and the Bind attribute on
            // the class keeps model binding from filling SysDataSP from a request.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Private store behind EntryID_1; the other private properties below play the same role
        /// for their _1 wrappers.
        /// </summary>
        private int? EntryID { get; set; }

        private int? ProcessingActionFK { get; set; }

        private int? ParentFK { get; set; }

        private int? ActionBy { get; set; }

        private string ActionRequired { get; set; }

        private int? ExpectedDuration { get; set; }

        private int? DurationUnit { get; set; }

        private string SortOrder { get; set; }

        private bool? IsRequired { get; set; }

        /// <summary>
        ///     Search parameters body class constructor
        /// </summary>
        public PlotOwnerShipChangeProcessingAction_Search()
        {
        }

        /// <summary>
        ///     The method constructs a sql call code for the PlotOwnerShipChangeProcessingActionView view
        /// </summary>
        /// <returns>string</returns>
        public string Search()
        {
            // Every call starts with EXEC and the procedure name, so changing SysDataSP changes
            // which procedure the string runs.
            string strSQLUpdateCode = "EXEC " + SysDataSP;

            // The user id is appended as GetSessionValue returns it, while the session id goes
            // through SingleQuotesExceptNull first; both always come first, with no leading comma.
            strSQLUpdateCode += " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID);
            strSQLUpdateCode += " ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));

            // Each criterion adds a comma-led parameter only when it is not null, which works
            // because @UserEntryID is always present first; with EntryID_1 = 3 and EntryID_2 null,
            // only " ,@EntryIDFrom= " followed by valNull's result for "3" is added.
            strSQLUpdateCode += EntryID_1 == null ? "" : " ,@EntryIDFrom= " + Utils.valNull(EntryID_1.ToString(),true);
            strSQLUpdateCode += EntryID_2 == null ? "" : " ,@EntryIDTo= " + Utils.valNull(EntryID_2.ToString(),true);

            strSQLUpdateCode += ProcessingActionFK_1 == null ? "" : " ,@ProcessingActionFKFrom= " + Utils.valNull(ProcessingActionFK_1.ToString(),true);
            strSQLUpdateCode += ProcessingActionFK_2 == null ? "" : " ,@ProcessingActionFKTo= " + Utils.valNull(ProcessingActionFK_2.ToString(),true);

            strSQLUpdateCode += ParentFK_1 == null ? "" : " ,@ParentFKFrom= " + Utils.valNull(ParentFK_1.ToString(),true);
            strSQLUpdateCode += ParentFK_2 == null ? "" : " ,@ParentFKTo= " + Utils.valNull(ParentFK_2.ToString(),true);

            strSQLUpdateCode += ActionBy_1 == null ? "" : " ,@ActionByFrom= " + Utils.valNull(ActionBy_1.ToString(),true);
            strSQLUpdateCode += ActionBy_2 == null ? "" : " ,@ActionByTo= " + Utils.valNull(ActionBy_2.ToString(),true);

            // Text values pass false as valNull's second argument, while the numeric values and
            // the bool pass true.
            strSQLUpdateCode += ActionRequired_1 == null ? "" : " ,@ActionRequired1= " + Utils.valNull(ActionRequired_1,false);
            strSQLUpdateCode += ExpectedDuration_1 == null ? "" : " ,@ExpectedDurationFrom= " + Utils.valNull(ExpectedDuration_1.ToString(),true);
            strSQLUpdateCode += ExpectedDuration_2 == null ? "" : " ,@ExpectedDurationTo= " + Utils.valNull(ExpectedDuration_2.ToString(),true);

            strSQLUpdateCode += DurationUnit_1 == null ? "" : " ,@DurationUnitFrom= " + Utils.valNull(DurationUnit_1.ToString(),true);
            strSQLUpdateCode += DurationUnit_2 == null ? "" : " ,@DurationUnitTo= " + Utils.valNull(DurationUnit_2.ToString(),true);

            strSQLUpdateCode += SortOrder_1 == null ? "" : " ,@SortOrder1= " + Utils.valNull(SortOrder_1,false);

            // The bool is converted with ToString(), so it reaches valNull as "True" or "False".
            strSQLUpdateCode += IsRequired_1 == null ? "" : " ,@IsRequired1= " + Utils.valNull(IsRequired_1.ToString(),true);
            // The string is only built and returned here; executing it is left to the caller.
            return strSQLUpdateCode;
        }
    }

}
