using System;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class WsRegencyRequestTrans_Search
	{
		#if REPEAT // built in WsRegencyRequestTrans_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? WsRegencyRequestFK_1 { get; set; }
		public int? CustomerFK_1 { get; set; }
		public int? VehicleFK_1 { get; set; }
		public string Status_1 { get; set; }
		public string StatusCode_1 { get; set; }
		public string Message_1 { get; set; }
		public string FirstName_1 { get; set; }
		public string LastName_1 { get; set; }
		public string Mobile_1 { get; set; }
		public string StreetAddress_1 { get; set; }
		public string Lga_1 { get; set; }
		public string AddressState_1 { get; set; }
		public string Occupation_1 { get; set; }
		public string VehicleRegNo_1 { get; set; }
		public string ChassisNo_1 { get; set; }
		public string EngineNo_1 { get; set; }
		public string MeansOfId_1 { get; set; }
		public string MeansOfIdNo_1 { get; set; }
		public string Utility_1 { get; set; }
		public string VehicleManufacturer_1 { get; set; }
		public string VehicleModel_1 { get; set; }
		public string VehicleBodyType_1 { get; set; }
		public string Email_1 { get; set; }
		public DateTime? DOB_1 { get; set; }
		public string Gender_1 { get; set; }
		public short? EngineCapacity_1 { get; set; }
		public short? VehicleYear_1 { get; set; }
		public string VehicleUsage_1 { get; set; }
		public string VehicleColour_1 { get; set; }
		public string InsuredName_1 { get; set; }
		public string AccountType_1 { get; set; }
		public string CompanyName_1 { get; set; }
		public string PolicyType_1 { get; set; }
		public DateTime? PolicyStartDate_1 { get; set; }
		public string PolicyCover_1 { get; set; }
		#endif

		#if REPEAT // built in WsRegencyRequestTrans_Search.Criteria.cs
		public int? EntryID_2 { get; set; }
		public int? WsRegencyRequestFK_2 { get; set; }
		public int? CustomerFK_2 { get; set; }
		public int? VehicleFK_2 { get; set; }
		public string Status_2 { get; set; }
		public string StatusCode_2 { get; set; }
		public string Message_2 { get; set; }
		public string FirstName_2 { get; set; }
		public string LastName_2 { get; set; }
		public string Mobile_2 { get; set; }
		public string StreetAddress_2 { get; set; }
		public string Lga_2 { get; set; }
		public string AddressState_2 { get; set; }
		public string Occupation_2 { get; set; }
		public string VehicleRegNo_2 { get; set; }
		public string ChassisNo_2 { get; set; }
		public string EngineNo_2 { get; set; }
		public string MeansOfId_2 { get; set; }
		public string MeansOfIdNo_2 { get; set; }
		public string Utility_2 { get; set; }
		public string VehicleManufacturer_2 { get; set; }
		public string VehicleModel_2 { get; set; }
		public string VehicleBodyType_2 { get; set; }
		public string Email_2 { get; set; }
		public DateTime? DOB_2 { get; set; }
		public string Gender_2 { get; set; }
		public short? EngineCapacity_2 { get; set; }
		public short? VehicleYear_2 { get; set; }
		public string VehicleUsage_2 { get; set; }
		public string VehicleColour_2 { get; set; }
		public string InsuredName_2 { get; set; }
		public string AccountType_2 { get; set; }
		public string CompanyName_2 { get; set; }
		public string PolicyType_2 { get; set; }
		public DateTime? PolicyStartDate_2 { get; set; }
		public string PolicyCover_2 { get; set; }
		#endif

		private string _SysDataSP = "P_WsRegencyRequestTrans_Search";
		#if REPEAT // built in WsRegencyRequestTrans_Search.Criteria.cs
		public string SysDataSP 
		{
			private get { return this._SysDataSP; }
			set { this._SysDataSP = value; }
		}
		#endif

		public string Search()
		{
			string QueryString = 
				"execute " + SysDataSP
				
				+ "\n" + " @xSysUserEntryID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0")
					+ "\n" + " ,@xSysUserSessionID = " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0")
				
				+ "\n" +  (EntryID_1 != null ? ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "" )
				+ "\n" +  (EntryID_2 != null ? ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "" )
				+ "\n" +  (WsRegencyRequestFK_1 != null ? ",@WsRegencyRequestFK_1 = " + Utils.valNull(WsRegencyRequestFK_1.ToString(), true) : "" )
				+ "\n" +  (WsRegencyRequestFK_2 != null ? ",@WsRegencyRequestFK_2 = " + Utils.valNull(WsRegencyRequestFK_2.ToString(), true) : "" )
				+ "\n" +  (CustomerFK_1 != null ? ",@CustomerFK_1 = " + Utils.valNull(CustomerFK_1.ToString(), true) : "" )
				+ "\n" +  (CustomerFK_2 != null ? ",@CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(), true) : "" )
				+ "\n" +  (VehicleFK_1 != null ? ",@VehicleFK_1 = " + Utils.valNull(VehicleFK_1.ToString(), true) : "" )
				+ "\n" +  (VehicleFK_2 != null ? ",@VehicleFK_2 = " + Utils.valNull(VehicleFK_2.ToString(), true) : "" )
				+ "\n" +  (Status_1 != null ? ",@Status_1 = " + Utils.valNull(Status_1, false) : "" )
				+ "\n" +  (StatusCode_1 != null ? ",@StatusCode_1 = " + Utils.valNull(StatusCode_1, false) : "" )
				+ "\n" +  (Message_1 != null ? ",@Message_1 = " + Utils.valNull(Message_1, false) : "" )
				+ "\n" +  (FirstName_1 != null ? ",@FirstName_1 = " + Utils.valNull(FirstName_1, false) : "" )
				+ "\n" +  (LastName_1 != null ? ",@LastName_1 = " + Utils.valNull(LastName_1, false) : "" )
				+ "\n" +  (Mobile_1 != null ? ",@Mobile_1 = " + Utils.valNull(Mobile_1, false) : "" )
				+ "\n" +  (StreetAddress_1 != null ? ",@StreetAddress_1 = " + Utils.valNull(StreetAddress_1, false) : "" )
				+ "\n" +  (Lga_1 != null ? ",@Lga_1 = " + Utils.valNull(Lga_1, false) : "" )
				+ "\n" +  (AddressState_1 != null ? ",@AddressState_1 = " + Utils.valNull(AddressState_1, false) : "" )
				+ "\n" +  (Occupation_1 != null ? ",@Occupation_1 = " + Utils.valNull(Occupation_1, false) : "" )
				+ "\n" +  (VehicleRegNo_1 != null ? ",@VehicleRegNo_1 = " + Utils.valNull(VehicleRegNo_1, false) : "" )
				+ "\n" +  (ChassisNo_1 != null ? ",@ChassisNo_1 = " + Utils.valNull(ChassisNo_1, false) : "" )
				+ "\n" +  (EngineNo_1 != null ? ",@EngineNo_1 = " + Utils.valNull(EngineNo_1, false) : "" )
				+ "\n" +  (MeansOfId_1 != null ? ",@MeansOfId_1 = " + Utils.valNull(MeansOfId_1, false) : "" )
				+ "\n" +  (MeansOfIdNo_1 != null ? ",@MeansOfIdNo_1 = " + Utils.valNull(MeansOfIdNo_1, false) : "" )
				+ "\n" +  (Utility_1 != null ? ",@Utility_1 = " + Utils.valNull(Utility_1, false) : "" )
				+ "\n" +  (VehicleManufacturer_1 != null ? ",@VehicleManufacturer_1 = " + Utils.valNull(VehicleManufacturer_1, false) : "" )
				+ "\n" +  (VehicleModel_1 != null ? ",@VehicleModel_1 = " + Utils.valNull(VehicleModel_1, false) : "" )
				+ "\n" +  (VehicleBodyType_1 != null ? ",@VehicleBodyType_1 = " + Utils.valNull(VehicleBodyType_1, false) : "" )
				+ "\n" +  (Email_1 != null ? ",@Email_1 = " + Utils.valNull(Email_1, false) : "" )
				+ "\n" +  (DOB_1 != null ? ",@DOB_1 = " + Utils.valNull(Utils.ToDateString(DOB_1)) : "" )
				+ "\n" +  (DOB_2 != null ? ",@DOB_2 = " + Utils.valNull(Utils.ToDateString(DOB_2)) : "" )
				+ "\n" +  (Gender_1 != null ? ",@Gender_1 = " + Utils.valNull(Gender_1, false) : "" )
				+ "\n" +  (EngineCapacity_1 != null ? ",@EngineCapacity_1 = " + Utils.valNull(EngineCapacity_1.ToString(), true) : "" )
				+ "\n" +  (EngineCapacity_2 != null ? ",@EngineCapacity_2 = " + Utils.valNull(EngineCapacity_2.ToString(), true) : "" )
				+ "\n" +  (VehicleYear_1 != null ? ",@VehicleYear_1 = " + Utils.valNull(VehicleYear_1.ToString(), true) : "" )
				+ "\n" +  (VehicleYear_2 != null ? ",@VehicleYear_2 = " + Utils.valNull(VehicleYear_2.ToString(), true) : "" )
				+ "\n" +  (VehicleUsage_1 != null ? ",@VehicleUsage_1 = " + Utils.valNull(VehicleUsage_1, false) : "" )
				+ "\n" +  (VehicleColour_1 != null ? ",@VehicleColour_1 = " + Utils.valNull(VehicleColour_1, false) : "" )
				+ "\n" +  (InsuredName_1 != null ? ",@InsuredName_1 = " + Utils.valNull(InsuredName_1, false) : "" )
				+ "\n" +  (AccountType_1 != null ? ",@AccountType_1 = " + Utils.valNull(AccountType_1, false) : "" )
				+ "\n" +  (CompanyName_1 != null ? ",@CompanyName_1 = " + Utils.valNull(CompanyName_1, false) : "" )
				+ "\n" +  (PolicyType_1 != null ? ",@PolicyType_1 = " + Utils.valNull(PolicyType_1, false) : "" )
				+ "\n" +  (PolicyStartDate_1 != null ? ",@PolicyStartDate_1 = " + Utils.valNull(Utils.ToDateString(PolicyStartDate_1)) : "" )
				+ "\n" +  (PolicyStartDate_2 != null ? ",@PolicyStartDate_2 = " + Utils.valNull(Utils.ToDateString(PolicyStartDate_2)) : "" )
				+ "\n" +  (PolicyCover_1 != null ? ",@PolicyCover_1 = " + Utils.valNull(PolicyCover_1, false) : "" )
	;
			return QueryString;
		}
	}
}
