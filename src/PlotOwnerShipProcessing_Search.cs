using System;
using ErpWeb;
using ErpWeb.Services.MyCode;

using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;


namespace ErpWeb.Services.Models
{
    public partial class PlotOwnerShipProcessing_Search
    {
        public PlotOwnerShipProcessing_Search()
        {
            
        }
        #region Variables
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { set; get; }
        [Display(Name = "PlotOwnerShipFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PlotOwnerShipFK_1 { set; get; }
        [Display(Name = "PlotOwnerShipProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PlotOwnerShipProcessingActionFK_1 { set; get; }
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { set; get; }
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { set; get; }
        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted_1 { set; get; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { set; get; }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { set; get; }
        [Display(Name = "PlotOwnerShipFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PlotOwnerShipFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PlotOwnerShipFK_2 { set; get; }
        [Display(Name = "PlotOwnerShipProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PlotOwnerShipProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PlotOwnerShipProcessingActionFK_2 { set; get; }
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ActionBy_2 { set; get; }
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { set; get; }
        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateCompleted_2 { set; get; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { set; get; }
        #endregion
        #if REPEAT // built in CusCategory.cs
        public string SysDataSP { set; private get; } = "NA";
        #endif
        #region Methods
        #if REPEAT // built in CusCategory.cs
        public string Search()
        {
            string Terms = 
             "exec " + SysDataSP + " 'PlotOwnerShipProcessing','Search','" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
((EntryID_1 != null) ? ", @EntryID_1="+Utils.valNull(EntryID_1.ToString(), true) : "") +
((EntryID_2 != null) ? ", @EntryID_2="+Utils.valNull(EntryID_2.ToString(), true) : "") +
((PlotOwnerShipFK_1 != null) ? ", @PlotOwnerShipFK_1="+Utils.valNull(PlotOwnerShipFK_1.ToString(), true) : "") +
((PlotOwnerShipFK_2 != null) ? ", @PlotOwnerShipFK_2="+Utils.valNull(PlotOwnerShipFK_2.ToString(), true) : "") +
((PlotOwnerShipProcessingActionFK_1 != null) ? ", @PlotOwnerShipProcessingActionFK_1="+Utils.valNull(PlotOwnerShipProcessingActionFK_1.ToString(), true) : "") +
((PlotOwnerShipProcessingActionFK_2 != null) ? ", @PlotOwnerShipProcessingActionFK_2="+Utils.valNull(PlotOwnerShipProcessingActionFK_2.ToString(), true) : "") +
((ActionBy_1 != null) ? ", @ActionBy_1="+Utils.valNull(ActionBy_1.ToString(), true) : "") +
((ActionBy_2 != null) ? ", @ActionBy_2="+Utils.valNull(ActionBy_2.ToString(), true) : "") +
((DateStarted_1 != null) ? ", @DateStarted_1="+Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") +
((DateStarted_2 != null) ? ", @DateStarted_2="+Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") +
((DateCompleted_1 != null) ? ", @DateCompleted_1="+Utils.valNull(Utils.ToDateString(DateCompleted_1)) : "") +
((DateCompleted_2 != null) ? ", @DateCompleted_2="+Utils.valNull(Utils.ToDateString(DateCompleted_2)) : "") +
((Notes_1!=null) ? ", @Notes_1="+ Utils.valNull(Notes_1, false) : "");
            return Terms;
        }
        #endif
        #endregion
    }
}
