using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class ClientServiceManager_Search
    {
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ManagerFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ManagerFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ClientFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ClientFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ServiceMenuFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ServiceMenuFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "StartDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "EndDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ManagerFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="ManagerFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? ManagerFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ClientFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="ClientFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? ClientFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ServiceMenuFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="ServiceMenuFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public int? ServiceMenuFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "StartDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="StartDate_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public DateTime? StartDate_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "EndDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="EndDate_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public DateTime? EndDate_2 { get; set; }

        #if REPEAT // built in ClientServiceManager.cs
        public string SysDataSP { private get; set; } = "wb_spBrowseClientServiceManagerTableData";
        #endif

        public string Search()
        {
            string _searchQueryString = "";
            _searchQueryString += "?Sys_dataSP=" + this.SysDataSP
                + "&Sys_UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&Sys_SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + (this.EntryID_1.HasValue ? "&EntryID=" + Utils.valNull(this.EntryID_1.ToString(), true) : "")
                + (this.EntryID_2.HasValue ? "&EntryID2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "")
                + (this.ManagerFK_1.HasValue ? "&ManagerFK=" + Utils.valNull(this.ManagerFK_1.ToString(), true) : "")
                + (this.ManagerFK_2.HasValue ? "&ManagerFK2=" + Utils.valNull(this.ManagerFK_2.ToString(), true) : "")
                + (this.ClientFK_1.HasValue ? "&ClientFK=" + Utils.valNull(this.ClientFK_1.ToString(), true) : "")
                + (this.ClientFK_2.HasValue ? "&ClientFK2=" + Utils.valNull(this.ClientFK_2.ToString(), true) : "")
                + (this.ServiceMenuFK_1.HasValue ? "&ServiceMenuFK=" + Utils.valNull(this.ServiceMenuFK_1.ToString(), true) : "")
                + (this.ServiceMenuFK_2.HasValue ? "&ServiceMenuFK2=" + Utils.valNull(this.ServiceMenuFK_2.ToString(), true) : "")
                + (this.StartDate_1.HasValue ? "&StartDate=" + Utils.valNull(Utils.ToDateString(this.StartDate_1)) : "")
                + (this.StartDate_2.HasValue ? "&StartDate2=" + Utils.valNull(Utils.ToDateString(this.StartDate_2)) : "")
                + (this.EndDate_1.HasValue ? "&EndDate=" + Utils.valNull(Utils.ToDateString(this.EndDate_1)) : "")
                + (this.EndDate_2.HasValue ? "&EndDate2=" + Utils.valNull(Utils.ToDateString(this.EndDate_2)) : "");

            return _searchQueryString;
        }
    }
}
