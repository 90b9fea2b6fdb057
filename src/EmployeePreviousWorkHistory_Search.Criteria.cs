using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeePreviousWorkHistory_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        public int? EmployeeFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Company")]
        public int? Company_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "StartDate")]
        public DateTime? StartDate_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "EndDate")]
        public DateTime? EndDate_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "PositionAtLeaving")]
        public string PositionAtLeaving_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateReferenceRequested")]
        public DateTime? DateReferenceRequested_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateReferenceReceived")]
        public DateTime? DateReferenceReceived_1 { get; set; }
        [Display(Name = "IsEmployerReferenceAttached")]
        public bool? IsEmployerReferenceAttached_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmployeeFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Company")]
        [GenericCompare(CompareToPropertyName = "Company_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Company_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "StartDate")]
        [GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? StartDate_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "EndDate")]
        [GenericCompare(CompareToPropertyName = "EndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? EndDate_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "PositionAtLeaving")]
        public string PositionAtLeaving_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateReferenceRequested")]
        [GenericCompare(CompareToPropertyName = "DateReferenceRequested_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateReferenceRequested_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateReferenceReceived")]
        [GenericCompare(CompareToPropertyName = "DateReferenceReceived_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateReferenceReceived_2 { get; set; }
        [Display(Name = "IsEmployerReferenceAttached")]
        public bool? IsEmployerReferenceAttached_2 { get; set; }
        public string SysDataSP { private get; set; } = "SysData";

        #if REPEAT // built in EmployeePreviousWorkHistory_Search.cs
        public string Search()
        {
            return SysDataSP + " " +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                    ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " " +
                      (!EntryID_1.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                      (!EntryID_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                      (!EmployeeFK_1.HasValue ? "" : "(For Parent)EmployeeFK Between ," + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), true)) +
                      (!EmployeeFK_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), true)) +
                      (!Company_1.HasValue ? "" : ",Company Between ," + ErpWeb.Services.MyCode.Utils.valNull(Company_1.ToString(), true)) +
                      (!Company_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(Company_2.ToString(), true)) +
                      (!StartDate_1.HasValue ? "" : ",StartDate Between ," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1))) +
                      (!StartDate_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2))) +
                      (!EndDate_1.HasValue ? "" : ",EndDate Between ," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1))) +
                      (!EndDate_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2))) +
                      (PositionAtLeaving_1 == null ? "" : ",(For Parent)PositionAtLeaving Between ," + ErpWeb.Services.MyCode.Utils.valNull(PositionAtLeaving_1, false)) +
                      (!DateReferenceRequested_1.HasValue ? "" : ",DateReferenceRequested Between ," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateReferenceRequested_1))) +
                      (!DateReferenceRequested_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateReferenceRequested_2))) +
                      (!DateReferenceReceived_1.HasValue ? "" : ",DateReferenceReceived Between ," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateReferenceReceived_1))) +
                      (!DateReferenceReceived_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateReferenceReceived_2))) +
                      (!IsEmployerReferenceAttached_1.HasValue ? "" : ",IsEmployerReferenceAttached Between ," + ErpWeb.Services.MyCode.Utils.valNull(IsEmployerReferenceAttached_1.ToString(), true)) 
                      ;
        }
        #endif
    }
}
