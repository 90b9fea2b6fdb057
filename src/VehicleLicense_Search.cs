#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS0105 // Duplicate using directive
#pragma warning disable CS0162 // Unreachable code detected
#pragma warning disable CS1591

using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models;

	public partial class VehicleLicense_Search
	{
	    public VehicleLicense_Search (){
	    }
	    
		
		#if REPEAT // built in VehicleLicense_Search.Criteria.cs
		public string Search() {
			return $"{ SysDataSP }[tbVehicleLicenseSearch]{Utils.GetSessionValue(Sessions.UserEntryID, "")}{Utils.GetSessionValue(Sessions.SessionID, "")}"
			+ $"{(EntryID_1.HasValue ? " and A.[EntryID] >= " + Utils.valNull(EntryID_1.ToString(),true) : "")}"
			+ $"{(EntryID_2.HasValue ? " and A.[EntryID] <= " + Utils.valNull(EntryID_2.ToString(),true) : "")}"
			+ $"{(VehicleFK_1.HasValue ? " and B.[VehicleFK] >= " + Utils.valNull(VehicleFK_1.ToString(),true) : "")}"
			+ $"{(VehicleFK_2.HasValue ? " and B.[VehicleFK] <= " + Utils.valNull(VehicleFK_2.ToString(),true) : "")}"
			+ $"{(LicenseStartDate_1.HasValue ? " and B.[LicenseStartDate] >= " + Utils.valNull(Utils.ToDateString(LicenseStartDate_1)) : "")}"
			+ $"{(LicenseStartDate_2.HasValue ? " and B.[LicenseStartDate] <= " + Utils.valNull(Utils.ToDateString(LicenseStartDate_2)) : "")}"
			+ $"{(LicenseExpiryDate_1.HasValue ? " and B.[LicenseExpiryDate] >= " + Utils.valNull(Utils.ToDateString(LicenseExpiryDate_1)) : "")}"
			+ $"{(LicenseExpiryDate_2.HasValue ? " and B.[LicenseExpiryDate] <= " + Utils.valNull(Utils.ToDateString(LicenseExpiryDate_2)) : "")}"
			+ $"{(LicenseNumber_1 != null ? " and B.[LicenseNumber] like " + Utils.valNull(LicenseNumber_1, false) : "")}"
			+ $"{(IssuedBy_1.HasValue ? " and B.[IssuedBy] >= " + Utils.valNull(IssuedBy_1.ToString(),true) : "")}"
			+ $"{(IssuedBy_2.HasValue ? " and B.[IssuedBy] <= " + Utils.valNull(IssuedBy_2.ToString(),true) : "")}"
			+ $"{(BillDetailsFK_1.HasValue ? " and B.[BillDetailsFK] >= " + Utils.valNull(BillDetailsFK_1.ToString(),true) : "")}"
			+ $"{(BillDetailsFK_2.HasValue ? " and B.[BillDetailsFK] <= " + Utils.valNull(BillDetailsFK_2.ToString(),true) : "")}";
		}
		#endif
		#region Integer.
	    #if REPEAT // built in VehicleLicense_Search.Criteria.cs
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? EntryID_1 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? EntryID_2 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? VehicleFK_1 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? VehicleFK_2 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? IssuedBy_1 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? IssuedBy_2 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? BillDetailsFK_1 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? BillDetailsFK_2 {get; set;}
	    #endif
		#endregion Integer

		#region DateTime.
	    #if REPEAT // built in VehicleLicense_Search.Criteria.cs
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public DateTime? LicenseStartDate_1 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public DateTime? LicenseStartDate_2 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public DateTime? LicenseExpiryDate_1 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public DateTime? LicenseExpiryDate_2 {get; set;}
	    #endif
		#endregion DateTime
    
		#region String.
	    #if REPEAT // built in VehicleLicense_Search.Criteria.cs
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string LicenseNumber_1 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	    public string SysDataSP {get;set;} = "sp";
	    #endif
		#endregion String
	}
