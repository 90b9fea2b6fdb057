using System;
using System.Web;
using System.Security.Cryptography;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleLicense_Search
    {
        private string _sysdataSp = "sp_SysSearchCondiLogic";

        #if REPEAT // built in VehicleLicense_Search.cs
        public VehicleLicense_Search() { }
        #endif

         //EntryID


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VehicleFK")]
        public int? VehicleFK_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "LicenseStartDate")]
        [DataType(DataType.Date)]
        public DateTime? LicenseStartDate_1 { get; set; }

        [Display(Name = "LicenseExpiryDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? LicenseExpiryDate_1 { get; set; }

        [Display(Name = "LicenseNumber")]
        [MaxLength(50)]
        public string LicenseNumber_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IssuedBy")]
        public int? IssuedBy_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }


        [Display(Name = "VehicleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VehicleFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "LicenseStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "LicenseStartDate")]
        [DataType(DataType.Date)]
        public DateTime? LicenseStartDate_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "LicenseExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "LicenseExpiryDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? LicenseExpiryDate_2 { get; set; }

        [Display(Name = "LicenseNumber")]
        [MaxLength(50)]
        public string LicenseNumber_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "IssuedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IssuedBy")]
        public int? IssuedBy_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_2 { get; set; }

        public string SysDataSP
        {
            private get
            {
                return _sysdataSp;
            }

            set
            {
                _sysdataSp = value;
            }
        }

        public string Search()
        {
            return " exec " + SysDataSP + " 'VehicleLicense'," + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
            (EntryID_1 != null ? ",'Entryid'," + Utils.valNull(EntryID_1.ToString(), true) : "") +
            ((EntryID_2 == null) ? "" : ",'Entryid'," + Utils.valNull(EntryID_2.ToString(), true)) +
            ((VehicleFK_1 == null) ? "" : ",'VehicleFK'," + Utils.valNull(VehicleFK_1.ToString(), true)) +
            ((VehicleFK_2 == null) ? "" : ",'VehicleFK'," + Utils.valNull(VehicleFK_2.ToString(), true)) +
            ((LicenseStartDate_1 == null) ? "" : ",'LicenseStartDate'," + Utils.valNull(Utils.ToDateString(LicenseStartDate_1))) +
            ((LicenseStartDate_2 == null) ? "" : ",'LicenseStartDate'," + Utils.valNull(Utils.ToDateString(LicenseStartDate_2))) +
            ((LicenseExpiryDate_1 == null) ? "" : ",'LicenseExpiryDate'," + Utils.valNull(Utils.ToDateString(LicenseExpiryDate_1))) +
            ((LicenseExpiryDate_2 == null) ? "" : ",'LicenseExpiryDate'," + Utils.valNull(Utils.ToDateString(LicenseExpiryDate_2))) +
            (LicenseNumber_1 == null ? "" : ",'LicenseNumber'," + Utils.valNull(LicenseNumber_1.Replace("'", "''"))) +
            ((IssuedBy_1 == null) ? "" : ",'IssuedBy'," + Utils.valNull(IssuedBy_1.ToString(), true)) +
            ((IssuedBy_2 == null) ? "" : ",'IssuedBy'," + Utils.valNull(IssuedBy_2.ToString(), true)) +
            ((BillDetailsFK_1 == null) ? "" : ",'BillDetailsFK'," + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
            ((BillDetailsFK_2 == null) ? "" : ",'BillDetailsFK'," + Utils.valNull(BillDetailsFK_2.ToString(), true));
        }
    }
}
