using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Bound form model for the maintenance search. Each filter has a start (_1) and end (_2)
    /// property, and Search turns the filled-in values into script for the client data source.
    /// </summary>
    public partial class AddressLocationAmenityMtce_Search
    {
        /// <summary>
        /// A public parameterless constructor is needed for the MVC model binder to create this
        /// model from a posted form.
        /// </summary>
        public AddressLocationAmenityMtce_Search() { }
        /// <summary>
        /// The pattern allows digits only, so a negative id such as -1 fails validation even though
        /// int? could hold it.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "AddressLocationAmenityFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationAmenityFK_1 { get; set; }
        [Display(Name = "MaintenanceDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? MaintenanceDate_1 { get; set; }
        [Display(Name = "MaintainedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaintainedBy_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }
        /// <summary>
        /// The format shows two decimal places in edit mode too, so 12.5 is shown as 12.50.
        /// </summary>
        [Display(Name = "MaintenanceCharge")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? MaintenanceCharge_1 { get; set; }
        [Display(Name = "MaintenanceChargeIcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaintenanceChargeIcePaymentFK_1 { get; set; }
        [Display(Name = "PeriodStart")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? PeriodStart_1 { get; set; }
        [Display(Name = "PeriodEnd")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? PeriodEnd_1 { get; set; }

        /// <summary>
        /// End ids must be greater than or equal to the start id of the same filter. For example,
        /// EntryID_1 = 5 with EntryID_2 = 3 fails with the message below.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",  ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationAmenityFK_1",  ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AddressLocationAmenityFK")]
        public int? AddressLocationAmenityFK_2 { get; set; }
        /// <summary>
        /// The date range is checked the same way: the end date may equal the start date but may
        /// not come before it.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "MaintenanceDate_1",  ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "MaintenanceDate")]
        public DateTime? MaintenanceDate_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MaintainedBy_1",  ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "MaintainedBy")]
        public int? MaintainedBy_2 { get; set; }
        /// <summary>
        /// Notes_2 is limited to 250 characters, the same as Notes_1.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MaintenanceCharge_1",  ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "MaintenanceCharge")]
        public decimal? MaintenanceCharge_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MaintenanceChargeIcePaymentFK_1",  ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "MaintenanceChargeIcePaymentFK")]
        public int? MaintenanceChargeIcePaymentFK_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "PeriodStart_1",  ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PeriodStart")]
        public DateTime? PeriodStart_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PeriodEnd_1",  ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PeriodEnd")]
        public DateTime? PeriodEnd_2 { get; set; }
        /// <summary>
        /// The default procedure name is used unless the setter below replaces it.
        /// </summary>
        private string sysDataSP = "ErpProcs.usp_AddressLocationAmenityMtce_SELECT";
        /// <summary>
        /// The getter is private, so the name can be set from outside but only this class reads it,
        /// in Search.
        /// </summary>
        #if REPEAT // built in AddressLocationAmenityMtce_Search.cs
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif
        /// <summary>
        /// The fragments are written in a fixed order: the procedure name first, then the session
        /// user and session id, then only the filters that have a value. A null filter adds an
        /// empty string, so that parameter is not sent at all.
        /// </summary>
        public string Search()
        {
            // The procedure name goes inside a single-quoted script literal, so it is encoded with
            // JavaScriptStringEncode.
            return string.Concat(
"dataSource.originalDataSP = '",
HttpUtility.JavaScriptStringEncode(this.SysDataSP),
"';dataSource.inputParams.put('UserEntryFK', '",
Utils.GetSessionValue(Sessions.UserEntryID),
"');dataSource.inputParams.put('SessionID', '",
Utils.GetSessionValue(Sessions.SessionID),
"');",
EntryID_1 != null ? "dataSource.inputParams.put('EntryID_1', '" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "');" : "",
EntryID_2 != null ? "dataSource.inputParams.put('EntryID_2', '" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "');" : "",
AddressLocationAmenityFK_1 != null ? "dataSource.inputParams.put('AddressLocationAmenityFK_1', '" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationAmenityFK_1.ToString(), true) + "');" : "",
AddressLocationAmenityFK_2 != null ? "dataSource.inputParams.put('AddressLocationAmenityFK_2', '" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationAmenityFK_2.ToString(), true) + "');" : "",
MaintenanceDate_1 != null ? "dataSource.inputParams.put('MaintenanceDate_1', " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(MaintenanceDate_1)) + ");" : "",
MaintenanceDate_2 != null ? "dataSource.inputParams.put('MaintenanceDate_2', " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(MaintenanceDate_2)) + ");" : "",
MaintainedBy_1 != null ? "dataSource.inputParams.put('MaintainedBy_1', '" + ErpWeb.Services.MyCode.Utils.valNull(MaintainedBy_1.ToString(), true) + "');" : "",
MaintainedBy_2 != null ? "dataSource.inputParams.put('MaintainedBy_2', '" + ErpWeb.Services.MyCode.Utils.valNull(MaintainedBy_2.ToString(), true) + "');" : "",
Notes_1 != null ? "dataSource.inputParams.put('Notes_1', " + ErpWeb.Services.MyCode.Utils.valNull(HttpUtility.JavaScriptStringEncode(Notes_1), false) + ");" : "",
MaintenanceCharge_1 != null ? "dataSource.inputParams.put('MaintenanceCharge_1', '" + ErpWeb.Services.MyCode.Utils.valNull(MaintenanceCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "');" : "",
MaintenanceCharge_2 != null ? "dataSource.inputParams.put('MaintenanceCharge_2', '" + ErpWeb.Services.MyCode.Utils.valNull(MaintenanceCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "');" : "",
MaintenanceChargeIcePaymentFK_1 != null ? "dataSource.inputParams.put('MaintenanceChargeIcePaymentFK_1', '" + ErpWeb.Services.MyCode.Utils.valNull(MaintenanceChargeIcePaymentFK_1.ToString(), true) + "');" : "",
MaintenanceChargeIcePaymentFK_2 != null ? "dataSource.inputParams.put('MaintenanceChargeIcePaymentFK_2', '" + ErpWeb.Services.MyCode.Utils.valNull(MaintenanceChargeIcePaymentFK_2.ToString(), true) + "');" : "",
PeriodStart_1 != null ? "dataSource.inputParams.put('PeriodStart_1', " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodStart_1)) + ");" : "",
PeriodStart_2 != null ? "dataSource.inputParams.put('PeriodStart_2', " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodStart_2)) + ");" : "",
PeriodEnd_1 != null ? "dataSource.inputParams.put('PeriodEnd_1', " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodEnd_1)) + ");" : "",
PeriodEnd_2 != null ? "dataSource.inputParams.put('PeriodEnd_2', " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodEnd_2)) + ");" : ""
);
        }
    }
}
