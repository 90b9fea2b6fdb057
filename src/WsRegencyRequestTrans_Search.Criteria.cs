using ErpWeb.Services.MyCode;

using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class WsRegencyRequestTrans_Search
    {
        public WsRegencyRequestTrans_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "WsRegencyRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRegencyRequestFK_1 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }

        [Display(Name = "VehicleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1 { get; set; }

        [Display(Name = "Status")]
        [MaxLength(50)]
        public string Status_1 { get; set; }

        [Display(Name = "StatusCode")]
        [MaxLength(10)]
        public string StatusCode_1 { get; set; }

        [Display(Name = "Message")]
        [MaxLength(500)]
        public string Message_1 { get; set; }

        [Display(Name = "FirstName")]
        [MaxLength(100)]
        public string FirstName_1 { get; set; }

        [Display(Name = "LastName")]
        [MaxLength(100)]
        public string LastName_1 { get; set; }

        [Display(Name = "Mobile")]
        [MaxLength(20)]
        public string Mobile_1 { get; set; }

        [Display(Name = "StreetAddress")]
        [MaxLength(250)]
        public string StreetAddress_1 { get; set; }

        [Display(Name = "Lga")]
        [MaxLength(50)]
        public string Lga_1 { get; set; }

        [Display(Name = "AddressState")]
        [MaxLength(50)]
        public string AddressState_1 { get; set; }

        [Display(Name = "Occupation")]
        [MaxLength(50)]
        public string Occupation_1 { get; set; }

        [Display(Name = "VehicleRegNo")]
        [MaxLength(50)]
        public string VehicleRegNo_1 { get; set; }

        [Display(Name = "ChassisNo")]
        [MaxLength(100)]
        public string ChassisNo_1 { get; set; }

        [Display(Name = "EngineNo")]
        [MaxLength(100)]
        public string EngineNo_1 { get; set; }

        [Display(Name = "MeansOfId")]
        [MaxLength(50)]
        public string MeansOfId_1 { get; set; }

        [Display(Name = "MeansOfIdNo")]
        [MaxLength(50)]
        public string MeansOfIdNo_1 { get; set; }

        [Display(Name = "Utility")]
        [MaxLength(50)]
        public string Utility_1 { get; set; }

        [Display(Name = "VehicleManufacturer")]
        [MaxLength(150)]
        public string VehicleManufacturer_1 { get; set; }

        [Display(Name = "VehicleModel")]
        [MaxLength(150)]
        public string VehicleModel_1 { get; set; }

        [Display(Name = "VehicleBodyType")]
        [MaxLength(100)]
        public string VehicleBodyType_1 { get; set; }

        [Display(Name = "Email")]
        [MaxLength(100)]
        public string Email_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DOB")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DOB_1 { get; set; }

        [Display(Name = "Gender")]
        [MaxLength(10)]
        public string Gender_1 { get; set; }

        [Display(Name = "EngineCapacity")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int16? EngineCapacity_1 { get; set; }

        [Display(Name = "VehicleYear")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int16? VehicleYear_1 { get; set; }

        [Display(Name = "VehicleUsage")]
        [MaxLength(10)]
        public string VehicleUsage_1 { get; set; }

        [Display(Name = "VehicleColour")]
        [MaxLength(50)]
        public string VehicleColour_1 { get; set; }

        [Display(Name = "InsuredName")]
        [MaxLength(250)]
        public string InsuredName_1 { get; set; }

        [Display(Name = "AccountType")]
        [MaxLength(20)]
        public string AccountType_1 { get; set; }

        [Display(Name = "CompanyName")]
        [MaxLength(250)]
        public string CompanyName_1 { get; set; }

        [Display(Name = "PolicyType")]
        [MaxLength(50)]
        public string PolicyType_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "PolicyStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PolicyStartDate_1 { get; set; }

        [Display(Name = "PolicyCover")]
        [MaxLength(50)]
        public string PolicyCover_1 { get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "WsRegencyRequestFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "WsRegencyRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRegencyRequestFK_2 { get; set; }

        [Display(Name = "CustomerFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_2 { get; set; }

        [Display(Name = "VehicleFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "VehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_2 { get; set; }

        [Display(Name = "Status")]
        [MaxLength(50)]
        public string Status_2 { get; set; }

        [Display(Name = "StatusCode")]
        [MaxLength(10)]
        public string StatusCode_2 { get; set; }

        [Display(Name = "Message")]
        [MaxLength(500)]
        public string Message_2 { get; set; }

        [Display(Name = "FirstName")]
        [MaxLength(100)]
        public string FirstName_2 { get; set; }

        [Display(Name = "LastName")]
        [MaxLength(100)]
        public string LastName_2 { get; set; }

        [Display(Name = "Mobile")]
        [MaxLength(20)]
        public string Mobile_2 { get; set; }

        [Display(Name = "StreetAddress")]
        [MaxLength(250)]
        public string StreetAddress_2 { get; set; }

        [Display(Name = "Lga")]
        [MaxLength(50)]
        public string Lga_2 { get; set; }

        [Display(Name = "AddressState")]
        [MaxLength(50)]
        public string AddressState_2 { get; set; }

        [Display(Name = "Occupation")]
        [MaxLength(50)]
        public string Occupation_2 { get; set; }

        [Display(Name = "VehicleRegNo")]
        [MaxLength(50)]
        public string VehicleRegNo_2 { get; set; }

        [Display(Name = "ChassisNo")]
        [MaxLength(100)]
        public string ChassisNo_2 { get; set; }

        [Display(Name = "EngineNo")]
        [MaxLength(100)]
        public string EngineNo_2 { get; set; }

        [Display(Name = "MeansOfId")]
        [MaxLength(50)]
        public string MeansOfId_2 { get; set; }

        [Display(Name = "MeansOfIdNo")]
        [MaxLength(50)]
        public string MeansOfIdNo_2 { get; set; }

        [Display(Name = "Utility")]
        [MaxLength(50)]
        public string Utility_2 { get; set; }

        [Display(Name = "VehicleManufacturer")]
        [MaxLength(150)]
        public string VehicleManufacturer_2 { get; set; }

        [Display(Name = "VehicleModel")]
        [MaxLength(150)]
        public string VehicleModel_2 { get; set; }

        [Display(Name = "VehicleBodyType")]
        [MaxLength(100)]
        public string VehicleBodyType_2 { get; set; }

        [Display(Name = "Email")]
        [MaxLength(100)]
        public string Email_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DOB")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DOB_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DOB_2 { get; set; }

        [Display(Name = "Gender")]
        [MaxLength(10)]
        public string Gender_2 { get; set; }

        [Display(Name = "EngineCapacity")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EngineCapacity_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int16? EngineCapacity_2 { get; set; }

        [Display(Name = "VehicleYear")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "VehicleYear_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int16? VehicleYear_2 { get; set; }

        [Display(Name = "VehicleUsage")]
        [MaxLength(10)]
        public string VehicleUsage_2 { get; set; }

        [Display(Name = "VehicleColour")]
        [MaxLength(50)]
        public string VehicleColour_2 { get; set; }

        [Display(Name = "InsuredName")]
        [MaxLength(250)]
        public string InsuredName_2 { get; set; }

        [Display(Name = "AccountType")]
        [MaxLength(20)]
        public string AccountType_2 { get; set; }

        [Display(Name = "CompanyName")]
        [MaxLength(250)]
        public string CompanyName_2 { get; set; }

        [Display(Name = "PolicyType")]
        [MaxLength(50)]
        public string PolicyType_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "PolicyStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PolicyStartDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? PolicyStartDate_2 { get; set; }

        [Display(Name = "PolicyCover")]
        [MaxLength(50)]
        public string PolicyCover_2 { get; set; }

        private string _sysDataSP = "CWsRegencyRequestTrans_S";

        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #if REPEAT // built in WsRegencyRequestTrans_Search.cs
        public string Search()
        {
            return

                "exec " + SysDataSP +
                "  @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
                (EntryID_1 == null ? "" : " ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : " ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                (WsRegencyRequestFK_1 == null ? "" : " ,@WsRegencyRequestFK_1 = " + Utils.valNull(WsRegencyRequestFK_1.ToString(), true)) +
                (WsRegencyRequestFK_2 == null ? "" : " ,@WsRegencyRequestFK_2 = " + Utils.valNull(WsRegencyRequestFK_2.ToString(), true)) +
                (CustomerFK_1 == null ? "" : " ,@CustomerFK_1 = " + Utils.valNull(CustomerFK_1.ToString(), true)) +
                (CustomerFK_2 == null ? "" : " ,@CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(), true)) +
                (VehicleFK_1 == null ? "" : " ,@VehicleFK_1 = " + Utils.valNull(VehicleFK_1.ToString(), true)) +
                (VehicleFK_2 == null ? "" : " ,@VehicleFK_2 = " + Utils.valNull(VehicleFK_2.ToString(), true)) +
                (Status_1 == null ? "" : " ,@Status_1 = " + Utils.valNull(Status_1, false)) +
                (StatusCode_1 == null ? "" : " ,@StatusCode_1 = " + Utils.valNull(StatusCode_1, false)) +
                (Message_1 == null ? "" : " ,@Message_1 = " + Utils.valNull(Message_1, false)) +
                (FirstName_1 == null ? "" : " ,@FirstName_1 = " + Utils.valNull(FirstName_1, false)) +
                (LastName_1 == null ? "" : " ,@LastName_1 = " + Utils.valNull(LastName_1, false)) +
                (Mobile_1 == null ? "" : " ,@Mobile_1 = " + Utils.valNull(Mobile_1, false)) +
                (StreetAddress_1 == null ? "" : " ,@StreetAddress_1 = " + Utils.valNull(StreetAddress_1, false)) +
                (Lga_1 == null ? "" : " ,@Lga_1 = " + Utils.valNull(Lga_1, false)) +
                (AddressState_1 == null ? "" : " ,@AddressState_1 = " + Utils.valNull(AddressState_1, false)) +
                (Occupation_1 == null ? "" : " ,@Occupation_1 = " + Utils.valNull(Occupation_1, false)) +
                (VehicleRegNo_1 == null ? "" : " ,@VehicleRegNo_1 = " + Utils.valNull(VehicleRegNo_1, false)) +
                (ChassisNo_1 == null ? "" : " ,@ChassisNo_1 = " + Utils.valNull(ChassisNo_1, false)) +
                (EngineNo_1 == null ? "" : " ,@EngineNo_1 = " + Utils.valNull(EngineNo_1, false)) +
                (MeansOfId_1 == null ? "" : " ,@MeansOfId_1 = " + Utils.valNull(MeansOfId_1, false)) +
                (MeansOfIdNo_1 == null ? "" : " ,@MeansOfIdNo_1 = " + Utils.valNull(MeansOfIdNo_1, false)) +
                (Utility_1 == null ? "" : " ,@Utility_1 = " + Utils.valNull(Utility_1, false)) +
                (VehicleManufacturer_1 == null ? "" : " ,@VehicleManufacturer_1 = " + Utils.valNull(VehicleManufacturer_1, false)) +
                (VehicleModel_1 == null ? "" : " ,@VehicleModel_1 = " + Utils.valNull(VehicleModel_1, false)) +
                (VehicleBodyType_1 == null ? "" : " ,@VehicleBodyType_1 = " + Utils.valNull(VehicleBodyType_1, false)) +
                (Email_1 == null ? "" : " ,@Email_1 = " + Utils.valNull(Email_1, false)) +
                (DOB_1 == null ? "" : " ,@DOB_1 = " + Utils.valNull(Utils.ToDateString(DOB_1))) +
                (DOB_2 == null ? "" : " ,@DOB_2 = " + Utils.valNull(Utils.ToDateString(DOB_2))) +
                (Gender_1 == null ? "" : " ,@Gender_1 = " + Utils.valNull(Gender_1, false)) +
                (EngineCapacity_1 == null ? "" : " ,@EngineCapacity_1 = " + Utils.valNull(EngineCapacity_1.ToString(), true)) +
                (EngineCapacity_2 == null ? "" : " ,@EngineCapacity_2 = " + Utils.valNull(EngineCapacity_2.ToString(), true)) +
                (VehicleYear_1 == null ? "" : " ,@VehicleYear_1 = " + Utils.valNull(VehicleYear_1.ToString(), true)) +
                (VehicleYear_2 == null ? "" : " ,@VehicleYear_2 = " + Utils.valNull(VehicleYear_2.ToString(), true)) +
                (VehicleUsage_1 == null ? "" : " ,@VehicleUsage_1 = " + Utils.valNull(VehicleUsage_1, false)) +
                (VehicleColour_1 == null ? "" : " ,@VehicleColour_1 = " + Utils.valNull(VehicleColour_1, false)) +
                (InsuredName_1 == null ? "" : " ,@InsuredName_1 = " + Utils.valNull(InsuredName_1, false)) +
                (AccountType_1 == null ? "" : " ,@AccountType_1 = " + Utils.valNull(AccountType_1, false)) +
                (CompanyName_1 == null ? "" : " ,@CompanyName_1 = " + Utils.valNull(CompanyName_1, false)) +
                (PolicyType_1 == null ? "" : " ,@PolicyType_1 = " + Utils.valNull(PolicyType_1, false)) +
                (PolicyStartDate_1 == null ? "" : " ,@PolicyStartDate_1 = " + Utils.valNull(Utils.ToDateString(PolicyStartDate_1))) +
                (PolicyStartDate_2 == null ? "" : " ,@PolicyStartDate_2 = " + Utils.valNull(Utils.ToDateString(PolicyStartDate_2))) +
                (PolicyCover_1 == null ? "" : " ,@PolicyCover_1 = " + Utils.valNull(PolicyCover_1, false))
                ;
        }
        #endif
    }
}
