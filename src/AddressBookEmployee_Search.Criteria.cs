using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AddressBookEmployee_Search
    {
        #region Properties
        string sysDataSP = "uspAddressBookEmployees_Search";
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "EntryID")]

        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "EmployeeFK")]

        public int? EmployeeFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "AddressCountryFK")]

        public int? AddressCountryFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "AddressStateFK")]

        public int? AddressStateFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "AddressTownFK")]

        public int? AddressTownFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "AddressStreetFK")]

        public int? AddressStreetFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "AddressBuildingFK")]

        public int? AddressBuildingFK_1 { get; set; }
        [Display(Name = "AddressLine1")]
        [MaxLength(50)]
        public string AddressLine1_1 { get; set; }
        [Display(Name = "AddressLine2")]
        [MaxLength(50)]
        public string AddressLine2_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "AddressTypesFK")]

        public int? AddressTypesFK_1 { get; set; }
        [Display(Name = "IsActive")]

        public bool? IsActive_1 { get; set; }
        [Display(Name = "IsPrimary")]

        public bool? IsPrimary_1 { get; set; }
        [Display(Name = "IsBilling")]

        public bool? IsBilling_1 { get; set; }
        [Display(Name = "IsShipping")]

        public bool? IsShipping_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "EntryID")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]

        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "EmployeeFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EmployeeFK_1")]
        public int? EmployeeFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "AddressCountryFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressCountryFK_1")]
        public int? AddressCountryFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "AddressStateFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressStateFK_1")]
        public int? AddressStateFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "AddressTownFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressTownFK_1")]
        public int? AddressTownFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "AddressStreetFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressStreetFK_1")]
        public int? AddressStreetFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "AddressBuildingFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressBuildingFK_1")]
        public int? AddressBuildingFK_2 { get; set; }
        [Display(Name = "AddressLine1")]
        [MaxLength(50)]
        public string AddressLine1_2 { get; set; }
        [Display(Name = "AddressLine2")]
        [MaxLength(50)]
        public string AddressLine2_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]//Int      
        [Display(Name = "AddressTypesFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressTypesFK_1")]
        public int? AddressTypesFK_2 { get; set; }
        [Display(Name = "IsActive")]

        public bool? IsActive_2 { get; set; }
        [Display(Name = "IsPrimary")]

        public bool? IsPrimary_2 { get; set; }
        [Display(Name = "IsBilling")]

        public bool? IsBilling_2 { get; set; }
        [Display(Name = "IsShipping")]

        public bool? IsShipping_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }
        #endregion
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #if REPEAT // built in AddressBookEmployee_Search.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "true") + "," + Utils.GetSessionValue(Sessions.SessionID, "true") + "" + (EntryID_1.HasValue ? "," + Utils.valNull(EntryID_1.ToString(),true) : "") + "" + (EntryID_2.HasValue ? "," + Utils.valNull(EntryID_2.ToString(),true) : "") + "" + (EmployeeFK_1.HasValue ? "," + Utils.valNull(EmployeeFK_1.ToString(),true) : "") + "" + (EmployeeFK_2.HasValue ? "," + Utils.valNull(EmployeeFK_2.ToString(),true) : "") + "" + (AddressCountryFK_1.HasValue ? "," + Utils.valNull(AddressCountryFK_1.ToString(),true) : "") + "" + (AddressCountryFK_2.HasValue ? "," + Utils.valNull(AddressCountryFK_2.ToString(),true) : "") + "" + (AddressStateFK_1.HasValue ? "," + Utils.valNull(AddressStateFK_1.ToString(),true) : "") + "" + (AddressStateFK_2.HasValue ? "," + Utils.valNull(AddressStateFK_2.ToString(),true) : "") + "" + (AddressTownFK_1.HasValue ? "," + Utils.valNull(AddressTownFK_1.ToString(),true) : "") + "" + (AddressTownFK_2.HasValue ? "," + Utils.valNull(AddressTownFK_2.ToString(),true) : "") + "" + (AddressStreetFK_1.HasValue ? "," + Utils.valNull(AddressStreetFK_1.ToString(),true) : "") + "" + (AddressStreetFK_2.HasValue ? "," + Utils.valNull(AddressStreetFK_2.ToString(),true) : "") + "" + (AddressBuildingFK_1.HasValue ? "," + Utils.valNull(AddressBuildingFK_1.ToString(),true) : "") + "" + (AddressBuildingFK_2.HasValue ? "," + Utils.valNull(AddressBuildingFK_2.ToString(),true) : "") + "" + (AddressLine1_1 != null ? ",N" + Utils.valNull(AddressLine1_1,false) : "") + "" + (AddressLine2_1 != null ? ",N" + Utils.valNull(AddressLine2_1,false) : "") + "" + (AddressTypesFK_1.HasValue ? "," + Utils.valNull(AddressTypesFK_1.ToString(),true) : "") + "" + (AddressTypesFK_2.HasValue ? "," + Utils.valNull(AddressTypesFK_2.ToString(),true) : "") + "" + (IsActive_1.HasValue ? "," + Utils.valNull(IsActive_1.ToString(),true) : "") + "" + (IsPrimary_1.HasValue ? "," + Utils.valNull(IsPrimary_1.ToString(),true) : "") + "" + (IsBilling_1.HasValue ? "," + Utils.valNull(IsBilling_1.ToString(),true) : "") + "" + (IsShipping_1.HasValue ? "," + Utils.valNull(IsShipping_1.ToString(),true) : "") + "" + (Notes_1 != null ? ",N" + Utils.valNull(Notes_1,false) : "");
        }
        #endif
    }
}
