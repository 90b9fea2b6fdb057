using A;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsUniversalRequestTrans_Search
    {

        [Display(Name = "EntryID")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? EntryID_1 { get; set; }
        [Display(Name = "EntryID")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public int? EntryID_2 { get; set; }
        [Display(Name = "WsUniversalRequestPinFK")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? WsUniversalRequestPinFK_1 { get; set; }
        [Display(Name = "WsUniversalRequestPinFK")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "WsUniversalRequestPinFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public int? WsUniversalRequestPinFK_2 { get; set; }
        [Display(Name = "CustomerFK")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? CustomerFK_1 { get; set; }
        [Display(Name = "CustomerFK")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public int? CustomerFK_2 { get; set; }
        [Display(Name = "VehicleFK")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? VehicleFK_1 { get; set; }
        [Display(Name = "VehicleFK")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] [GenericCompare(CompareToPropertyName = "VehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public int? VehicleFK_2 { get; set; }
        [Display(Name = "Status")] [MaxLength(50)] public string Status_1 { get; set; }
        [Display(Name = "Status")] [MaxLength(50)] public string Status_2 { get; set; }
        [Display(Name = "StatusCode")] [MaxLength(10)] public string StatusCode_1 { get; set; }
        [Display(Name = "StatusCode")] [MaxLength(10)] public string StatusCode_2 { get; set; }
        [Display(Name = "Ref1")] [MaxLength(250)] public string Ref1_1 { get; set; }
        [Display(Name = "Ref1")] [MaxLength(250)] public string Ref1_2 { get; set; }
        [Display(Name = "Ref2")] [MaxLength(250)] public string Ref2_1 { get; set; }
        [Display(Name = "Ref2")] [MaxLength(250)] public string Ref2_2 { get; set; }
        [Display(Name = "Message")] [MaxLength(500)] public string Message_1 { get; set; }
        [Display(Name = "Message")] [MaxLength(500)] public string Message_2 { get; set; }
        [Display(Name = "LastName")] [MaxLength(100)] public string LastName_1 { get; set; }
        [Display(Name = "LastName")] [MaxLength(100)] public string LastName_2 { get; set; }
        [Display(Name = "FirstName")] [MaxLength(100)] public string FirstName_1 { get; set; }
        [Display(Name = "FirstName")] [MaxLength(100)] public string FirstName_2 { get; set; }
        [Display(Name = "OtherNames")] [MaxLength(100)] public string OtherNames_1 { get; set; }
        [Display(Name = "OtherNames")] [MaxLength(100)] public string OtherNames_2 { get; set; }
        [Display(Name = "VehicleEngineNumber")] [MaxLength(100)] public string VehicleEngineNumber_1 { get; set; }
        [Display(Name = "VehicleEngineNumber")] [MaxLength(100)] public string VehicleEngineNumber_2 { get; set; }
        [Display(Name = "OwnerAddress")] [MaxLength(250)] public string OwnerAddress_1 { get; set; }
        [Display(Name = "OwnerAddress")] [MaxLength(250)] public string OwnerAddress_2 { get; set; }
        [Display(Name = "RegistrationState")] [MaxLength(50)] public string RegistrationState_1 { get; set; }
        [Display(Name = "RegistrationState")] [MaxLength(50)] public string RegistrationState_2 { get; set; }
        [Display(Name = "OwnerPhone")] [MaxLength(20)] public string OwnerPhone_1 { get; set; }
        [Display(Name = "OwnerPhone")] [MaxLength(20)] public string OwnerPhone_2 { get; set; }
        [Display(Name = "VehicleMake")] [MaxLength(50)] public string VehicleMake_1 { get; set; }
        [Display(Name = "VehicleMake")] [MaxLength(50)] public string VehicleMake_2 { get; set; }
        [Display(Name = "EngineCapacity")] [MaxLength(10)] public string EngineCapacity_1 { get; set; }
        [Display(Name = "EngineCapacity")] [MaxLength(10)] public string EngineCapacity_2 { get; set; }
        [Display(Name = "EmailAddress")] [MaxLength(250)] public string EmailAddress_1 { get; set; }
        [Display(Name = "EmailAddress")] [MaxLength(250)] public string EmailAddress_2 { get; set; }
        [Display(Name = "OwnerOccupation")] [MaxLength(100)] public string OwnerOccupation_1 { get; set; }
        [Display(Name = "OwnerOccupation")] [MaxLength(100)] public string OwnerOccupation_2 { get; set; }
        [Display(Name = "VehicleRegistrationNumber")] [MaxLength(50)] public string VehicleRegistrationNumber_1 { get; set; }
        [Display(Name = "VehicleRegistrationNumber")] [MaxLength(50)] public string VehicleRegistrationNumber_2 { get; set; }
        [Display(Name = "VehicleColor")] [MaxLength(50)] public string VehicleColor_1 { get; set; }
        [Display(Name = "VehicleColor")] [MaxLength(50)] public string VehicleColor_2 { get; set; }
        [Display(Name = "InsuranceStartDate")] [DataType(DataType.Date)] [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] public DateTime? InsuranceStartDate_1 { get; set; }
        [Display(Name = "InsuranceStartDate")] [DataType(DataType.Date)] [GenericCompare(CompareToPropertyName = "InsuranceStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] public DateTime? InsuranceStartDate_2 { get; set; }
        [Display(Name = "InsuranceEndDate")] [DataType(DataType.Date)] [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] public DateTime? InsuranceEndDate_1 { get; set; }
        [Display(Name = "InsuranceEndDate")] [DataType(DataType.Date)] [GenericCompare(CompareToPropertyName = "InsuranceEndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] public DateTime? InsuranceEndDate_2 { get; set; }

        #if REPEAT // built in WsUniversalRequestTrans_Search.cs
        public string SysDataSP { private get; set; } = OTWB.B(1264603); public string Search()
        {
            return OTWB.B(5722)
               + SysDataSP
               + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) +
                OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
               + (!EntryID_1.HasValue ? "" : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))
               + (!EntryID_2.HasValue ? "" : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))
               + (!WsUniversalRequestPinFK_1.HasValue ? "" : OTWB.B(1264662) + Utils.valNull(WsUniversalRequestPinFK_1.ToString(), true))
               + (!WsUniversalRequestPinFK_2.HasValue ? "" : OTWB.B(1264725) + Utils.valNull(WsUniversalRequestPinFK_2.ToString(), true))
               + (!CustomerFK_1.HasValue ? "" : OTWB.B(182484) + Utils.valNull(CustomerFK_1.ToString(), true))
               + (!CustomerFK_2.HasValue ? "" : OTWB.B(182521) + Utils.valNull(CustomerFK_2.ToString(), true))
               + (!VehicleFK_1.HasValue ? "" : OTWB.B(210733) + Utils.valNull(VehicleFK_1.ToString(), true))
               + (!VehicleFK_2.HasValue ? "" : OTWB.B(210768) + Utils.valNull(VehicleFK_2.ToString(), true))
               + (Status_1 == null ? "" : OTWB.B(1009119) + Utils.valNull(Status_1, false))
               + (StatusCode_1 == null ? "" : OTWB.B(1028232) + Utils.valNull(StatusCode_1, false))
               + (Ref1_1 == null ? "" : OTWB.B(1264788) + Utils.valNull(Ref1_1, false))
               + (Ref2_1 == null ? "" : OTWB.B(1264813) + Utils.valNull(Ref2_1, false))
               + (Message_1 == null ? "" : OTWB.B(192816) + Utils.valNull(Message_1, false))
               + (LastName_1 == null ? "" : OTWB.B(332670) + Utils.valNull(LastName_1, false))
               + (FirstName_1 == null ? "" : OTWB.B(332635) + Utils.valNull(FirstName_1, false))
               + (OtherNames_1 == null ? "" : OTWB.B(1264838) + Utils.valNull(OtherNames_1, false))
               + (VehicleEngineNumber_1 == null ? "" : OTWB.B(1264875) + Utils.valNull(VehicleEngineNumber_1, false))
               + (OwnerAddress_1 == null ? "" : OTWB.B(1264930) + Utils.valNull(OwnerAddress_1, false))
               + (RegistrationState_1 == null ? "" : OTWB.B(1264971) + Utils.valNull(RegistrationState_1, false))
               + (OwnerPhone_1 == null ? "" : OTWB.B(1265022) + Utils.valNull(OwnerPhone_1, false))
               + (VehicleMake_1 == null ? "" : OTWB.B(1265059) + Utils.valNull(VehicleMake_1, false))
               + (EngineCapacity_1 == null ? "" : OTWB.B(667957) + Utils.valNull(EngineCapacity_1, false))
               + (EmailAddress_1 == null ? "" : OTWB.B(182365) + Utils.valNull(EmailAddress_1, false))
               + (OwnerOccupation_1 == null ? "" : OTWB.B(1265098) + Utils.valNull(OwnerOccupation_1, false))
               + (VehicleRegistrationNumber_1 == null ? "" : OTWB.B(1265145) + Utils.valNull(VehicleRegistrationNumber_1, false))
               + (VehicleColor_1 == null ? "" : OTWB.B(1265212) + Utils.valNull(VehicleColor_1, false))
               + (!InsuranceStartDate_1.HasValue ? "" : OTWB.B(1265253) + Utils.valNull(Utils.ToDateString(InsuranceStartDate_1)))
               + (!InsuranceStartDate_2.HasValue ? "" : OTWB.B(1265306) + Utils.valNull(Utils.ToDateString(InsuranceStartDate_2)))
               + (!InsuranceEndDate_1.HasValue ? "" : OTWB.B(1265359) + Utils.valNull(Utils.ToDateString(InsuranceEndDate_1)))
               + (!InsuranceEndDate_2.HasValue ? "" : OTWB.B(1265408) + Utils.valNull(Utils.ToDateString(InsuranceEndDate_2)));
        }
        #endif
    }
}
