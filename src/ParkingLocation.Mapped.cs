using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	[Table("tbParkingLocation", Schema = "dbo")]
	public partial class ParkingLocation 
	{
		public ParkingLocation()
		{
		}

		[Display(Name="Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key()]
		public int EntryID {get; set;}

		[Display(Name="Address Location")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required()]
		[ForeignKey("AddressLocationAddressLocationFK")]
		public int AddressLocationFK { get; set; }

		[Display(Name="Parking Capacity")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required()]
		public int ParkingCapacity {get; set;}

		[Display(Name="Toilet Available?")]
		[Required()]
		public bool IsToiletAvailable {get; set;}

		[Display(Name="Restaurant Available?")]
		[Required()]
		public bool IsRestaurantAvailable {get; set;}

		[Display(Name="Shopping Available?")]
		[Required()]
		public bool IsShoppingAvailable {get; set;}

		[Display(Name="Fuel Station?")]
		[Required()]
		public bool IsFuelStation {get; set;}

		[Display(Name="Closing Date")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? ClosingDate {get; set;}

		[Display(Name="Closing Time")]
		[DataType(DataType.DateTime)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode=true)]
		public DateTime? ClosingTime {get; set;}

		[Display(Name="Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy {get; set;}

		[Display(Name="Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? CreatedOn {get; set;}

		[Display(Name="Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy {get; set;}

		[Display(Name="Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? UpdatedOn {get; set;}

		[Required()]
		[Display(Name="Deleted?")]
		public bool IsDeleted {get; set;}

		[Display(Name="Sys Row Version")]
		[HiddenInput()]
		public long SysRowVersion {get; set;}

		[Display(Name="Sys Ref")]
		[MaxLength(150)]
		public string SysRef {get; set;}

		#if REPEAT // built in ParkingLocation.cs
		public string _ModelName { get { return "ParkingLocation"; } }
		public string _TableName { get { return "tbParkingLocation"; } }
		public string _SelectSQL { get { return "SELECT EntryID, AddressLocationFK, ParkingCapacity, IsToiletAvailable, IsRestaurantAvailable, IsShoppingAvailable, IsFuelStation, ClosingDate, ClosingTime, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbParkingLocation"; } }
		#endif

		#if REPEAT // built in ParkingLocation.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", ": ").Replace("'", "");
		}
		#endif

		#if REPEAT // built in ParkingLocation.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ", ").Replace("=", ": ").Replace("'0'", "0").Replace("'True'", "true").Replace("'False'", "false").Replace("'", "\"") + "}";
		}
		#endif

		#if REPEAT // built in ParkingLocation.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" +
				(EntryID < 1 ? "EntryID=" : "EntryID='" + EntryID.ToString() + "'") +
				(AddressLocationFK < 1 ? "" :  withParents ? "&AddressLocation=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "}" : "&AddressLocationFK='" + AddressLocationFK.ToString() + "'") +
				(ParkingCapacity < 1 ? "&ParkingCapacity=" : "&ParkingCapacity='" + ParkingCapacity.ToString() + "'") +
				"&IsToiletAvailable='" + IsToiletAvailable.ToString() +
				"'&IsRestaurantAvailable='" + IsRestaurantAvailable.ToString() +
				"'&IsShoppingAvailable='" + IsShoppingAvailable.ToString() +
				"'&IsFuelStation='" + IsFuelStation.ToString() + "'" +
				(ClosingDate == null ? "&ClosingDate=" : "&ClosingDate='" + ClosingDate.ToString() + "'") +
				(ClosingTime == null ? "&ClosingTime=" : "&ClosingTime='" + ClosingTime.ToString() + "'") +
				(CreatedBy == null ? "&CreatedBy=" : "&CreatedBy='" + CreatedBy.ToString() + "'") +
				(CreatedOn == null ? "&CreatedOn=" : "&CreatedOn='" + CreatedOn.ToString() + "'") +
				(UpdatedBy == null ? "&UpdatedBy=" : "&UpdatedBy='" + UpdatedBy.ToString() + "'") +
				(UpdatedOn == null ? "&UpdatedOn=" : "&UpdatedOn='" + UpdatedOn.ToString() + "'") +
				"&IsDeleted='" + IsDeleted.ToString()  +
				"'&SysRowVersion='" + SysRowVersion.ToString() + "'" +
				(string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef='" + SysRef + "'");
		}
		#endif

		#if REPEAT // built in ParkingLocation.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("'", "");
		}
		#endif

		#region navigation properties

		public virtual async Task<ICollection<ParkingAttendant>> ParkingAttendantParkingLocationFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " AND " + sqlFilter; };
			return await DTO.ParkingAttendant(new ParkingAttendant()._SelectSQL + " WHERE ParkingLocationFK = " + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY EntryID"));
		}

		public virtual async Task<ICollection<ParkingLocationAttachment>> ParkingLocationAttachmentParkingLocationFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " AND " + sqlFilter; };
			return await DTO.ParkingLocationAttachment(new ParkingLocationAttachment()._SelectSQL + " WHERE ParkingLocationFK = " + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY EntryID"));
		}

		public virtual async Task<ICollection<ParkingLocationOwner>> ParkingLocationOwnerParkingLocationFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " AND " + sqlFilter; };
			return await DTO.ParkingLocationOwner(new ParkingLocationOwner()._SelectSQL + " WHERE ParkingLocationFK = " + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY EntryID"));
		}

		public virtual async Task<ICollection<ParkingLocationSplit>> ParkingLocationSplitParkingLocationFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " AND " + sqlFilter; };
			return await DTO.ParkingLocationSplit(new ParkingLocationSplit()._SelectSQL + " WHERE ParkingLocationFK = " + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY EntryID"));
		}

		public virtual async Task<ICollection<ParkingReservation>> ParkingReservationParkingLocationFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " AND " + sqlFilter; };
			return await DTO.ParkingReservation(new ParkingReservation()._SelectSQL + " WHERE ParkingLocationFK = " + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY EntryID"));
		}

		public virtual async Task<ICollection<ParkingZoneCoverage>> ParkingZoneCoverageParkingLocationFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " AND " + sqlFilter; };
			return await DTO.ParkingZoneCoverage(new ParkingZoneCoverage()._SelectSQL + " WHERE ParkingLocationFK = " + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY EntryID"));
		}

		public virtual async Task<ICollection<VehicleParking>> VehicleParkingParkingLocationFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " AND " + sqlFilter; };
			return await DTO.VehicleParking(new VehicleParking()._SelectSQL + " WHERE ParkingLocationFK = " + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY EntryID"));
		}

		public virtual async Task<ICollection<VehicleParkingRate>> VehicleParkingRateParkingLocationFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " AND " + sqlFilter; };
			return await DTO.VehicleParkingRate(new VehicleParkingRate()._SelectSQL + " WHERE ParkingLocationFK = " + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY EntryID"));
		}

		private AddressLocation _addressLocation;
		#if REPEAT // built in ParkingLocation.cs
		[InverseProperty("ParkingLocationAddressLocationFKs")]
		[ForeignKey("AddressLocationFK")]
		public virtual AddressLocation AddressLocationAddressLocationFK { get { return AddressLocationFK < 1 ? null : _addressLocation == null ? _addressLocation = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + AddressLocationFK.ToString()).FirstOrDefault() : _addressLocation; } }
		#endif
		#endregion
		#region data section

		public static string SysDataSP { private get; set; } = "sp_DataSource";

		private static string QuoteLiteral(string value) { return value == null ? null : value.Replace("'", "''"); }

		#if REPEAT // built in ParkingLocation.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXECUTE " + SysDataSP + " 'ALL', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + QuoteLiteral(search).valNull() + ", '" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "', '" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; }
		#endif

		#if REPEAT // built in ParkingLocation.cs
		public static string RowFirst(int id, string search = "") { return "EXECUTE " + SysDataSP + " 'FIRST', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + QuoteLiteral(search).valNull() + ", '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; }
		#endif

		#if REPEAT // built in ParkingLocation.cs
		public static string RowLast(int id, string search = "") { return "EXECUTE " + SysDataSP + " 'LAST', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + QuoteLiteral(search).valNull() + ", '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; }
		#endif

		#if REPEAT // built in ParkingLocation.cs
		public static string RowPrevious(int id, string search = "") { return "EXECUTE " + SysDataSP + " 'PREVIOUS', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + QuoteLiteral(search).valNull() + ", '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; }
		#endif

		#if REPEAT // built in ParkingLocation.cs
		public static string RowNext(int id, string search = "") { return "EXECUTE " + SysDataSP + " 'NEXT', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + QuoteLiteral(search).valNull() + ", '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; }
		#endif
		#endregion

	}
}
