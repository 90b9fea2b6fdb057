using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MaintenanceSchedule_Search
    {
        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GoodsReceivedNotesFK")]
        public int? GoodsReceivedNotesFK_1 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MaintenanceTypeFK")]
        public int? MaintenanceTypeFK_1 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MaintenanceFrequencyFK")]
        public int? MaintenanceFrequencyFK_1 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PreferredMaintenanceProvider")]
        public int? PreferredMaintenanceProvider_1 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "MaintenanceStartDate")]
        [DataType(DataType.Date)]
        public DateTime? MaintenanceStartDate_1 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "WarrantyStartDate")]
        [DataType(DataType.Date)]
        public DateTime? WarrantyStartDate_1 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [DataType(DataType.Date)]
        [Display(Name = "WarrantyEndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? WarrantyEndDate_1 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "GoodsReceivedNotesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "GoodsReceivedNotesFK")]
        public int? GoodsReceivedNotesFK_2 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [GenericCompare(CompareToPropertyName = "MaintenanceTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MaintenanceTypeFK")]
        public int? MaintenanceTypeFK_2 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [GenericCompare(CompareToPropertyName = "MaintenanceFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MaintenanceFrequencyFK")]
        public int? MaintenanceFrequencyFK_2 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PreferredMaintenanceProvider")]
        [GenericCompare(CompareToPropertyName = "PreferredMaintenanceProvider_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PreferredMaintenanceProvider_2 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [DataType(DataType.Date)]
        [Display(Name = "MaintenanceStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MaintenanceStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? MaintenanceStartDate_2 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [Display(Name = "WarrantyStartDate")]
        [GenericCompare(CompareToPropertyName = "WarrantyStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? WarrantyStartDate_2 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [DataType(DataType.Date)]
        [Display(Name = "WarrantyEndDate")]
        [GenericCompare(CompareToPropertyName = "WarrantyEndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? WarrantyEndDate_2 { get; set; }
        #endif

        #if REPEAT // built in MaintenanceSchedule_Search.cs
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }
        #endif

        public string SysDataSP { private get; set; }

        //<summary>
        //This method is used for selecting data depending upon the search parameters
        //</summary> 
        public string Search()
        {
            return "create table #aseinterp ( ServerFK int, ServerDatabaseFK int, Name nvarchar(100), strKey nvarchar(1000), Type nvarchar(100), nValue int, tinyValue tinyint, intValue int, bigintValue bigint, floatValue float(53), realValue float(53), strValue nvarchar(max), dateValue datetime, ntextValue ntext, xmlValue xml, imageValue image, varcharvalue nvarchar(max), bitValue bit, decimalValue decimal(18,4)); exec "
                + SysDataSP + ".dbo.[GetInterpreterForXML] @pStartEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @pStartEntryTime=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + (!EntryID_1.HasValue ? "" : " Where EntryID>=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : " and EntryID<=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!GoodsReceivedNotesFK_1.HasValue ? "" : " and GoodsReceivedNotesFK>=" + ErpWeb.Services.MyCode.Utils.valNull(GoodsReceivedNotesFK_1.ToString(), true)) + (!GoodsReceivedNotesFK_2.HasValue ? "" : " and GoodsReceivedNotesFK<=" + ErpWeb.Services.MyCode.Utils.valNull(GoodsReceivedNotesFK_2.ToString(), true)) + (!MaintenanceTypeFK_1.HasValue ? "" : " and MaintenanceTypeFK>=" + ErpWeb.Services.MyCode.Utils.valNull(MaintenanceTypeFK_1.ToString(), true)) + (!MaintenanceTypeFK_2.HasValue ? "" : " and MaintenanceTypeFK<=" + ErpWeb.Services.MyCode.Utils.valNull(MaintenanceTypeFK_2.ToString(), true)) + (!MaintenanceFrequencyFK_1.HasValue ? "" : " and MaintenanceFrequencyFK>=" + ErpWeb.Services.MyCode.Utils.valNull(MaintenanceFrequencyFK_1.ToString(), true)) + (!MaintenanceFrequencyFK_2.HasValue ? "" : " and MaintenanceFrequencyFK<=" + ErpWeb.Services.MyCode.Utils.valNull(MaintenanceFrequencyFK_2.ToString(), true)) + (!PreferredMaintenanceProvider_1.HasValue ? "" : " and PreferredMaintenanceProvider>=" + ErpWeb.Services.MyCode.Utils.valNull(PreferredMaintenanceProvider_1.ToString(), true)) + (!PreferredMaintenanceProvider_2.HasValue ? "" : " and PreferredMaintenanceProvider<=" + ErpWeb.Services.MyCode.Utils.valNull(PreferredMaintenanceProvider_2.ToString(), true)) + (!MaintenanceStartDate_1.HasValue ? "" : " and MaintenanceStartDate>=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(MaintenanceStartDate_1))) + (!MaintenanceStartDate_2.HasValue ? "" : " and MaintenanceStartDate<=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(MaintenanceStartDate_2))) + (!WarrantyStartDate_1.HasValue ? "" : " and WarrantyStartDate>=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(WarrantyStartDate_1))) + (!WarrantyStartDate_2.HasValue ? "" : " and WarrantyStartDate<=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(WarrantyStartDate_2))) + (!WarrantyEndDate_1.HasValue ? "" : " and WarrantyEndDate>=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(WarrantyEndDate_1))) + (!WarrantyEndDate_2.HasValue ? "" : " and WarrantyEndDate<=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(WarrantyEndDate_2))) + (Notes_1 == null ? "" : " and Notes like " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false));
        }
    }
}
