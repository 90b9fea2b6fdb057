using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbWsRegencyRequestTrans", Schema = "dbo")]
    public partial class WsRegencyRequestTrans
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [Key]
        public int EntryID { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Ws Regency Request")]
        [ForeignKey("WsRegencyRequestWsRegencyRequestFK")]
        [Required]
        public int WsRegencyRequestFK { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Customer")]
        public int CustomerFK { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Vehicle")]
        public int VehicleFK { get; set; }

        [Display(Name = "Status")]
        [MaxLength(50)]
        public string Status { get; set; }

        [MaxLength(10)]
        [Display(Name = "Status Code")]
        public string StatusCode { get; set; }

        [MaxLength(500)]
        [Display(Name = "Message")]
        [DataType(DataType.MultilineText)]
        public string Message { get; set; }

        [Display(Name = "First Name")]
        [MaxLength(100)]
        [Required]
        public string FirstName { get; set; }

        [Required]
        [MaxLength(100)]
        [Display(Name = "Last Name")]
        public string LastName { get; set; }

        [Display(Name = "Mobile")]
        [MaxLength(20)]
        public string Mobile { get; set; }

        [DataType(DataType.MultilineText)]
        [Display(Name = "Street Address")]
        [MaxLength(250)]
        public string StreetAddress { get; set; }

        [Display(Name = "Lga")]
        [MaxLength(50)]
        public string Lga { get; set; }

        [MaxLength(50)]
        [Display(Name = "Address State")]
        public string AddressState { get; set; }

        [MaxLength(50)]
        [Display(Name = "Occupation")]
        public string Occupation { get; set; }

        [Display(Name = "Vehicle Reg No")]
        [MaxLength(50)]
        public string VehicleRegNo { get; set; }

        [MaxLength(100)]
        [Display(Name = "Chassis No")]
        public string ChassisNo { get; set; }

        [MaxLength(100)]
        [Display(Name = "Engine No")]
        public string EngineNo { get; set; }

        [MaxLength(50)]
        [Display(Name = "Means Of Id")]
        public string MeansOfId { get; set; }

        [MaxLength(50)]
        [Display(Name = "Means Of Id No")]
        public string MeansOfIdNo { get; set; }

        [MaxLength(50)]
        [Display(Name = "Utility")]
        public string Utility { get; set; }

        [Display(Name = "Vehicle Manufacturer")]
        [MaxLength(150)]
        public string VehicleManufacturer { get; set; }

        [MaxLength(150)]
        [Display(Name = "Vehicle Model")]
        public string VehicleModel { get; set; }

        [MaxLength(100)]
        [Display(Name = "Vehicle Body Type")]
        public string VehicleBodyType { get; set; }

        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [DataType(DataType.EmailAddress)]
        [MaxLength(100)]
        [Display(Name = "Email")]
        public string Email { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DOB")]
        [DataType(DataType.Date)]
        public DateTime? DOB { get; set; }

        [Display(Name = "Gender")]
        [MaxLength(10)]
        public string Gender { get; set; }

        [Display(Name = "Engine Capacity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public short? EngineCapacity { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Vehicle Year")]
        public short? VehicleYear { get; set; }

        [MaxLength(10)]
        [Display(Name = "Vehicle Usage")]
        public string VehicleUsage { get; set; }

        [Display(Name = "Vehicle Colour")]
        [MaxLength(50)]
        public string VehicleColour { get; set; }

        [Display(Name = "Insured Name")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string InsuredName { get; set; }

        [Display(Name = "Account Type")]
        [MaxLength(20)]
        public string AccountType { get; set; }

        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Company Name")]
        public string CompanyName { get; set; }

        [Display(Name = "Policy Type")]
        [MaxLength(50)]
        public string PolicyType { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Policy Start Date")]
        public DateTime? PolicyStartDate { get; set; }

        [MaxLength(50)]
        [Display(Name = "Policy Cover")]
        public string PolicyCover { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get
            {
                return "ApiWsRegencyRequestTrans";
            }
        }
        public string _TableName
        {
            get
            {
                return "WsRegencyRequestTrans";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT" +
                        " tbWsRegencyRequestTrans.[EntryID] AS [EntryID] " +
                        ",tbWsRegencyRequestTrans.[WsRegencyRequestFK] AS [WsRegencyRequestFK] /*WsRegencyRequest*/  /*New*/ " +
                        ",tbWsRegencyRequestTrans.[CustomerFK] AS [CustomerFK] /*Customer*/  /*New*/ " +
                        ",tbWsRegencyRequestTrans.[VehicleFK] AS [VehicleFK] /*Vehicle*/  /*New*/ " +
                        ",tbWsRegencyRequestTrans.[Status] AS [Status] " +
                        ",tbWsRegencyRequestTrans.[StatusCode] AS [StatusCode] " +
                        ",tbWsRegencyRequestTrans.[Message] AS [Message] " +
                        ",tbWsRegencyRequestTrans.[FirstName] AS [FirstName] " +
                        ",tbWsRegencyRequestTrans.[LastName] AS [LastName] " +
                        ",tbWsRegencyRequestTrans.[Mobile] AS [Mobile] " +
                        ",tbWsRegencyRequestTrans.[StreetAddress] AS [StreetAddress] " +
                        ",tbWsRegencyRequestTrans.[Lga] AS [Lga] " +
                        ",tbWsRegencyRequestTrans.[AddressState] AS [AddressState] " +
                        ",tbWsRegencyRequestTrans.[Occupation] AS [Occupation] " +
                        ",tbWsRegencyRequestTrans.[VehicleRegNo] AS [VehicleRegNo] " +
                        ",tbWsRegencyRequestTrans.[ChassisNo] AS [ChassisNo] " +
                        ",tbWsRegencyRequestTrans.[EngineNo] AS [EngineNo] " +
                        ",tbWsRegencyRequestTrans.[MeansOfId] AS [MeansOfId] " +
                        ",tbWsRegencyRequestTrans.[MeansOfIdNo] AS [MeansOfIdNo] " +
                        ",tbWsRegencyRequestTrans.[Utility] AS [Utility] " +
                        ",tbWsRegencyRequestTrans.[VehicleManufacturer] AS [VehicleManufacturer] " +
                        ",tbWsRegencyRequestTrans.[VehicleModel] AS [VehicleModel] " +
                        ",tbWsRegencyRequestTrans.[VehicleBodyType] AS [VehicleBodyType] " +
                        ",tbWsRegencyRequestTrans.[Email] AS [Email] " +
                        ",tbWsRegencyRequestTrans.[DOB] AS [DOB] " +
                        ",tbWsRegencyRequestTrans.[Gender] AS [Gender] " +
                        ",tbWsRegencyRequestTrans.[EngineCapacity] AS [EngineCapacity] " +
                        ",tbWsRegencyRequestTrans.[VehicleYear] AS [VehicleYear] " +
                        ",tbWsRegencyRequestTrans.[VehicleUsage] AS [VehicleUsage] " +
                        ",tbWsRegencyRequestTrans.[VehicleColour] AS [VehicleColour] " +
                        ",tbWsRegencyRequestTrans.[InsuredName] AS [InsuredName] " +
                        ",tbWsRegencyRequestTrans.[AccountType] AS [AccountType] " +
                        ",tbWsRegencyRequestTrans.[CompanyName] AS [CompanyName] " +
                        ",tbWsRegencyRequestTrans.[PolicyType] AS [PolicyType] " +
                        ",tbWsRegencyRequestTrans.[PolicyStartDate] AS [PolicyStartDate] " +
                        ",tbWsRegencyRequestTrans.[PolicyCover] AS [PolicyCover] " +
                        ",tbWsRegencyRequestTrans.[CreatedBy] AS [CreatedBy] " +
                        ",tbWsRegencyRequestTrans.[CreatedOn] AS [CreatedOn] " +
                        ",tbWsRegencyRequestTrans.[UpdatedBy] AS [UpdatedBy] " +
                        ",tbWsRegencyRequestTrans.[UpdatedOn] AS [UpdatedOn] " +
                        ",tbWsRegencyRequestTrans.[IsDeleted] AS [IsDeleted] " +
                        ",tbWsRegencyRequestTrans.[SysRowVersion] AS [SysRowVersion] " +
                        ",tbWsRegencyRequestTrans.[SysRef] AS [SysRef] " +
                        ",tbWsRegencyRequestTrans.[SysUser] AS [SysUser] /* not in use */";
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "_X_").Replace("?", "_Y_").Replace("#", "");
        }

        #if REPEAT // built in WsRegencyRequestTrans.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "_X_").Replace("?", "_Y_")
                .Replace("\"", "\\\"").Replace("\n", @"\\n").Replace("\r", @"\\r");
        }
        #endif

        #if REPEAT // built in WsRegencyRequestTrans.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                (EntryID >= 1 ? "?ApiWsRegencyRequestTrans_X_EntryID=" + EntryID + "#" : "?ApiWsRegencyRequestTrans_X_EntryID") +
                (WsRegencyRequestFK > 0 ? withParents ? "&ApiWsRegencyRequest" + WsRegencyRequestWsRegencyRequestFK.ToStringUrlParameters(withParents) : "&ApiWsRegencyRequest_X_EntryID=" + WsRegencyRequestFK + "#" : "") +
                (CustomerFK > 0 ? withParents ? "&ApiCustomer" + CustomerCustomerFK.ToStringUrlParameters(withParents) : "&ApiCustomer_X_EntryID=" + CustomerFK + "#" : "") +
                (VehicleFK > 0 ? withParents ? "&ApiVehicle" + VehicleVehicleFK.ToStringUrlParameters(withParents) : "&ApiVehicle_X_EntryID=" + VehicleFK + "#" : "") +
                (string.IsNullOrEmpty(Status) ? "&ApiWsRegencyRequestTrans_X_Status" : "&ApiWsRegencyRequestTrans_X_Status=" + Status + "#") +
                (string.IsNullOrEmpty(StatusCode) ? "&ApiWsRegencyRequestTrans_X_StatusCode" : "&ApiWsRegencyRequestTrans_X_StatusCode=" + StatusCode + "#") +
                (string.IsNullOrEmpty(Message) ? "&ApiWsRegencyRequestTrans_X_Message" : "&ApiWsRegencyRequestTrans_X_Message=" + Message + "#") +
                (string.IsNullOrEmpty(FirstName) ? "&ApiWsRegencyRequestTrans_X_FirstName" : "&ApiWsRegencyRequestTrans_X_FirstName=" + FirstName + "#") +
                (string.IsNullOrEmpty(LastName) ? "&ApiWsRegencyRequestTrans_X_LastName" : "&ApiWsRegencyRequestTrans_X_LastName=" + LastName + "#") +
                (string.IsNullOrEmpty(Mobile) ? "&ApiWsRegencyRequestTrans_X_Mobile" : "&ApiWsRegencyRequestTrans_X_Mobile=" + Mobile + "#") +
                (string.IsNullOrEmpty(StreetAddress) ? "&ApiWsRegencyRequestTrans_X_StreetAddress" : "&ApiWsRegencyRequestTrans_X_StreetAddress=" + StreetAddress + "#") +
                (string.IsNullOrEmpty(Lga) ? "&ApiWsRegencyRequestTrans_X_Lga" : "&ApiWsRegencyRequestTrans_X_Lga=" + Lga + "#") +
                (string.IsNullOrEmpty(AddressState) ? "&ApiWsRegencyRequestTrans_X_AddressState" : "&ApiWsRegencyRequestTrans_X_AddressState=" + AddressState + "#") +
                (string.IsNullOrEmpty(Occupation) ? "&ApiWsRegencyRequestTrans_X_Occupation" : "&ApiWsRegencyRequestTrans_X_Occupation=" + Occupation + "#") +
                (string.IsNullOrEmpty(VehicleRegNo) ? "&ApiWsRegencyRequestTrans_X_VehicleRegNo" : "&ApiWsRegencyRequestTrans_X_VehicleRegNo=" + VehicleRegNo + "#") +
                (string.IsNullOrEmpty(ChassisNo) ? "&ApiWsRegencyRequestTrans_X_ChassisNo" : "&ApiWsRegencyRequestTrans_X_ChassisNo=" + ChassisNo + "#") +
                (string.IsNullOrEmpty(EngineNo) ? "&ApiWsRegencyRequestTrans_X_EngineNo" : "&ApiWsRegencyRequestTrans_X_EngineNo=" + EngineNo + "#") +
                (string.IsNullOrEmpty(MeansOfId) ? "&ApiWsRegencyRequestTrans_X_MeansOfId" : "&ApiWsRegencyRequestTrans_X_MeansOfId=" + MeansOfId + "#") +
                (string.IsNullOrEmpty(MeansOfIdNo) ? "&ApiWsRegencyRequestTrans_X_MeansOfIdNo" : "&ApiWsRegencyRequestTrans_X_MeansOfIdNo=" + MeansOfIdNo + "#") +
                (string.IsNullOrEmpty(Utility) ? "&ApiWsRegencyRequestTrans_X_Utility" : "&ApiWsRegencyRequestTrans_X_Utility=" + Utility + "#") +
                (string.IsNullOrEmpty(VehicleManufacturer) ? "&ApiWsRegencyRequestTrans_X_VehicleManufacturer" : "&ApiWsRegencyRequestTrans_X_VehicleManufacturer=" + VehicleManufacturer + "#") +
                (string.IsNullOrEmpty(VehicleModel) ? "&ApiWsRegencyRequestTrans_X_VehicleModel" : "&ApiWsRegencyRequestTrans_X_VehicleModel=" + VehicleModel + "#") +
                (string.IsNullOrEmpty(VehicleBodyType) ? "&ApiWsRegencyRequestTrans_X_VehicleBodyType" : "&ApiWsRegencyRequestTrans_X_VehicleBodyType=" + VehicleBodyType + "#") +
                (string.IsNullOrEmpty(Email) ? "&ApiWsRegencyRequestTrans_X_Email" : "&ApiWsRegencyRequestTrans_X_Email=" + Email + "#") +
                (!DOB.HasValue ? "&ApiWsRegencyRequestTrans_X_DOB" : "&ApiWsRegencyRequestTrans_X_DOB=" + DOB + "#") +
                (string.IsNullOrEmpty(Gender) ? "&ApiWsRegencyRequestTrans_X_Gender" : "&ApiWsRegencyRequestTrans_X_Gender=" + Gender + "#") +
                (!EngineCapacity.HasValue ? "&ApiWsRegencyRequestTrans_X_EngineCapacity" : "&ApiWsRegencyRequestTrans_X_EngineCapacity=" + EngineCapacity + "#") +
                (!VehicleYear.HasValue ? "&ApiWsRegencyRequestTrans_X_VehicleYear" : "&ApiWsRegencyRequestTrans_X_VehicleYear=" + VehicleYear + "#") +
                (string.IsNullOrEmpty(VehicleUsage) ? "&ApiWsRegencyRequestTrans_X_VehicleUsage" : "&ApiWsRegencyRequestTrans_X_VehicleUsage=" + VehicleUsage + "#") +
                (string.IsNullOrEmpty(VehicleColour) ? "&ApiWsRegencyRequestTrans_X_VehicleColour" : "&ApiWsRegencyRequestTrans_X_VehicleColour=" + VehicleColour + "#") +
                (string.IsNullOrEmpty(InsuredName) ? "&ApiWsRegencyRequestTrans_X_InsuredName" : "&ApiWsRegencyRequestTrans_X_InsuredName=" + InsuredName + "#") +
                (string.IsNullOrEmpty(AccountType) ? "&ApiWsRegencyRequestTrans_X_AccountType" : "&ApiWsRegencyRequestTrans_X_AccountType=" + AccountType + "#") +
                (string.IsNullOrEmpty(CompanyName) ? "&ApiWsRegencyRequestTrans_X_CompanyName" : "&ApiWsRegencyRequestTrans_X_CompanyName=" + CompanyName + "#") +
                (string.IsNullOrEmpty(PolicyType) ? "&ApiWsRegencyRequestTrans_X_PolicyType" : "&ApiWsRegencyRequestTrans_X_PolicyType=" + PolicyType + "#") +
                (!PolicyStartDate.HasValue ? "&ApiWsRegencyRequestTrans_X_PolicyStartDate" : "&ApiWsRegencyRequestTrans_X_PolicyStartDate=" + PolicyStartDate + "#") +
                (string.IsNullOrEmpty(PolicyCover) ? "&ApiWsRegencyRequestTrans_X_PolicyCover" : "&ApiWsRegencyRequestTrans_X_PolicyCover=" + PolicyCover + "#") +
                (!CreatedBy.HasValue ? "&ApiWsRegencyRequestTrans_X_CreatedBy" : "&ApiWsRegencyRequestTrans_X_CreatedBy=" + CreatedBy + "#") +
                (!CreatedOn.HasValue ? "&ApiWsRegencyRequestTrans_X_CreatedOn" : "&ApiWsRegencyRequestTrans_X_CreatedOn=" + CreatedOn + "#") +
                (!UpdatedBy.HasValue ? "&ApiWsRegencyRequestTrans_X_UpdatedBy" : "&ApiWsRegencyRequestTrans_X_UpdatedBy=" + UpdatedBy + "#") +
                (!UpdatedOn.HasValue ? "&ApiWsRegencyRequestTrans_X_UpdatedOn" : "&ApiWsRegencyRequestTrans_X_UpdatedOn=" + UpdatedOn + "#") +
                "&ApiWsRegencyRequestTrans_X_IsDeleted=" + IsDeleted +
                "&ApiWsRegencyRequestTrans_X_SysRowVersion=" + SysRowVersion + "#" +
                (string.IsNullOrEmpty(SysRef) ? "&ApiWsRegencyRequestTrans_X_SysRef" : "&ApiWsRegencyRequestTrans_X_SysRef=" + SysRef + "#") +
                "";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("#", "");
        }

        #region Parent

        private WsRegencyRequest WsRegencyRequestWsRegencyRequestFKParent;
        #if REPEAT // built in WsRegencyRequestTrans.cs
        [ForeignKey("WsRegencyRequestFK")]
        [InverseProperty("WsRegencyRequestTransWsRegencyRequestFKs")]
        public virtual WsRegencyRequest WsRegencyRequestWsRegencyRequestFK
        {
            get
            {
                if (WsRegencyRequestFK < 1)
                    return null;

                return WsRegencyRequestWsRegencyRequestFKParent ?? (WsRegencyRequestWsRegencyRequestFKParent = DTO.WsRegencyRequest_X("SELECT * FROM tbWsRegencyRequest WHERE EntryID = " + WsRegencyRequestFK).FirstOrDefault());
            }
        }
        #endif

        private Customer CustomerCustomerFKParent;
        #if REPEAT // built in WsRegencyRequestTrans.cs
        [ForeignKey("CustomerFK")]
        [InverseProperty("WsRegencyRequestTransCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                if (CustomerFK < 1)
                    return null;

                return CustomerCustomerFKParent ?? (CustomerCustomerFKParent = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK).FirstOrDefault());
            }
        }
        #endif

        private Vehicle VehicleVehicleFKParent;
        #if REPEAT // built in WsRegencyRequestTrans.cs
        [ForeignKey("VehicleFK")]
        [InverseProperty("WsRegencyRequestTransVehicleFKs")]
        public virtual Vehicle VehicleVehicleFK
        {
            get
            {
                if (VehicleFK < 1)
                    return null;

                return VehicleVehicleFKParent ?? (VehicleVehicleFKParent = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID = " + VehicleFK).FirstOrDefault());
            }
        }
        #endif

        #endregion
        public static string SysDataSP { private get; set; } = "spSysUserRowAccess_WsRegencyRequestTrans";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @Search = " + Utils.valNull(search) + ""
                + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ""
                + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @Search = " + Utils.valNull(search) + ""
                + ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @Search = " + Utils.valNull(search) + ""
                + ", @LastEntryID = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @Search = " + Utils.valNull(search) + ""
                + ", @CurrentEntryID = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @Search = " + Utils.valNull(search) + ""
                + ", @NextEntryID = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }

    }
}
