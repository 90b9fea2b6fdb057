using System.ComponentModel.DataAnnotations;
using System;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class TrafficViolation_Search
    {
        public TrafficViolation_Search() { }

        #region properties

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1 { get; set; }

        [Display(Name = "DriverFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DriverFK_1 { get; set; }

        [Display(Name = "VehicleOwnerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleOwnerFK_1 { get; set; }

        [Display(Name = "ViolationTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ViolationTypeFK_1 { get; set; }

        [Display(Name = "ViolationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ViolationDate_1 { get; set; }

        [Display(Name = "BookedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BookedBy_1 { get; set; }

        [Display(Name = "ReportedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReportedBy_1 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }

        [Display(Name = "VehicleImageFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleImageFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VehicleFK_2 { get; set; }

        [Display(Name = "DriverFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DriverFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DriverFK_2 { get; set; }

        [Display(Name = "VehicleOwnerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleOwnerFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VehicleOwnerFK_2 { get; set; }

        [Display(Name = "ViolationTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ViolationTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ViolationTypeFK_2 { get; set; }

        [Display(Name = "ViolationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ViolationDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ViolationDate_2 { get; set; }

        [Display(Name = "BookedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BookedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BookedBy_2 { get; set; }

        [Display(Name = "ReportedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReportedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ReportedBy_2 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillDetailsFK_2 { get; set; }

        [Display(Name = "VehicleImageFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleImageFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VehicleImageFK_2 { get; set; }

        #if REPEAT // built in TrafficViolation.cs
        private string _SysDataSP = "[TrafficViolation_Select]";
        #endif

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion

        public string Search()
        {
            return
                "EXEC " + SysDataSP +
                " " + "@Skip=0" +
                ", " + "@Take=100000" +
                ", " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", " + "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1.HasValue ? ", " + "@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ", " + "@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (VehicleFK_1.HasValue ? ", " + "@VehicleFK_1=" + Utils.valNull(VehicleFK_1.ToString(), true) : "") +
                (VehicleFK_2.HasValue ? ", " + "@VehicleFK_2=" + Utils.valNull(VehicleFK_2.ToString(), true) : "") +
                (DriverFK_1.HasValue ? ", " + "@DriverFK_1=" + Utils.valNull(DriverFK_1.ToString(), true) : "") +
                (DriverFK_2.HasValue ? ", " + "@DriverFK_2=" + Utils.valNull(DriverFK_2.ToString(), true) : "") +
                (VehicleOwnerFK_1.HasValue ? ", " + "@VehicleOwnerFK_1=" + Utils.valNull(VehicleOwnerFK_1.ToString(), true) : "") +
                (VehicleOwnerFK_2.HasValue ? ", " + "@VehicleOwnerFK_2=" + Utils.valNull(VehicleOwnerFK_2.ToString(), true) : "") +
                (ViolationTypeFK_1.HasValue ? ", " + "@ViolationTypeFK_1=" + Utils.valNull(ViolationTypeFK_1.ToString(), true) : "") +
                (ViolationTypeFK_2.HasValue ? ", " + "@ViolationTypeFK_2=" + Utils.valNull(ViolationTypeFK_2.ToString(), true) : "") +
                (ViolationDate_1.HasValue ? ", " + "@ViolationDate_1=" + Utils.valNull(Utils.ToDateString(ViolationDate_1)) : "") +
                (ViolationDate_2.HasValue ? ", " + "@ViolationDate_2=" + Utils.valNull(Utils.ToDateString(ViolationDate_2)) : "") +
                (BookedBy_1.HasValue ? ", " + "@BookedBy_1=" + Utils.valNull(BookedBy_1.ToString(), true) : "") +
                (BookedBy_2.HasValue ? ", " + "@BookedBy_2=" + Utils.valNull(BookedBy_2.ToString(), true) : "") +
                (ReportedBy_1.HasValue ? ", " + "@ReportedBy_1=" + Utils.valNull(ReportedBy_1.ToString(), true) : "") +
                (ReportedBy_2.HasValue ? ", " + "@ReportedBy_2=" + Utils.valNull(ReportedBy_2.ToString(), true) : "") +
                (BillDetailsFK_1.HasValue ? ", " + "@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +
                (BillDetailsFK_2.HasValue ? ", " + "@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true) : "") +
                (VehicleImageFK_1.HasValue ? ", " + "@VehicleImageFK_1=" + Utils.valNull(VehicleImageFK_1.ToString(), true) : "") +
                (VehicleImageFK_2.HasValue ? ", " + "@VehicleImageFK_2=" + Utils.valNull(VehicleImageFK_2.ToString(), true) : "") +
                "";
        }
    }
}
