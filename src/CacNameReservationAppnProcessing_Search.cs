using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CacNameReservationAppnProcessing_Search
    {
        #if REPEAT // built in CacNameReservationAppnProcessing.cs
        public CacNameReservationAppnProcessing_Search() { }
        #endif

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CacNameReservationAppnFK")]
        public int? CacNameReservationAppnFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CacNameReservationAppnProcessingActionFK")]
        public int? CacNameReservationAppnProcessingActionFK_1 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }

        [DataType(DataType.Date), Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [DataType(DataType.Date), Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted_1 { get; set; }

        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_1 { get; set; }



        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CacNameReservationAppnFK"), GenericCompare(CompareToPropertyName = "CacNameReservationAppnFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CacNameReservationAppnFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CacNameReservationAppnProcessingActionFK"), GenericCompare(CompareToPropertyName = "CacNameReservationAppnProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CacNameReservationAppnProcessingActionFK_2 { get; set; }

        [Display(Name = "ActionBy"), GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_2 { get; set; }

        [DataType(DataType.Date), Display(Name = "DateStarted"), GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_2 { get; set; }

        [DataType(DataType.Date), Display(Name = "DateCompleted"), GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted_2 { get; set; }

        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_2 { get; set; }

        string sysDataSP = "dbo.psp_CacNameReservationAppnProcessing_Search";
        #if REPEAT // built in CacNameReservationAppnProcessing.cs
        public string SysDataSP { private get{ return sysDataSP; } set{ sysDataSP = value; } }
        #endif

        #if REPEAT // built in CacNameReservationAppnProcessing.cs
        public string Search()
        {
            return "DECLARE @return_value int; DECLARE @CacNameReservationAppnProcessing_Filter nvarchar(max) = N'" + (
            (EntryID_1.HasValue ? " AND [EntryID] >= " + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (EntryID_2.HasValue ? " AND [EntryID] <= " + Utils.valNull(EntryID_2.ToString(), true) : "") +
            (CacNameReservationAppnFK_1.HasValue ? " AND [CacNameReservationAppnFK] >= " + Utils.valNull(CacNameReservationAppnFK_1.ToString(), true) : "") +
            (CacNameReservationAppnFK_2.HasValue ? " AND [CacNameReservationAppnFK] <= " + Utils.valNull(CacNameReservationAppnFK_2.ToString(), true) : "") +
            (CacNameReservationAppnProcessingActionFK_1.HasValue ? " AND [CacNameReservationAppnProcessingActionFK] >= " + Utils.valNull(CacNameReservationAppnProcessingActionFK_1.ToString(), true) : "") +
            (CacNameReservationAppnProcessingActionFK_2.HasValue ? " AND [CacNameReservationAppnProcessingActionFK] <= " + Utils.valNull(CacNameReservationAppnProcessingActionFK_2.ToString(), true) : "") +
            (ActionBy_1.HasValue ? " AND [ActionBy] >= " + Utils.valNull(ActionBy_1.ToString(), true) : "") +
            (ActionBy_2.HasValue ? " AND [ActionBy] <= " + Utils.valNull(ActionBy_2.ToString(), true) : "") +
            (DateStarted_1.HasValue ? " AND Cast(FLOOR(Cast([DateStarted] as float)) as datetime) >= " + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") +
            (DateStarted_2.HasValue ? " AND Cast(FLOOR(Cast([DateStarted] as float)) as datetime) <= " + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") +
            (DateCompleted_1.HasValue ? " AND Cast(FLOOR(Cast([DateCompleted] as float)) as datetime) >= " + Utils.valNull(Utils.ToDateString(DateCompleted_1)) : "") +
            (DateCompleted_2.HasValue ? " AND Cast(FLOOR(Cast([DateCompleted] as float)) as datetime) <= " + Utils.valNull(Utils.ToDateString(DateCompleted_2)) : "") +
            (Notes_1 != null ? " AND [Notes] LIKE " + Utils.valNull(Notes_1, false) : "")).Replace("'", "''") +
            "'; EXEC @return_value = " + SysDataSP + " @CacNameReservationAppnProcessing_Filter, " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "; SELECT Convert(int,@return_value) AS UniqueResult";
        }
        #endif
    }
}
