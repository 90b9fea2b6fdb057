using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	#if REPEAT // built in VehicleOvernightParking.Mapped.cs
	[Table("tbVehicleOvernightParking", Schema="dbo")]
	#endif
	public partial class VehicleOvernightParking
	{
		private VehicleClass VehicleClass;
		private AddressLocation AddressLocation;
		private Currency Currency;
		private Frequency Frequency;
		/// <summary>
		/// Parent ErpWeb.Services.Models.VehicleClass pointed by [VehicleOvernightParking].([VehicleClassFK]) (FK_VehicleOvernightParking_VehicleClass)
		/// </summary>
		/// <returns>Returns the related ErpWeb.Services.Models.VehicleClass</returns>
		#if REPEAT // built in VehicleOvernightParking.Mapped.cs
		[InverseProperty("VehicleOvernightParkingVehicleClassFKs")]
		[ForeignKey("VehicleClassFK")]
		public virtual VehicleClass VehicleClassVehicleClassFK { get { return VehicleClass ?? (VehicleClass = DTO.VehicleClass("SELECT * FROM tbVehicleClass WHERE EntryID = " + this.VehicleClassFK.ToString()).Result.FirstOrDefault()); } }
		#endif
		/// <summary>
		/// Parent ErpWeb.Services.Models.AddressLocation pointed by [VehicleOvernightParking].([AddressLocationFK]) (FK_VehicleOvernightParking_AddressLocation)
		/// </summary>
		/// <returns>Returns the related ErpWeb.Services.Models.AddressLocation</returns>
		#if REPEAT // built in VehicleOvernightParking.Mapped.cs
		[InverseProperty("VehicleOvernightParkingAddressLocationFKs")]
		[ForeignKey("AddressLocationFK")]
		public virtual AddressLocation AddressLocationAddressLocationFK { get { return AddressLocation ?? (AddressLocation = DTO.AddressLocation("SELECT * FROM tbAddressLocation WHERE EntryID = " + this.AddressLocationFK.ToString()).Result.FirstOrDefault()); } }
		#endif
		/// <summary>
		/// Parent ErpWeb.Services.Models.Currency pointed by [VehicleOvernightParking].([CurrencyFK]) (FK_VehicleOvernightParking_Currency)
		/// </summary>
		/// <returns>Returns the related ErpWeb.Services.Models.Currency</returns>
		#if REPEAT // built in VehicleOvernightParking.Mapped.cs
		[InverseProperty("VehicleOvernightParkingCurrencyFKs")]
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK { get { return this.CurrencyFK == null ? null : Currency ?? (Currency = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).Result.FirstOrDefault()); } }
		#endif
		/// <summary>
		/// Parent ErpWeb.Services.Models.Frequency pointed by [VehicleOvernightParking].([FeeFrequencyFK]) (FK_VehicleOvernightParking_Frequency)
		/// </summary>
		/// <returns>Returns the related ErpWeb.Services.Models.Frequency</returns>
		#if REPEAT // built in VehicleOvernightParking.Mapped.cs
		[ForeignKey("FeeFrequencyFK")]
		[InverseProperty("VehicleOvernightParkingFeeFrequencyFKs")]
		public virtual Frequency FrequencyFeeFrequencyFK { get { return Frequency ?? (Frequency = DTO.Frequency("SELECT * FROM tbFrequency WHERE EntryID = " + this.FeeFrequencyFK.ToString()).Result.FirstOrDefault()); } }
		#endif
		/// <summary>
		/// Child ErpWeb.Services.Models.VehicleOvernightParkingFee collection pointed by FK_VehicleOvernightParkingFee_VehicleOvernightParking ([VehicleOvernightParkingFee].([VehicleOvernightParkingFK]))
		/// </summary>
		/// <returns>Returns the related ErpWeb.Services.Models.VehicleOvernightParkingFee collection</returns>
		#if REPEAT // built in VehicleOvernightParking.Mapped.cs
		public virtual async Task<ICollection<VehicleOvernightParkingFee>> VehicleOvernightParkingFeeVehicleOvernightParkingFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.VehicleOvernightParkingFee("SELECT * FROM tbVehicleOvernightParkingFee WHERE VehicleOvernightParkingFK = " + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter) + DTO.OrderBy());
		}
		#endif
		/// <summary>
		/// Builds the command that lists a page of ErpWeb.Services.Models.VehicleOvernightParking
		/// </summary>
		/// <returns>Returns the command text</returns>
		#if REPEAT // built in VehicleOvernightParking.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + "spu_WebSelectDataTablePagination 'dbo.tbVehicleOvernightParking', 'EntryID', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ", '', " + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + "";
		}
		#endif
		/// <summary>
		/// Builds the command that moves to the first ErpWeb.Services.Models.VehicleOvernightParking
		/// </summary>
		/// <returns>Returns the command text</returns>
		#if REPEAT // built in VehicleOvernightParking.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + "spu_WebSelectDataTableFirstLastPreviousNext 'dbo.tbVehicleOvernightParking', 'EntryID', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ", '" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
		#endif
		/// <summary>
		/// Builds the command that moves to the last ErpWeb.Services.Models.VehicleOvernightParking
		/// </summary>
		/// <returns>Returns the command text</returns>
		#if REPEAT // built in VehicleOvernightParking.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + "spu_WebSelectDataTableFirstLastPreviousNext 'dbo.tbVehicleOvernightParking', 'EntryID', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ", '" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
		#endif
		/// <summary>
		/// Builds the command that moves to the previous ErpWeb.Services.Models.VehicleOvernightParking
		/// </summary>
		/// <returns>Returns the command text</returns>
		#if REPEAT // built in VehicleOvernightParking.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + "spu_WebSelectDataTableFirstLastPreviousNext 'dbo.tbVehicleOvernightParking', 'EntryID', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ", '" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
		#endif
		/// <summary>
		/// Builds the command that moves to the next ErpWeb.Services.Models.VehicleOvernightParking
		/// </summary>
		/// <returns>Returns the command text</returns>
		#if REPEAT // built in VehicleOvernightParking.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + "spu_WebSelectDataTableFirstLastPreviousNext 'dbo.tbVehicleOvernightParking', 'EntryID', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ", '" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
		private static string SysDataSP = "sysData.";
		#endif
	}
}
