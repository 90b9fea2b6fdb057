using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleHackney_Search
    {
        #if REPEAT // built in VehicleHackney.cs
        string _SysDataSP = global::A.OTWB.B(1287158);
        #endif
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1 { get; set; }

        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VehicleFK_2 { get; set; }

        [Display(Name = "HackneyStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? HackneyStartDate_1 { get; set; }

        [Display(Name = "HackneyStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "HackneyStartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? HackneyStartDate_2 { get; set; }

        [Display(Name = "HackneyExpiryDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? HackneyExpiryDate_1 { get; set; }

        [Display(Name = "HackneyExpiryDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "HackneyExpiryDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? HackneyExpiryDate_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "HackneyNumber")]
        public string HackneyNumber_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "HackneyNumber")]
        public string HackneyNumber_2 { get; set; }

        [Display(Name = "IssuedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssuedBy_1 { get; set; }

        [Display(Name = "IssuedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IssuedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IssuedBy_2 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillDetailsFK_2 { get; set; }

        #if REPEAT // built in VehicleHackney.cs
        public string Search()
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
            + (EntryID_1 == null ? "" : global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) 
            + (EntryID_2 == null ? "" : global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) 
            + (VehicleFK_1 == null ? "" : global::A.OTWB.B(210733) + Utils.valNull(VehicleFK_1.ToString(), true)) 
            + (VehicleFK_2 == null ? "" : global::A.OTWB.B(210768) + Utils.valNull(VehicleFK_2.ToString(), true)) 
            + (HackneyStartDate_1 == null ? "" : global::A.OTWB.B(1287199) + Utils.valNull(Utils.ToDateString(HackneyStartDate_1))) 
            + (HackneyStartDate_2 == null ? "" : global::A.OTWB.B(1287248) + Utils.valNull(Utils.ToDateString(HackneyStartDate_2))) 
            + (HackneyExpiryDate_1 == null ? "" : global::A.OTWB.B(1287297) + Utils.valNull(Utils.ToDateString(HackneyExpiryDate_1))) 
            + (HackneyExpiryDate_2 == null ? "" : global::A.OTWB.B(1287348) + Utils.valNull(Utils.ToDateString(HackneyExpiryDate_2))) 
            + (HackneyNumber_1 == null ? "" : global::A.OTWB.B(1287399) + Utils.valNull(HackneyNumber_1, false)) 
            + (IssuedBy_1 == null ? "" : global::A.OTWB.B(343270) + Utils.valNull(IssuedBy_1.ToString(), true)) 
            + (IssuedBy_2 == null ? "" : global::A.OTWB.B(343303) + Utils.valNull(IssuedBy_2.ToString(), true)) 
            + (BillDetailsFK_1 == null ? "" : global::A.OTWB.B(229645) + Utils.valNull(BillDetailsFK_1.ToString(), true)) 
            + (BillDetailsFK_2 == null ? "" : global::A.OTWB.B(229688) + Utils.valNull(BillDetailsFK_2.ToString(), true)) 
            ;
        }
        #endif
    }
}
