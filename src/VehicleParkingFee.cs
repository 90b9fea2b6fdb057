using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web.UI;
namespace ErpWeb.Services.Models
{
	#if REPEAT // built in VehicleParkingFee.Mapped.cs
	[Table("tbVehicleParkingFee", Schema = "dbo")]
	#endif
	public partial class VehicleParkingFee
	{
		private VehicleClass cachedVehicleClass;

		private ParkingLocation cachedParkingLocation;

		private Currency cachedCurrency;

		private Frequency cachedFeeFrequency;

		private static string permissionResources = "";

		[InverseProperty("VehicleParkingFeeVehicleClassFKs")]
		[ForeignKey("VehicleClassFK")]
		public virtual VehicleClass VehicleClassVehicleClassFK
		{
			get
			{
				VehicleClass vehicleClass = this.cachedVehicleClass;
				if (vehicleClass == null)
				{
					vehicleClass = (this.cachedVehicleClass = DTO.VehicleClass("SELECT * FROM tbVehicleClass WHERE EntryID = " + this.VehicleClassFK.ToString()).Result.FirstOrDefault());
				}
				return vehicleClass;
			}
		}

		[InverseProperty("VehicleParkingFeeParkingLocationFKs")]
		[ForeignKey("ParkingLocationFK")]
		public virtual ParkingLocation ParkingLocationParkingLocationFK
		{
			get
			{
				ParkingLocation parkingLocation = this.cachedParkingLocation;
				if (parkingLocation == null)
				{
					parkingLocation = (this.cachedParkingLocation = DTO.ParkingLocation("SELECT * FROM tbParkingLocation WHERE EntryID = " + this.ParkingLocationFK.ToString()).Result.FirstOrDefault());
				}
				return parkingLocation;
			}
		}

		[InverseProperty("VehicleParkingFeeCurrencyFKs")]
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				Currency currency = this.cachedCurrency;
				if (currency == null && this.CurrencyFK != null)
				{
					currency = (this.cachedCurrency = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).Result.FirstOrDefault());
				}
				return currency;
			}
		}

		[InverseProperty("VehicleParkingFeeFeeFrequencyFKs")]
		[ForeignKey("FeeFrequencyFK")]
		public virtual Frequency FrequencyFeeFrequencyFK
		{
			get
			{
				Frequency frequency = this.cachedFeeFrequency;
				if (frequency == null)
				{
					frequency = (this.cachedFeeFrequency = DTO.Frequency("SELECT * FROM tbFrequency WHERE EntryID = " + this.FeeFrequencyFK.ToString()).Result.FirstOrDefault());
				}
				return frequency;
			}
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return string.Concat(new string[]
			{
				SysDataSP,
				".System_SelectPage '",
				Utils.GetSessionValue(Sessions.UserEntryID, ""),
				"', '",
				Utils.GetSessionValue(Sessions.SessionID, ""),
				"', 'Mode=ALL&TableName=",
				Utils.valNull(search),
				"&WhereCon=",
				"&Page=",
				pageNo.ToString(CultureInfo.InvariantCulture),
				"&PageSize=",
				pageSize.ToString(CultureInfo.InvariantCulture),
				"\'"
			});
		}

		public static string RowFirst(int id, string search = "")
		{
			return string.Concat(new string[]
			{
				SysDataSP,
				".System_SelectPage '",
				Utils.GetSessionValue(Sessions.UserEntryID, ""),
				"', '",
				Utils.GetSessionValue(Sessions.SessionID, ""),
				"', 'Mode=ROW_FIRST&TableName=",
				Utils.valNull(search),
				"&WhereCon=",
				"&EntryID=",
				id.ToString(CultureInfo.InvariantCulture),
				"\'"
			});
		}

		public static string RowLast(int id, string search = "")
		{
			return string.Concat(new string[]
			{
				SysDataSP,
				".System_SelectPage '",
				Utils.GetSessionValue(Sessions.UserEntryID, ""),
				"', '",
				Utils.GetSessionValue(Sessions.SessionID, ""),
				"', 'Mode=ROW_LAST&TableName=",
				Utils.valNull(search),
				"&WhereCon=",
				"&EntryID=",
				id.ToString(CultureInfo.InvariantCulture),
				"\'"
			});
		}

		public static string RowPrevious(int id, string search = "")
		{
			return string.Concat(new string[]
			{
				SysDataSP,
				".System_SelectPage '",
				Utils.GetSessionValue(Sessions.UserEntryID, ""),
				"', '",
				Utils.GetSessionValue(Sessions.SessionID, ""),
				"', 'Mode=ROW_PREVIOUS&TableName=",
				Utils.valNull(search),
				"&WhereCon=",
				"&EntryID=",
				id.ToString(CultureInfo.InvariantCulture),
				"\'"
			});
		}

		public static string RowNext(int id, string search = "")
		{
			return string.Concat(new string[]
			{
				SysDataSP,
				".System_SelectPage '",
				Utils.GetSessionValue(Sessions.UserEntryID, ""),
				"', '",
				Utils.GetSessionValue(Sessions.SessionID, ""),
				"', 'Mode=ROW_NEXT&TableName=",
				Utils.valNull(search),
				"&WhereCon=",
				"&EntryID=",
				id.ToString(CultureInfo.InvariantCulture),
				"\'"
			});
		}
	}
}
