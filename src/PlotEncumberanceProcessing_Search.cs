/*
 * Builds the search command for plot encumbrance processing records. Each searchable column has a
 * pair of bounds: the _1 property is the start and the _2 property is the end. The data
 * annotations validate each pair before the search runs, and the GenericCompare attribute on each
 * _2 property requires it to be at least its _1 partner. Search then turns the filled-in bounds
 * into one EXEC statement string and returns it to the caller without running it.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.SessionState;

    /// <summary>
    /// ViewModel class for PlotEncumberanceProcessing_Search
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotEncumberanceProcessing_Search 
    {
        /// <summary>
        /// EntryID as Display name
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { set; get; }

        /// <summary>
        /// PlotEncumberanceFK as Display name
        /// </summary>
        [Display(Name = "PlotEncumberanceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PlotEncumberanceFK_1 { set; get; }

        /// <summary>
        /// PlotEncumberanceProcessingActionFK as Display name
        /// </summary>
        [Display(Name = "PlotEncumberanceProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PlotEncumberanceProcessingActionFK_1 { set; get; }

        /// <summary>
        /// ActionBy as Display name
        /// </summary>
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { set; get; }

        /// <summary>
        /// DateStarted as Display name
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_1 { set; get; }

        /// <summary>
        /// DateCompleted as Display name
        /// </summary>
        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateCompleted_1 { set; get; }

        /// <summary>
        /// Notes as Display name
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { set; get; }

        /// <summary>
        /// EntryID
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { set; get; }

        /// <summary>
        /// PlotEncumberanceFK
        /// </summary>
        [Display(Name = "PlotEncumberanceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PlotEncumberanceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PlotEncumberanceFK_2 { set; get; }

        /// <summary>
        /// PlotEncumberanceProcessingActionFK
        /// </summary>
        [Display(Name = "PlotEncumberanceProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PlotEncumberanceProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PlotEncumberanceProcessingActionFK_2 { set; get; }

        /// <summary>
        /// ActionBy
        /// </summary>
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2 { set; get; }

        /// <summary>
        /// DateStarted
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { set; get; }

        /// <summary>
        /// DateCompleted
        /// </summary>
        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCompleted_2 { set; get; }

        /// <summary>
        /// Notes
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { set; get; }

        /// <summary>
        /// Name of the stored procedure that Search puts after EXEC. It defaults to "SysData". The
        /// class-level Bind(Exclude = "SysDataSP") keeps MVC model binding from filling this value
        /// from request data, so only code can change it.
        /// </summary>
        private string _sysDataSP = "SysData";

        /// <summary>
        /// The property can be written from outside but only read inside this class. Its one reader
        /// shown here is Search.
        /// </summary>
        public string SysDataSP
        {
            // Replaces the procedure name. Any later call to Search uses the new value, so set it
            // before calling Search.
            set { _sysDataSP = value; }
            // The getter is private, so outside code can assign the procedure name but cannot read
            // it back.
            private get { return _sysDataSP; }
        }
        /// <summary>
        /// Search
        /// </summary>
        /// <returns>Result of Search</returns>
        public string Search()
        {

            string Query = "EXEC " + SysDataSP + " 'PlotEncumberanceProcessing_Search',"
                + "" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ","
                + "" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))

                         + (!EntryID_1.HasValue ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                        + (!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                        + (!PlotEncumberanceFK_1.HasValue ? "" : ",@PlotEncumberanceFK_1 = " + Utils.valNull(PlotEncumberanceFK_1.ToString(), true))
                        + (!PlotEncumberanceFK_2.HasValue ? "" : ",@PlotEncumberanceFK_2 = " + Utils.valNull(PlotEncumberanceFK_2.ToString(), true))
                         + (!PlotEncumberanceProcessingActionFK_1.HasValue ? "" : ",@PlotEncumberanceProcessingActionFK_1 = " + Utils.valNull(PlotEncumberanceProcessingActionFK_1.ToString(), true))
                        + (!PlotEncumberanceProcessingActionFK_2.HasValue ? "" : ",@PlotEncumberanceProcessingActionFK_2 = " + Utils.valNull(PlotEncumberanceProcessingActionFK_2.ToString(), true))
                        + (!ActionBy_1.HasValue ? "" : ",@ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(), true))
                        + (!ActionBy_2.HasValue ? "" : ",@ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(), true))
                        + (!DateStarted_1.HasValue ? "" : ",@DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                        + (!DateStarted_2.HasValue ? "" : ",@DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                        + (!DateCompleted_1.HasValue ? "" : ",@DateCompleted_1 = " + Utils.valNull(Utils.ToDateString(DateCompleted_1)))
                        + (!DateCompleted_2.HasValue ? "" : ",@DateCompleted_2 = " + Utils.valNull(Utils.ToDateString(DateCompleted_2)))
                        + (Notes_1 == null ? "" : ",@Notes_1 = " + Utils.valNull(Notes_1, false))


                ;

            // Only the command text is returned here. The caller must execute it against the
            // database and read the results.
            return Query;
        }
    }
}
