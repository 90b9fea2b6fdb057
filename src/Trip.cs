using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in Trip.Mapped.cs
	[Table("tbTrip", Schema = "dbo")]
	#endif
	public partial class Trip
	{
		#if REPEAT // built in Trip.Mapped.cs
		public int EntryID { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public int RouteFK { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public int VehicleFK { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public DateTime StartTime { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public int DriverFK { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public DateTime? EndTime { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public DateTime? EstimatedStartTime { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public DateTime? EstimatedEndTime { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public decimal? EstimatedDistance { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public decimal? ActualDistance { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public int? CreatedBy { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public DateTime? CreatedOn { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public int? UpdatedBy { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public DateTime? UpdatedOn { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public bool IsDeleted { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public long SysRowVersion { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public string SysRef { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public decimal? EstimatedFare { get; set; }
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public decimal? ActualFare { get; set; }
		#endif

		#region Inner Model Handles


		#if REPEAT // built in Trip.Mapped.cs
		[ForeignKey("RouteFK")]
		[InverseProperty("TripRouteFKs")]
		public virtual Route RouteRouteFK
		{
			get
			{
				return RouteFK < 1 ? null : _RouteRouteFK ?? (_RouteRouteFK = DTO.Route_X($"SELECT * FROM tbRoute WHERE EntryID = {RouteFK}").FirstOrDefault());
			}
		}
		#endif
		private Route _RouteRouteFK;

		#if REPEAT // built in Trip.Mapped.cs
		[InverseProperty("TripVehicleFKs")]
		[ForeignKey("VehicleFK")]
		public virtual Vehicle VehicleVehicleFK
		{
			get
			{
				return VehicleFK < 1 ? null : _VehicleVehicleFK ?? (_VehicleVehicleFK = DTO.Vehicle_X($"SELECT * FROM tbVehicle WHERE EntryID = {VehicleFK}").FirstOrDefault());
			}
		}
		#endif
		private Vehicle _VehicleVehicleFK;

		#if REPEAT // built in Trip.Mapped.cs
		[InverseProperty("TripDriverFKs")]
		[ForeignKey("DriverFK")]
		public virtual DrivingLicense DrivingLicenseDriverFK
		{
			get
			{
				return DriverFK < 1 ? null : _DrivingLicenseDriverFK ?? (_DrivingLicenseDriverFK = DTO.DrivingLicense_X($"SELECT * FROM tbDrivingLicense WHERE EntryID = {DriverFK}").FirstOrDefault());
			}
		}
		#endif
		private DrivingLicense _DrivingLicenseDriverFK;


		#endregion Inner Model Handles

		#region Model Generation Additon 

		#if REPEAT // built in Trip.Mapped.cs
		public string _ModelName => "Trip";
		public string _TableName => "tbTrip";
		#endif
		public string _SelectSQL
		{
			get
			{
				return @"
		select 
			Row.EntryID,
			Row.RouteFK,
			Row.VehicleFK,
			Row.StartTime,
			Row.DriverFK,
			Row.EndTime,
			Row.EstimatedStartTime,
			Row.EstimatedEndTime,
			Row.EstimatedDistance,
			Row.ActualDistance,
			Row.CreatedBy,
			Row.CreatedOn,
			Row.UpdatedBy,
			Row.UpdatedOn,
			Row.IsDeleted,
			Row.SysRowVersion,
			Row.SysRef,
			Row.EstimatedFare,
			Row.ActualFare
		from 
				[dbo].[tbTrip] Row with (nolock)  where IsDeleted=0  ";
			}
		}

		#if REPEAT // built in Trip.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace(":null", $":\"null\"").Replace("?\u0026", $"?").Replace("\u0026\u0026", $"&");
		}
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(":null", $":\"null\"").Replace("?\u0026", $"?").Replace("&&", "&").Replace("&\"", $"\"").Replace("\":\"", $"\": ");
		}
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return ("?"
				+ (EntryID < 1 ? "" : $"&EntryID={EntryID}")
				+ (RouteFK < 1 ? "" : withParents ? $"&RouteRouteFK={RouteRouteFK.ToStringUrlParameters(withParents)}&" : $"&RouteFK={RouteFK}")
				+ (VehicleFK < 1 ? "" : withParents ? $"&VehicleVehicleFK={VehicleVehicleFK.ToStringUrlParameters(withParents)}&" : $"&VehicleFK={VehicleFK}")
				+ $"&StartTime={StartTime}"
				+ (DriverFK < 1 ? "" : withParents ? $"&DrivingLicenseDriverFK={DrivingLicenseDriverFK.ToStringUrlParameters(withParents)}&" : $"&DriverFK={DriverFK}")
				+ (EndTime is null ? "" : $"&EndTime={EndTime}")
				+ (EstimatedStartTime is null ? "" : $"&EstimatedStartTime={EstimatedStartTime}")
				+ (EstimatedEndTime is null ? "" : $"&EstimatedEndTime={EstimatedEndTime}")
				+ (EstimatedDistance is null ? "" : $"&EstimatedDistance={EstimatedDistance}")
				+ (ActualDistance is null ? "" : $"&ActualDistance={ActualDistance}")
				+ (CreatedBy is null ? "" : $"&CreatedBy={CreatedBy}")
				+ (CreatedOn is null ? "" : $"&CreatedOn={CreatedOn}")
				+ (UpdatedBy is null ? "" : $"&UpdatedBy={UpdatedBy}")
				+ (UpdatedOn is null ? "" : $"&UpdatedOn={UpdatedOn}")
				+ $"&IsDeleted={IsDeleted}"
				+ $"&SysRowVersion={SysRowVersion}"
				+ (string.IsNullOrEmpty(SysRef) ? "" : $"&SysRef={SysRef}")
				+ (EstimatedFare is null ? "" : $"&EstimatedFare={EstimatedFare}")
				+ (ActualFare is null ? "" : $"&ActualFare={ActualFare}")
				+ $""
			);
		}
		#endif

		#if REPEAT // built in Trip.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}
		#endif

		/// <summary>
		/// OneToMany: Trip.EntryID => TripPassengers.TripFK
		/// </summary>
		#if REPEAT // built in Trip.Mapped.cs
		public virtual async Task<ICollection<TripPassengers>> TripPassengersTripFKs(string sqlFilter = "")
		{
			var _ = await DTO.TripPassengers_X($" and Row._TripFK=({EntryID}) {sqlFilter}");
			return _;
		}
		#endif


		/// <summary>
		/// OneToMany: Trip.EntryID => TripRating.TripFK
		/// </summary>
		#if REPEAT // built in Trip.Mapped.cs
		public virtual async Task<ICollection<TripRating>> TripRatingTripFKs(string sqlFilter = "")
		{
			var _ = await DTO.TripRating_X($" and Row._TripFK=({EntryID}) {sqlFilter}");
			return _;
		}
		#endif


		/// <summary>
		/// OneToMany: Trip.EntryID => TripTicket.TripFK
		/// </summary>
		#if REPEAT // built in Trip.Mapped.cs
		public virtual async Task<ICollection<TripTicket>> TripTicketTripFKs(string sqlFilter = "")
		{
			var _ = await DTO.TripTicket_X($" and Row._TripFK=({EntryID}) {sqlFilter}");
			return _;
		}
		#endif


		#region SysDataSP_Wrapper_Methods

		private static string _SysDataSP = "SysDataSP";
		#if REPEAT // built in Trip.Mapped.cs
		public static string SysDataSP => _SysDataSP;
		#endif

		/// <summary>
		/// SysDataSP Wrapper SP:- [dbo].[spf_Trips_Select] Pager!
		/// </summary>
		#if REPEAT // built in Trip.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " 'spf_Trips_Select', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search= " + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		/// SysDataSP Wrapper SP:- [dbo].[spf_Trips_Select] Pager!
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'spf_Trips_Select', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search= " + Utils.valNull(search) + ", @PageNo=1, @PageSize=1, @KeyID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// SysDataSP Wrapper SP:- [dbo].[spf_Trips_Select] Pager!
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'spf_Trips_Select', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search= " + Utils.valNull(search) + ", @PageNo=-1, @PageSize=1, @KeyID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// SysDataSP Wrapper SP:- [dbo].[spf_Trips_Select] Pager!
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'spf_Trips_Select', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search= " + Utils.valNull(search) + ", @PageNo=-9, @PageSize=1, @KeyID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// SysDataSP Wrapper SP:- [dbo].[spf_Trips_Select] Pager!
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'spf_Trips_Select', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search= " + Utils.valNull(search) + ", @PageNo=9, @PageSize=1, @KeyID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		#endregion SysDataSP_Wrapper_Methods


		#endregion Model Generation Additon


	}

	// Trip_Search
	public partial class Trip_Search
	{

		public Trip_Search()
		{
		}

		#if REPEAT // built in Trip_Search.cs
		public int? EntryID_1 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public int? EntryID_2 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public int? RouteFK_1 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public int? RouteFK_2 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public int? VehicleFK_1 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public int? VehicleFK_2 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public DateTime? StartTime_1 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public DateTime? StartTime_2 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public int? DriverFK_1 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public int? DriverFK_2 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public DateTime? EndTime_1 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public DateTime? EndTime_2 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public DateTime? EstimatedStartTime_1 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public DateTime? EstimatedStartTime_2 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public DateTime? EstimatedEndTime_1 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public DateTime? EstimatedEndTime_2 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public decimal? EstimatedDistance_1 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public decimal? EstimatedDistance_2 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public decimal? ActualDistance_1 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public decimal? ActualDistance_2 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public decimal? EstimatedFare_1 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public decimal? EstimatedFare_2 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public decimal? ActualFare_1 { get; set; }
		#endif

		#if REPEAT // built in Trip_Search.cs
		public decimal? ActualFare_2 { get; set; }
		#endif


		#if REPEAT // built in Trip_Search.cs
		public string Search()
		{
			return "EXEC " + Trip.SysDataSP + " 'spf_Trips_Select', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (RouteFK_1.HasValue ? ", @RouteFK_1=" + Utils.valNull(RouteFK_1.ToString(), true) : "") + (RouteFK_2.HasValue ? ", @RouteFK_2=" + Utils.valNull(RouteFK_2.ToString(), true) : "") + (VehicleFK_1.HasValue ? ", @VehicleFK_1=" + Utils.valNull(VehicleFK_1.ToString(), true) : "") + (VehicleFK_2.HasValue ? ", @VehicleFK_2=" + Utils.valNull(VehicleFK_2.ToString(), true) : "") + (StartTime_1.HasValue ? ", @StartTime_1=" + Utils.valNull(Utils.ToDateString(StartTime_1)) : "") + (StartTime_2.HasValue ? ", @StartTime_2=" + Utils.valNull(Utils.ToDateString(StartTime_2)) : "") + (DriverFK_1.HasValue ? ", @DriverFK_1=" + Utils.valNull(DriverFK_1.ToString(), true) : "") + (DriverFK_2.HasValue ? ", @DriverFK_2=" + Utils.valNull(DriverFK_2.ToString(), true) : "") + (EndTime_1.HasValue ? ", @EndTime_1=" + Utils.valNull(Utils.ToDateString(EndTime_1)) : "") + (EndTime_2.HasValue ? ", @EndTime_2=" + Utils.valNull(Utils.ToDateString(EndTime_2)) : "") + (EstimatedStartTime_1.HasValue ? ", @EstimatedStartTime_1=" + Utils.valNull(Utils.ToDateString(EstimatedStartTime_1)) : "") + (EstimatedStartTime_2.HasValue ? ", @EstimatedStartTime_2=" + Utils.valNull(Utils.ToDateString(EstimatedStartTime_2)) : "") + (EstimatedEndTime_1.HasValue ? ", @EstimatedEndTime_1=" + Utils.valNull(Utils.ToDateString(EstimatedEndTime_1)) : "") + (EstimatedEndTime_2.HasValue ? ", @EstimatedEndTime_2=" + Utils.valNull(Utils.ToDateString(EstimatedEndTime_2)) : "") + (EstimatedDistance_1.HasValue ? ", @EstimatedDistance_1=" + Utils.valNull(EstimatedDistance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (EstimatedDistance_2.HasValue ? ", @EstimatedDistance_2=" + Utils.valNull(EstimatedDistance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (ActualDistance_1.HasValue ? ", @ActualDistance_1=" + Utils.valNull(ActualDistance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (ActualDistance_2.HasValue ? ", @ActualDistance_2=" + Utils.valNull(ActualDistance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (EstimatedFare_1.HasValue ? ", @EstimatedFare_1=" + Utils.valNull(EstimatedFare_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (EstimatedFare_2.HasValue ? ", @EstimatedFare_2=" + Utils.valNull(EstimatedFare_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (ActualFare_1.HasValue ? ", @ActualFare_1=" + Utils.valNull(ActualFare_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (ActualFare_2.HasValue ? ", @ActualFare_2=" + Utils.valNull(ActualFare_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
		}
		#endif

	}
	// End Of Class
}
