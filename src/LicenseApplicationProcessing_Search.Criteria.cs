using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class LicenseApplicationProcessing_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<System.Int32> EntryID_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.Int32> EntryID_2 { get; set; }

        [Display(Name = "LicenseApplicationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<System.Int32> LicenseApplicationFK_1 { get; set; }
        [Display(Name = "LicenseApplicationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LicenseApplicationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.Int32> LicenseApplicationFK_2 { get; set; }

        [Display(Name = "LicenseApplicationProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<System.Int32> LicenseApplicationProcessingActionFK_1 { get; set; }
        [Display(Name = "LicenseApplicationProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LicenseApplicationProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.Int32> LicenseApplicationProcessingActionFK_2 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<System.Int32> ActionBy_1 { get; set; }
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.Int32> ActionBy_2 { get; set; }

        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateStarted_1 { get; set; }
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.DateTime> DateStarted_2 { get; set; }

        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateCompleted_1 { get; set; }
        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.DateTime> DateCompleted_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        string _sd = SysData.sp_New_LicenseApplicationProcessingSearch;
        #if REPEAT // built in LicenseApplicationProcessing_Search.cs
        public string SysDataSP { private get { return _sd; } set { _sd = value; } }
        #endif

        #if REPEAT // built in LicenseApplicationProcessing_Search.cs
        public string Search()
        {
            var res = "exec " + SysDataSP;
            res += " @" + SysData.LicenseApplicationProcessingCols.UserEntryID +
               "=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@" + SysData.LicenseApplicationProcessingCols.SessionID +
            "=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1 != null ? ", @" + SysData.LicenseApplicationProcessingCols.EntryID + "=" +
                Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2 != null ? ", @" + SysData.LicenseApplicationProcessingCols.EntryID + "_O" + "=" +
                Utils.valNull(EntryID_2.ToString(), true) : "")

            + (LicenseApplicationFK_1 != null ? ", @" + SysData.LicenseApplicationProcessingCols.LicenseApplicationFK + "=" +
                Utils.valNull(LicenseApplicationFK_1.ToString(), true) : "")
            + (LicenseApplicationFK_2 != null ? ", @" + SysData.LicenseApplicationProcessingCols.LicenseApplicationFK + "_O" + "=" +
                Utils.valNull(LicenseApplicationFK_2.ToString(), true) : "")

            + (LicenseApplicationProcessingActionFK_1 != null ? ", @" + SysData.LicenseApplicationProcessingCols.LicenseApplicationProcessingActionFK + "=" +
                Utils.valNull(LicenseApplicationProcessingActionFK_1.ToString(), true) : "")
            + (LicenseApplicationProcessingActionFK_2 != null ? ", @" + SysData.LicenseApplicationProcessingCols.LicenseApplicationProcessingActionFK + "_O" + "=" +
                Utils.valNull(LicenseApplicationProcessingActionFK_2.ToString(), true) : "")

            + (ActionBy_1 != null ? ", @" + SysData.LicenseApplicationProcessingCols.ActionBy + "=" +
                Utils.valNull(ActionBy_1.ToString(), true) : "")
            + (ActionBy_2 != null ? ", @" + SysData.LicenseApplicationProcessingCols.ActionBy + "_O" + "=" +
                Utils.valNull(ActionBy_2.ToString(), true) : "")

            + (DateStarted_1 != null ? ", @" + SysData.LicenseApplicationProcessingCols.DateStarted + "=" +
                   Utils.valNull(Utils.ToDateString(DateStarted_1)) : "")
            + (DateStarted_2 != null ? ", @" + SysData.LicenseApplicationProcessingCols.DateStarted + "" + SysData.ConstOperatorIndicator + "=" +
                   Utils.valNull(Utils.ToDateString(DateStarted_2)) : "")

            + (DateCompleted_1 != null ? ", @" + SysData.LicenseApplicationProcessingCols.DateCompleted + "=" +
                   Utils.valNull(Utils.ToDateString(DateCompleted_1)) : "")
            + (DateCompleted_2 != null ? ", @" + SysData.LicenseApplicationProcessingCols.DateCompleted + "" + SysData.ConstOperatorIndicator + "=" +
                   Utils.valNull(Utils.ToDateString(DateCompleted_2)) : "")

            + (Notes_1 != null ? ", @" + SysData.LicenseApplicationProcessingCols.Notes + "=" +
                   Utils.valNull(Notes_1) : "")
            ;
            return res;
        }
        #endif
    }

}
