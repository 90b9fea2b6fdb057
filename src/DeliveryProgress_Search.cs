using System.Globalization;
namespace ErpWeb.Services.Models {
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	 	using ErpWeb.Services.MyCode;
	using ErpWeb.Services.Models;
	
	public partial class DeliveryProgress_Search {
		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } } private string _SysDataSP = "sp_tbDeliveryProgress_MX";
		public string Search() {
			return @"exec " + SysDataSP 
			    + @" @WebUserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "0") 
			    + @", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "0") 
				+ (!EntryID_1.HasValue ? "" : @", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : @", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (!PickupRequestScheduleFK_1.HasValue ? "" : @", @PickupRequestScheduleFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PickupRequestScheduleFK_1.ToString(), true))
				+ (!PickupRequestScheduleFK_2.HasValue ? "" : @", @PickupRequestScheduleFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PickupRequestScheduleFK_2.ToString(), true))
				+ (!DeliveryActionFK_1.HasValue ? "" : @", @DeliveryActionFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DeliveryActionFK_1.ToString(), true))
				+ (!DeliveryActionFK_2.HasValue ? "" : @", @DeliveryActionFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DeliveryActionFK_2.ToString(), true))
				+ (!ActionOn_1.HasValue ? "" : @", @ActionOn_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActionOn_1)))
				+ (!ActionOn_2.HasValue ? "" : @", @ActionOn_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActionOn_2)))
				+ (!ActionBy_1.HasValue ? "" : @", @ActionBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true))
				+ (!ActionBy_2.HasValue ? "" : @", @ActionBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true))
				+ (!Lat_1.HasValue ? "" : @", @Lat_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!Lat_2.HasValue ? "" : @", @Lat_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!Lng_1.HasValue ? "" : @", @Lng_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!Lng_2.HasValue ? "" : @", @Lng_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!VehicleFK_1.HasValue ? "" : @", @VehicleFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(VehicleFK_1.ToString(), true))
				+ (!VehicleFK_2.HasValue ? "" : @", @VehicleFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(VehicleFK_2.ToString(), true))
				+ (Notes_1 == null ? "" : @", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
				+ (GoogleStreetName_1 == null ? "" : @", @GoogleStreetName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(GoogleStreetName_1, false))
			;

		}
		#endif

		#region schema

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public int? EntryID_2 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public int? PickupRequestScheduleFK_1 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public int? PickupRequestScheduleFK_2 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public int? DeliveryActionFK_1 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public int? DeliveryActionFK_2 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public DateTime? ActionOn_1 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public DateTime? ActionOn_2 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public int? ActionBy_1 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public int? ActionBy_2 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public decimal? Lat_1 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public decimal? Lat_2 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public decimal? Lng_1 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public decimal? Lng_2 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public int? VehicleFK_1 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public int? VehicleFK_2 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public string Notes_1 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public string Notes_2 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public string GoogleStreetName_1 { get; set; }
		#endif

		#if REPEAT // built in DeliveryProgress_Search.Criteria.cs
		public string GoogleStreetName_2 { get; set; }
		#endif


		#endregion
	}
}
