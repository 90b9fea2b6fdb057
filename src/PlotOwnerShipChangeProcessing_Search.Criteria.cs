/*
 * Holds the criteria of a processing-record search form as start and end pairs and turns them into
 * one SQL text. Model binding fills the properties, the data annotations validate them, and Search
 * then reads them together with the SysDataSP prefix and two session values. Each _2 property
 * except Notes_2 carries a GenericCompare rule tying it to its _1 partner. Search emits a named
 * parameter only for the properties that hold a value, so the order of the appended pairs does not
 * decide which parameter gets which value.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotOwnerShipChangeProcessing_Search
    {


        #region Properties
        
        private int? _EntryID_1;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        
        private int? _PlotOwnerShipChangeFK_1;
        [Display(Name = "PlotOwnerShipChangeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PlotOwnerShipChangeFK_1
        {
            get { return _PlotOwnerShipChangeFK_1; }
            set { _PlotOwnerShipChangeFK_1 = value; }
        }

        
        private int? _PlotOwnerShipChangeProcessingActionFK_1;
        [Display(Name = "PlotOwnerShipChangeProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PlotOwnerShipChangeProcessingActionFK_1
        {
            get { return _PlotOwnerShipChangeProcessingActionFK_1; }
            set { _PlotOwnerShipChangeProcessingActionFK_1 = value; }
        }

        
        private int? _ActionBy_1;
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1
        {
            get { return _ActionBy_1; }
            set { _ActionBy_1 = value; }
        }

        
        private DateTime? _DateStarted_1;
        [Display(Name = "DateStarted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1
        {
            get { return _DateStarted_1; }
            set { _DateStarted_1 = value; }
        }

        
        private DateTime? _DateCompleted_1;
        [Display(Name = "DateCompleted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted_1
        {
            get { return _DateCompleted_1; }
            set { _DateCompleted_1 = value; }
        }

        
        /// <summary>
        /// Validation caps the note text at 150 characters.
        /// </summary>
        private string _Notes_1;
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1
        {
            get { return _Notes_1; }
            set { _Notes_1 = value; }
        }
        
        /// <summary>
        /// GenericCompare checks this end value against EntryID_1 with GreaterThanOrEqual, so a
        /// start of 10 with an end of 5 fails with the message, while 10 and 10 pass. The same rule
        /// repeats for each _2 property below except Notes_2.
        /// </summary>
        private int? _EntryID_2;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
        
        private int? _PlotOwnerShipChangeFK_2;
        [Display(Name = "PlotOwnerShipChangeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PlotOwnerShipChangeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PlotOwnerShipChangeFK_2
        {
            get { return _PlotOwnerShipChangeFK_2; }
            set { _PlotOwnerShipChangeFK_2 = value; }
        }
        
        private int? _PlotOwnerShipChangeProcessingActionFK_2;
        [Display(Name = "PlotOwnerShipChangeProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PlotOwnerShipChangeProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PlotOwnerShipChangeProcessingActionFK_2
        {
            get { return _PlotOwnerShipChangeProcessingActionFK_2; }
            set { _PlotOwnerShipChangeProcessingActionFK_2 = value; }
        }
        
        private int? _ActionBy_2;
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2
        {
            get { return _ActionBy_2; }
            set { _ActionBy_2 = value; }
        }
        
        private DateTime? _DateStarted_2;
        /// <summary>
        /// For dates the same rule means an end date one day before DateStarted_1 fails, while the
        /// same day passes.
        /// </summary>
        [Display(Name = "DateStarted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2
        {
            get { return _DateStarted_2; }
            set { _DateStarted_2 = value; }
        }
        
        private DateTime? _DateCompleted_2;
        [Display(Name = "DateCompleted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCompleted_2
        {
            get { return _DateCompleted_2; }
            set { _DateCompleted_2 = value; }
        }
        
        private string _Notes_2;
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2
        {
            get { return _Notes_2; }
            set { _Notes_2 = value; }
        }

        #endregion

        #region Sys

        /// <summary>
        /// Default prefix for Search: a query over PlotOwnerShipChangeProcessing_Entries, ending in
        /// a space, onto which Search appends the Exec text.
        /// </summary>
        private string _SysDataSP = "SELECT * FROM PlotOwnerShipChangeProcessing_Entries ";
        /// <summary>
        /// The Bind attribute on the class excludes this property from model binding, so a posted
        /// form cannot set it. Code may still replace it through the setter, and the private getter
        /// leaves Search as its only reader.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Only builds and returns the text; it reads session state but changes no field.
        /// </summary>
        public string Search()
        {
            // Fixed leading part: OnlyCount and MaxResults are both 0, the user ID goes in as is,
            // and the session ID is wrapped by SingleQuotesExceptNull. Each session lookup passes
            // "-1" as the second argument to GetSessionValue.
            string spSearch = SysDataSP + " Exec Search @OnlyCount=0, @MaxResults=0, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"));

            // Each filter adds " ,@Name=value" only when it has a value. With EntryID_1 = 5 and
            // EntryID_2 empty, just " ,@EntryID_1=" plus valNull("5", true) is appended. Numeric
            // filters pass true as valNull's second argument.
            spSearch += EntryID_1.HasValue ? " ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "";
            spSearch += EntryID_2.HasValue ? " ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "";

            spSearch += PlotOwnerShipChangeFK_1.HasValue ? " ,@PlotOwnerShipChangeFK_1=" + Utils.valNull(PlotOwnerShipChangeFK_1.ToString(), true) : "";
            spSearch += PlotOwnerShipChangeFK_2.HasValue ? " ,@PlotOwnerShipChangeFK_2=" + Utils.valNull(PlotOwnerShipChangeFK_2.ToString(), true) : "";
            spSearch += PlotOwnerShipChangeProcessingActionFK_1.HasValue ? " ,@PlotOwnerShipChangeProcessingActionFK_1=" + Utils.valNull(PlotOwnerShipChangeProcessingActionFK_1.ToString(), true) : "";
            spSearch += PlotOwnerShipChangeProcessingActionFK_2.HasValue ? " ,@PlotOwnerShipChangeProcessingActionFK_2=" + Utils.valNull(PlotOwnerShipChangeProcessingActionFK_2.ToString(), true) : "";
            spSearch += ActionBy_1.HasValue ? " ,@ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true) : "";
            spSearch += ActionBy_2.HasValue ? " ,@ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true) : "";
            // Dates are first converted by ToDateString and then passed to valNull with no second
            // argument, unlike the numeric filters.
            spSearch += DateStarted_1.HasValue ? " ,@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "";
            spSearch += DateStarted_2.HasValue ? " ,@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "";
            spSearch += DateCompleted_1.HasValue ? " ,@DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1)) : "";
            spSearch += DateCompleted_2.HasValue ? " ,@DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)) : "";
            // The note filter tests for null rather than HasValue, so a non-null empty string
            // still adds the pair. Here valNull gets false as its second argument.
            spSearch += Notes_1 != null ? " ,@Notes_1=" + Utils.valNull(Notes_1, false) : "";

            return spSearch;
        }
        
        #endregion

    }
}
