using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

using System.Web;

namespace ErpWeb.Services.Models
{
    // Search model defines the search criteria for one (or a range of) GarvaliaVehicle records

     [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
     public partial class GarvaliaVehicle_Search
     {

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get;
            set;
        }

        [MaxLength(50)]
        [Display(Name = "PlateNumberFull")]
        public string PlateNumberFull_1
        {
            get;
            set;
        }

        [Display(Name = "IssuedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssuedBy_1
        {
            get;
            set;
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GarvaliaDeviceFK")]
        public int? GarvaliaDeviceFK_1
        {
            get;
            set;
        }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1
        {
            get;
            set;
        }


        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get;
            set;
        }

        [Display(Name = "PlateNumberFull")]
        [MaxLength(50)]
        public string PlateNumberFull_2
        {
            get;
            set;
        }

        [Display(Name = "IssuedBy")]
        [GenericCompare(CompareToPropertyName = "IssuedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssuedBy_2
        {
            get;
            set;
        }

        [GenericCompare(CompareToPropertyName = "GarvaliaDeviceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "GarvaliaDeviceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? GarvaliaDeviceFK_2
        {
            get;
            set;
        }

        [Display(Name = "DateStopped")]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_2
        {
            get;
            set;
        }

        // Search Method
        #if REPEAT // built in GarvaliaVehicle.cs
        public string Search()
        {
            return "exec "+SysDataSP+" 1,'" + Utils.GetSessionValue(Sessions.UserEntryID) +"','"+ Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1.HasValue ? "," + Utils.valNull(EntryID_1.ToString(), true) : "") + (!EntryID_2.HasValue ? "" : "," + Utils.valNull(EntryID_2.ToString(), true)) 
            + (PlateNumberFull_1 == null ? "" : "," + Utils.valNull(PlateNumberFull_1)) + (!IssuedBy_1.HasValue ? "" : "," + Utils.valNull(IssuedBy_1.ToString(), true)) + (!IssuedBy_2.HasValue ? "" : "," + Utils.valNull(IssuedBy_2.ToString(), true)) + (!GarvaliaDeviceFK_1.HasValue ? "" : "," + Utils.valNull(GarvaliaDeviceFK_1.ToString(), true)) + (!GarvaliaDeviceFK_2.HasValue ? "" : "," + Utils.valNull(GarvaliaDeviceFK_2.ToString(), true)) + (!DateStopped_1.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateStopped_1))) + (!DateStopped_2.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateStopped_2)));
        }
        #endif

        // GarvaliaVehicle internal search properties
        private string _sysDataSP = "";

        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
     }
}
