using System;

using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search filter where each field comes as a pair: _1 is the range start or first text value,
    /// and _2 is the range end.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotOwnerShipChangeProcessingException_Search
    {
        #if REPEAT // built in PlotOwnerShipChangeProcessingException_Search.cs
        public PlotOwnerShipChangeProcessingException_Search(){}
        #endif


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
        Display(Name = "EntryID" )]
        public int? EntryID_1 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
        Display(Name = "PlotOwnerShipChangeFK" )]
        public int? PlotOwnerShipChangeFK_1 { get; set; }


        [Display(Name = "ExceptionTypeFK" ),
        RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExceptionTypeFK_1 { get; set; }


        [Display(Name = "DateRaised" ),
        DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true),
        DataType(DataType.Date)]
        public DateTime? DateRaised_1 { get; set; }


        [Display(Name = "DateResolved" ),
        DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true),
        DataType(DataType.Date)]
        public DateTime? DateResolved_1 { get; set; }


        /// <summary>
        /// Note text is capped at 800 characters by validation.
        /// </summary>
        [Display(Name = "ExceptionNotes" ),
        MaxLength(800)]
        public string ExceptionNotes_1 {get; set;}


        [Display(Name = "ResolutionNotes" ),
        MaxLength(800)]
        public string ResolutionNotes_1 {get; set;}


        /// <summary>
        /// The end of each range is compared with its start using GreaterThanOrEqual, so a start of
        /// 10 with an end of 5 fails with this message, while equal values pass.
        /// </summary>
        [Display(Name = "EntryID" ),
        RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
        GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }


        [Display(Name = "PlotOwnerShipChangeFK" ),
        RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
        GenericCompare(CompareToPropertyName = "PlotOwnerShipChangeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PlotOwnerShipChangeFK_2 { get; set; }


        [Display(Name = "ExceptionTypeFK" ),
        RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
        GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExceptionTypeFK_2 { get; set; }


        /// <summary>
        /// The end date must be on or after DateRaised_1. Both dates are shown and edited as day,
        /// abbreviated month and four-digit year.
        /// </summary>
        [Display(Name = "DateRaised" ),
        DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true),
        DataType(DataType.Date),
        GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateRaised_2 { get; set; }


        [Display(Name = "DateResolved" ),
        DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true),
        DataType(DataType.Date),
        GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateResolved_2 { get; set; }


        [Display(Name = "ExceptionNotes" ),
        MaxLength(800)]
        public string ExceptionNotes_2 {get; set;}


        [Display(Name = "ResolutionNotes" ),
        MaxLength(800)]
        public string ResolutionNotes_2 {get; set;}


        /// <summary>
        /// Default procedure name used by Search. Callers may replace it through the setter, but
        /// the getter is private, so only this class reads it.
        /// </summary>
        private string _SysDataSP = "[PlotOwnerShipChange_ProcessingException_SearchFor4]";
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Builds comma-separated name=value pairs, starting with the procedure name and the
            // current user and session read from the session store. A filter pair is added only
            // when that field has a value, so an empty form yields just the three leading pairs.
            // Present values go through valNull, with the note text passing false as the second
            // argument.
            string _SP =
                "SP=" + SysDataSP +
                ",UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ",SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                (!EntryID_1.HasValue ? "" : ",EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString())) +
                (!EntryID_2.HasValue ? "" : ",EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString())) +
                (!PlotOwnerShipChangeFK_1.HasValue ? "" : ",PlotOwnerShipChangeFK_1=" + MyCode.Utils.valNull(PlotOwnerShipChangeFK_1.ToString())) +
                (!PlotOwnerShipChangeFK_2.HasValue ? "" : ",PlotOwnerShipChangeFK_2=" + MyCode.Utils.valNull(PlotOwnerShipChangeFK_2.ToString())) +
                (!ExceptionTypeFK_1.HasValue ? "" : ",ExceptionTypeFK_1=" + MyCode.Utils.valNull(ExceptionTypeFK_1.ToString())) +
                (!ExceptionTypeFK_2.HasValue ? "" : ",ExceptionTypeFK_2=" + MyCode.Utils.valNull(ExceptionTypeFK_2.ToString())) +
                (!DateRaised_1.HasValue ? "" : ",DateRaised_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRaised_1))) +
                (!DateRaised_2.HasValue ? "" : ",DateRaised_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRaised_2))) +
                (!DateResolved_1.HasValue ? "" : ",DateResolved_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResolved_1))) +
                (!DateResolved_2.HasValue ? "" : ",DateResolved_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResolved_2))) +
                (ExceptionNotes_1 == null ? "" : ",ExceptionNotes_1=" + MyCode.Utils.valNull(ExceptionNotes_1, false)) +
                (ResolutionNotes_1 == null ? "" : ",ResolutionNotes_1=" + MyCode.Utils.valNull(ResolutionNotes_1, false))
                ;
            return _SP;
        }
    }
}
