using System.Globalization;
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

	public partial class VehicleLicenseFee_Search
	{
	    #if REPEAT // built in VehicleLicenseFee_Search.Criteria.cs
	    public VehicleLicenseFee_Search (){
	    }
	    #endif
	    
		
		#if REPEAT // built in VehicleLicenseFee_Search.Criteria.cs
		public string Search() {
			return $"{ SysDataSP }[tbVehicleLicenseFeeSearch]{Utils.GetSessionValue(Sessions.UserEntryID, "")}{Utils.GetSessionValue(Sessions.SessionID, "")}"
			+ $"{(EntryID_1.HasValue ? " and A.[EntryID] >= " + Utils.valNull(EntryID_1.ToString(),true) : "")}"
			+ $"{(EntryID_2.HasValue ? " and A.[EntryID] <= " + Utils.valNull(EntryID_2.ToString(),true) : "")}"
			+ $"{(VehicleClassFK_1.HasValue ? " and A.[VehicleClassFK] >= " + Utils.valNull(VehicleClassFK_1.ToString(),true) : "")}"
			+ $"{(VehicleClassFK_2.HasValue ? " and A.[VehicleClassFK] <= " + Utils.valNull(VehicleClassFK_2.ToString(),true) : "")}"
			+ $"{(LicenseFee_1.HasValue ? " and A.[LicenseFee] >= " + Utils.valNull(LicenseFee_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")}"
			+ $"{(LicenseFee_2.HasValue ? " and A.[LicenseFee] <= " + Utils.valNull(LicenseFee_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")}"
			+ $"{(CurrencyFK_1.HasValue ? " and A.[CurrencyFK] >= " + Utils.valNull(CurrencyFK_1.ToString(),true) : "")}"
			+ $"{(CurrencyFK_2.HasValue ? " and A.[CurrencyFK] <= " + Utils.valNull(CurrencyFK_2.ToString(),true) : "")}"
			+ $"{(FeeFrequencyFK_1.HasValue ? " and A.[FeeFrequencyFK] >= " + Utils.valNull(FeeFrequencyFK_1.ToString(),true) : "")}"
			+ $"{(FeeFrequencyFK_2.HasValue ? " and A.[FeeFrequencyFK] <= " + Utils.valNull(FeeFrequencyFK_2.ToString(),true) : "")}"
			+ $"{(StartDate_1.HasValue ? " and A.[StartDate] >= " + Utils.valNull(Utils.ToDateString(StartDate_1)) : "")}"
			+ $"{(StartDate_2.HasValue ? " and A.[StartDate] <= " + Utils.valNull(Utils.ToDateString(StartDate_2)) : "")}"
			+ $"{(ExpiryDate_1.HasValue ? " and A.[ExpiryDate] >= " + Utils.valNull(Utils.ToDateString(ExpiryDate_1)) : "")}"
			+ $"{(ExpiryDate_2.HasValue ? " and A.[ExpiryDate] <= " + Utils.valNull(Utils.ToDateString(ExpiryDate_2)) : "")}"
			+ $"{(PostingChartFK_1.HasValue ? " and A.[PostingChartFK] >= " + Utils.valNull(PostingChartFK_1.ToString(),true) : "")}"
			+ $"{(PostingChartFK_2.HasValue ? " and A.[PostingChartFK] <= " + Utils.valNull(PostingChartFK_2.ToString(),true) : "")}";
		}
		#endif
		#region Integer.
	    #if REPEAT // built in VehicleLicenseFee_Search.Criteria.cs
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? EntryID_1 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? EntryID_2 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? VehicleClassFK_1 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? VehicleClassFK_2 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? CurrencyFK_1 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? CurrencyFK_2 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? FeeFrequencyFK_1 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? FeeFrequencyFK_2 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? PostingChartFK_1 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? PostingChartFK_2 {get; set;}
	    #endif
		#endregion Integer

		#region Decimal.
	    #if REPEAT // built in VehicleLicenseFee_Search.Criteria.cs
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public decimal? LicenseFee_1 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public decimal? LicenseFee_2 {get; set;}
	    #endif
		#endregion Decimal

		#region DateTime.
	    #if REPEAT // built in VehicleLicenseFee_Search.Criteria.cs
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public DateTime? StartDate_1 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public DateTime? StartDate_2 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public DateTime? ExpiryDate_1 {get; set;}
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public DateTime? ExpiryDate_2 {get; set;}
	    #endif
		#endregion DateTime
    
		#region String.
	    #if REPEAT // built in VehicleLicenseFee_Search.Criteria.cs
	    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	    public string SysDataSP {get;set;} = "sp";
	    #endif
		#endregion String
	}
