using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.SessionState;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeePencom_Search
    {
        #if REPEAT // built in PayrollDTO.cs
        public EmployeePencom_Search(){}
        #endif

        #region Simple & Complex Search
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 {get;set;}
        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1 {get;set;}
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PencomManagerFK")]
        public int? PencomManagerFK_1 {get;set;}
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_1 {get;set;}
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStopped_1 {get;set;}
        [Display(Name = "PencomID")]
        [MaxLength(50)]
        public string PencomID_1 {get;set;}
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 {get;set;}
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeFK_2 {get;set;}
        [Display(Name = "PencomManagerFK")]
        [GenericCompare(CompareToPropertyName = "PencomManagerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PencomManagerFK_2 {get;set;}
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateStarted")]
        public DateTime? DateStarted_2 {get;set;}
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateStopped")]
        public DateTime? DateStopped_2 {get;set;}
        [Display(Name = "PencomID")]
        [MaxLength(50)]
        public string PencomID_2 {get;set;}
        #endregion
        
        #region SearchQuery
        private string _SysDataSP = "Renrovel_EmployeePencom";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            return "EXEC " + SysDataSP
            + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1 == null ? "" : ", @EntryID_R1=" +MyCode.Utils.valNull(EntryID_1.ToString(),true))
            + (EntryID_2 == null ? "" : ", @EntryID_R2="+MyCode.Utils.valNull(EntryID_2.ToString(),true))
            + (EmployeeFK_1 == null ? "" : ", @EmployeeFK_R1="+MyCode.Utils.valNull(EmployeeFK_1.ToString(),true))
            + (EmployeeFK_2 == null ? "" : ", @EmployeeFK_R2="+MyCode.Utils.valNull(EmployeeFK_2.ToString(),true))
            + (PencomManagerFK_1 == null ? "" : ", @PencomManagerFK_R1="+MyCode.Utils.valNull(PencomManagerFK_1.ToString(),true))
            + (PencomManagerFK_2 == null ? "" : ", @PencomManagerFK_R2="+MyCode.Utils.valNull(PencomManagerFK_2.ToString(),true))
            + (DateStarted_1 == null ? "" : ", @DateStarted_DT1="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_1)))
            + (DateStarted_2 == null ? "" : ", @DateStarted_DT2="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_2)))
            + (DateStopped_1 == null ? "" : ", @DateStopped_DT1="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_1)))
            + (DateStopped_2 == null ? "" : ", @DateStopped_DT2="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_2)))
            + (PencomID_1 == null ? "" : ", @PencomID_V="+MyCode.Utils.valNull(PencomID_1));
        }
        #endregion
    }
}
