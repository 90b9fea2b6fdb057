/*
 * Holds optional lower and upper bounds for payroll process processing records and turns them into
 * an EXEC command for a stored procedure. Properties ending in _1 are lower bounds and those
 * ending in _2 are upper bounds. Search reads the procedure name from SysDataSP and the user and
 * session values from Utils. It then appends one named parameter for each bound that is not null;
 * unset properties are left out of the call. The Bind attribute keeps SysDataSP out of MVC model
 * binding, so a posted form cannot change which procedure runs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayRollProcessProcessing_Search
    {
        /// <summary>
        /// Parameterless constructor so the type can be created without arguments, for example by
        /// the model binder before it fills the bound properties.
        /// </summary>
        public PayRollProcessProcessing_Search()
        { }

        //REAL FIELD NAMES
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayRollProcessFK")]
        public int? PayRollProcessFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayRollProcessProcessingActionFK")]
        public int? PayRollProcessProcessingActionFK_1 { get; set; }
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }
        /// <summary>
        /// The date bounds display and edit as day, abbreviated month and year, because
        /// ApplyFormatInEditMode applies the same pattern to input fields.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        public DateTime? DateStarted_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "DateCompleted")]
        public DateTime? DateCompleted_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Each _2 upper bound carries a GenericCompare that checks it against its _1 partner with
        /// the GreaterThanOrEqual operator, so a range whose end is below its start gets the shown
        /// error message.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "PayRollProcessFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PayRollProcessFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayRollProcessFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "PayRollProcessProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PayRollProcessProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayRollProcessProcessingActionFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateStarted_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [Display(Name = "DateCompleted")]
        public DateTime? DateCompleted_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Default procedure name that Search executes unless code assigns another through the
        /// setter.
        /// </summary>
        private string _SysDataSP = "PayRollProcessProcessing_SelectPaging";
        public string SysDataSP
        {
            // The getter is private, so only this class reads the name, while outside code can
            // still replace it.
            private get
            { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // The procedure is always asked for the first page of 30 rows. Every optional fragment
            // starts with a comma, so it chains after @SessionID whichever bounds are present. For
            // example, with only EntryID_1 = 5 set, the command ends in ",@SessionID =
            // …,@EntryID_1 = " followed by the valNull result for "5". Numbers go through valNull
            // with true, while Notes_1 uses false. Dates are first turned into text by
            // ToDateString.
            return @"EXEC " + SysDataSP + @"
                @pageNum=1
                ,@pageSize=30
                ,@UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
                ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
                " + (EntryID_1 == null ? "" : @",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + @"
                " + (EntryID_2 == null ? "" : @",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + @"
                " + (PayRollProcessFK_1 == null ? "" : @",@PayRollProcessFK_1 = " + Utils.valNull(PayRollProcessFK_1.ToString(), true)) + @"
                " + (PayRollProcessFK_2 == null ? "" : @",@PayRollProcessFK_2 = " + Utils.valNull(PayRollProcessFK_2.ToString(), true)) + @"
                " + (PayRollProcessProcessingActionFK_1 == null ? "" : @",@PayRollProcessProcessingActionFK_1 = " + Utils.valNull(PayRollProcessProcessingActionFK_1.ToString(), true)) + @"
                " + (PayRollProcessProcessingActionFK_2 == null ? "" : @",@PayRollProcessProcessingActionFK_2 = " + Utils.valNull(PayRollProcessProcessingActionFK_2.ToString(), true)) + @"
                " + (ActionBy_1 == null ? "" : @",@ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(), true)) + @"
                " + (ActionBy_2 == null ? "" : @",@ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(), true)) + @"
                " + (DateStarted_1 == null ? "" : @",@DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) + @"
                " + (DateStarted_2 == null ? "" : @",@DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) + @"
                " + (DateCompleted_1 == null ? "" : @",@DateCompleted_1 = " + Utils.valNull(Utils.ToDateString(DateCompleted_1))) + @"
                " + (DateCompleted_2 == null ? "" : @",@DateCompleted_2 = " + Utils.valNull(Utils.ToDateString(DateCompleted_2))) + @"
                " + (Notes_1 == null ? "" : @",@Notes_1 = " + Utils.valNull(Notes_1, false)) + @"
                ";
        }
    }
}
