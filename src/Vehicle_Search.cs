using System.Globalization;
using System;
using System.Data.Common;
using ErpWeb.Services.MyCode;


#pragma warning disable // Disable all warnings

namespace ErpWeb.Services.Models
{
    public partial class Vehicle_Search
	{
		#if REPEAT // built in Vehicle_Search.Criteria.cs
		string SysDataSP = "con8";
		#endif
		
		#if REPEAT // built in Vehicle_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public string ChassisNumber_1 { get; set; }
		public string TagID_1 { get; set; }
		public int? VehicleTypeFK_1 { get; set; }
		public int? VehicleModelFK_1 { get; set; }
		public int? VehicleColorFK_1 { get; set; }
		public bool? IsPrivateUse_1 { get; set; }
		public string RegistrationNumber_1 { get; set; }
		public string EngineNumber_1 { get; set; }
		public short? SeatingCapacity_1 { get; set; }
		public DateTime? DateImported_1 { get; set; }
		public decimal? CifValue_1 { get; set; }
		public int? CurrencyFK_1 { get; set; }
		public int? CustomsDutyFK_1 { get; set; }
		public bool? IsRightHandDrive_1 { get; set; }
		public string Notes_1 { get; set; }
		public short? YearOfManufacture_1 { get; set; }
		public int? ParentFK_1 { get; set; }
		#endif
		
		#if REPEAT // built in Vehicle_Search.Criteria.cs
		public int? EntryID_2 { get; set; }
		public string ChassisNumber_2 { get; set; }
		public string TagID_2 { get; set; }
		public int? VehicleTypeFK_2 { get; set; }
		public int? VehicleModelFK_2 { get; set; }
		public int? VehicleColorFK_2 { get; set; }
		public bool? IsPrivateUse_2 { get; set; }
		public string RegistrationNumber_2 { get; set; }
		public string EngineNumber_2 { get; set; }
		public short? SeatingCapacity_2 { get; set; }
		public DateTime? DateImported_2 { get; set; }
		public decimal? CifValue_2 { get; set; }
		public int? CurrencyFK_2 { get; set; }
		public int? CustomsDutyFK_2 { get; set; }
		public bool? IsRightHandDrive_2 { get; set; }
		public string Notes_2 { get; set; }
		public short? YearOfManufacture_2 { get; set; }
		public int? ParentFK_2 { get; set; }
		#endif
		
/// <summary>
		/// Search 
		/// </summary>
		/// <returns>Result as string.</returns>
		public string  Search()
		{		
		return
        ""
        + @"EXEC " + this.SysDataSP + ".cfVehicle_SearchP " + ""
        + @"@SessionUserStamp = N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
        + @", @SessionDbStamp = N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
        
        + (EntryID_1 == null ? "" :  ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) )
		
        + (EntryID_2 == null ? "" :  ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) )
		
        + (ChassisNumber_1 == null ? "" :  ", @ChassisNumber_1 = " + MyCode.Utils.valNull(ChassisNumber_1) )
		
        + (TagID_1 == null ? "" :  ", @TagID_1 = " + MyCode.Utils.valNull(TagID_1) )
		
        + (VehicleTypeFK_1 == null ? "" :  ", @VehicleTypeFK_1 = " + MyCode.Utils.valNull(VehicleTypeFK_1.ToString(), true) )
		
        + (VehicleTypeFK_2 == null ? "" :  ", @VehicleTypeFK_2 = " + MyCode.Utils.valNull(VehicleTypeFK_2.ToString(), true) )
		
        + (VehicleModelFK_1 == null ? "" :  ", @VehicleModelFK_1 = " + MyCode.Utils.valNull(VehicleModelFK_1.ToString(), true) )
		
        + (VehicleModelFK_2 == null ? "" :  ", @VehicleModelFK_2 = " + MyCode.Utils.valNull(VehicleModelFK_2.ToString(), true) )
		
        + (VehicleColorFK_1 == null ? "" :  ", @VehicleColorFK_1 = " + MyCode.Utils.valNull(VehicleColorFK_1.ToString(), true) )
		
        + (VehicleColorFK_2 == null ? "" :  ", @VehicleColorFK_2 = " + MyCode.Utils.valNull(VehicleColorFK_2.ToString(), true) )
		
        + (IsPrivateUse_1 == null ? "" :  ", @IsPrivateUse_1 = " + MyCode.Utils.valNull(IsPrivateUse_1.ToString(), true) )
		
        + (RegistrationNumber_1 == null ? "" :  ", @RegistrationNumber_1 = " + MyCode.Utils.valNull(RegistrationNumber_1) )
		
        + (EngineNumber_1 == null ? "" :  ", @EngineNumber_1 = " + MyCode.Utils.valNull(EngineNumber_1) )
		
        + (SeatingCapacity_1 == null ? "" :  ", @SeatingCapacity_1 = " + MyCode.Utils.valNull(SeatingCapacity_1.ToString(), true) )
		
        + (SeatingCapacity_2 == null ? "" :  ", @SeatingCapacity_2 = " + MyCode.Utils.valNull(SeatingCapacity_2.ToString(), true) )
		
        + (DateImported_1 == null ? "" :  ", @DateImported_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateImported_1)) )
		
        + (DateImported_2 == null ? "" :  ", @DateImported_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateImported_2)) )
		
        + (CifValue_1 == null ? "" :  ", @CifValue_1 = " + MyCode.Utils.valNull(CifValue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
		
        + (CifValue_2 == null ? "" :  ", @CifValue_2 = " + MyCode.Utils.valNull(CifValue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) )
		
        + (CurrencyFK_1 == null ? "" :  ", @CurrencyFK_1 = " + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) )
		
        + (CurrencyFK_2 == null ? "" :  ", @CurrencyFK_2 = " + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) )
		
        + (CustomsDutyFK_1 == null ? "" :  ", @CustomsDutyFK_1 = " + MyCode.Utils.valNull(CustomsDutyFK_1.ToString(), true) )
		
        + (CustomsDutyFK_2 == null ? "" :  ", @CustomsDutyFK_2 = " + MyCode.Utils.valNull(CustomsDutyFK_2.ToString(), true) )
		
        + (IsRightHandDrive_1 == null ? "" :  ", @IsRightHandDrive_1 = " + MyCode.Utils.valNull(IsRightHandDrive_1.ToString(), true) )
		
        + (Notes_1 == null ? "" :  ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1) )
		
        + (YearOfManufacture_1 == null ? "" :  ", @YearOfManufacture_1 = " + MyCode.Utils.valNull(YearOfManufacture_1.ToString(), true) )
		
        + (YearOfManufacture_2 == null ? "" :  ", @YearOfManufacture_2 = " + MyCode.Utils.valNull(YearOfManufacture_2.ToString(), true) )
		
        + (ParentFK_1 == null ? "" :  ", @ParentFK_1 = " + MyCode.Utils.valNull(ParentFK_1.ToString(), true) )
		
        + (ParentFK_2 == null ? "" :  ", @ParentFK_2 = " + MyCode.Utils.valNull(ParentFK_2.ToString(), true) )
		

		;
		}
	}
}
