namespace ErpWeb.Services.Models {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Net.Http;
    using System.Web;
    using ErpWeb.Services.MyCode;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NoncorporateLocation_Search {

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public Int32? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "NoncorporateFK")]
        public Int32? NoncorporateFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]
        public Int32? AddressLocationFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateOccupied")]
        public DateTime? DateOccupied_1 { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateVacated")]
        public DateTime? DateVacated_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsOffice")]
        public Boolean? IsOffice_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsResidence")]
        public Boolean? IsResidence_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsGuestHouse")]
        public Boolean? IsGuestHouse_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsHotel")]
        public Boolean? IsHotel_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CostPaidBy")]
        public Int32? CostPaidBy_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "LandlordFK")]
        public Int32? LandlordFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "LastInspectionFK")]
        public Int32? LastInspectionFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(400)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public String Notes_1 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "LocationName")]
        public String LocationName_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "AddressVerified")]
        public Boolean? AddressVerified_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "VerifiedBy")]
        public Int32? VerifiedBy_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "AdjoiningStreets")]
        [System.ComponentModel.DataAnnotations.MaxLength(400)]
        public String AdjoiningStreets_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public Int32? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "NoncorporateFK")]
        public Int32? NoncorporateFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]
        public Int32? AddressLocationFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DateOccupied_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateOccupied")]
        public DateTime? DateOccupied_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DateVacated_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateVacated")]
        public DateTime? DateVacated_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsOffice")]
        public Boolean? IsOffice_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsResidence")]
        public Boolean? IsResidence_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsGuestHouse")]
        public Boolean? IsGuestHouse_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsHotel")]
        public Boolean? IsHotel_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CostPaidBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CostPaidBy")]
        public Int32? CostPaidBy_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "LandlordFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "LandlordFK")]
        public Int32? LandlordFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "LastInspectionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "LastInspectionFK")]
        public Int32? LastInspectionFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(400)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public String Notes_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "LocationName")]
        public String LocationName_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "AddressVerified")]
        public Boolean? AddressVerified_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "VerifiedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "VerifiedBy")]
        public Int32? VerifiedBy_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "AdjoiningStreets")]
        [System.ComponentModel.DataAnnotations.MaxLength(400)]
        public String AdjoiningStreets_2 { get; set; }

        public string SysDataSP { private get; set; } = "WebIT_Sys_NoncorporateLocation";

        #if REPEAT // built in NoncorporateMaritalProfile.cs
        public string Search() {
            return SysDataSP + " @UserEntryKey=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionKey='" + Utils.GetSessionValue(Sessions.SessionID) + "' "
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString()))
                 + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString()))
                 + (NoncorporateFK_1 == null ? "" : ", @NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString()))
                 + (NoncorporateFK_2 == null ? "" : ", @NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString()))
                 + (AddressLocationFK_1 == null ? "" : ", @AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString()))
                 + (AddressLocationFK_2 == null ? "" : ", @AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString()))
                 + (DateOccupied_1 == null ? "" : ", @DateOccupied_1=" + Utils.valNull(Utils.ToDateString(DateOccupied_1)))
                 + (DateOccupied_2 == null ? "" : ", @DateOccupied_2=" + Utils.valNull(Utils.ToDateString(DateOccupied_2)))
                 + (DateVacated_1 == null ? "" : ", @DateVacated_1=" + Utils.valNull(Utils.ToDateString(DateVacated_1)))
                 + (DateVacated_2 == null ? "" : ", @DateVacated_2=" + Utils.valNull(Utils.ToDateString(DateVacated_2)))
                 + (IsOffice_1 == null ? "" : ", @IsOffice_1=" + Utils.valNull(IsOffice_1.ToString()))
                 + (IsResidence_1 == null ? "" : ", @IsResidence_1=" + Utils.valNull(IsResidence_1.ToString()))
                 + (IsGuestHouse_1 == null ? "" : ", @IsGuestHouse_1=" + Utils.valNull(IsGuestHouse_1.ToString()))
                 + (IsHotel_1 == null ? "" : ", @IsHotel_1=" + Utils.valNull(IsHotel_1.ToString()))
                 + (CostPaidBy_1 == null ? "" : ", @CostPaidBy_1=" + Utils.valNull(CostPaidBy_1.ToString()))
                 + (CostPaidBy_2 == null ? "" : ", @CostPaidBy_2=" + Utils.valNull(CostPaidBy_2.ToString()))
                 + (LandlordFK_1 == null ? "" : ", @LandlordFK_1=" + Utils.valNull(LandlordFK_1.ToString()))
                 + (LandlordFK_2 == null ? "" : ", @LandlordFK_2=" + Utils.valNull(LandlordFK_2.ToString()))
                 + (LastInspectionFK_1 == null ? "" : ", @LastInspectionFK_1=" + Utils.valNull(LastInspectionFK_1.ToString()))
                 + (LastInspectionFK_2 == null ? "" : ", @LastInspectionFK_2=" + Utils.valNull(LastInspectionFK_2.ToString()))
                 + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false))
                 + (LocationName_1 == null ? "" : ", @LocationName_1=" + Utils.valNull(LocationName_1, false))
                 + (AddressVerified_1 == null ? "" : ", @AddressVerified_1=" + Utils.valNull(AddressVerified_1.ToString()))
                 + (VerifiedBy_1 == null ? "" : ", @VerifiedBy_1=" + Utils.valNull(VerifiedBy_1.ToString()))
                 + (VerifiedBy_2 == null ? "" : ", @VerifiedBy_2=" + Utils.valNull(VerifiedBy_2.ToString()))
                 + (AdjoiningStreets_1 == null ? "" : ", @AdjoiningStreets_1=" + Utils.valNull(AdjoiningStreets_1, false));
        }
        #endif


    }

}
