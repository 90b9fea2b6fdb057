using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class EmployeeTerminated_Search
    {
        private string _sysDataSP = "Usp_Employee_Terminated_Search";
        public String SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #region Model
        public EmployeeTerminated_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1 { get; set; }
        [Display(Name = "DateTerminated")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateTerminated_1 { get; set; }
        [Display(Name = "TerminationTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TerminationTypeFK_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(200)]
        public string Notes_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmployeeFK_2 { get; set; }
        [Display(Name = "DateTerminated")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateTerminated_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateTerminated_2 { get; set; }
        [Display(Name = "TerminationTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TerminationTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TerminationTypeFK_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(200)]
        public string Notes_2 { get; set; }

        #endregion

        #region Methods
        #if REPEAT // built in EmployeeTerminated.cs
        public string Search()
        {
            return SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), isDecimalFld: true)) + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), isDecimalFld: true)) + (!EmployeeFK_1.HasValue ? "" : ",@EmployeeFK_1=" + MyCode.Utils.valNull(EmployeeFK_1.ToString(), isDecimalFld: true)) + (!EmployeeFK_2.HasValue ? "" : ",@EmployeeFK_2=" + MyCode.Utils.valNull(EmployeeFK_2.ToString(), isDecimalFld: true)) + (!DateTerminated_1.HasValue ? "" : ",@DateTerminated_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateTerminated_1))) + (!DateTerminated_2.HasValue ? "" : ",@DateTerminated_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateTerminated_2))) + (!TerminationTypeFK_1.HasValue ? "" : ",@TerminationTypeFK_1=" + MyCode.Utils.valNull(TerminationTypeFK_1.ToString(), isDecimalFld: true)) + (!TerminationTypeFK_2.HasValue ? "" : ",@TerminationTypeFK_2=" + MyCode.Utils.valNull(TerminationTypeFK_2.ToString(), isDecimalFld: true)) + (Notes_1 == null ? "" : ",@Notes_1=" + MyCode.Utils.valNull(Notes_1.ToString(), isDecimalFld: false));
        }
        #endif
        #endregion
    }
}
