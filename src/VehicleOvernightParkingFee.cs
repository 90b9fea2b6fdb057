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
	#if REPEAT // built in VehicleOvernightParkingFee.Mapped.cs
	[Table("tbVehicleOvernightParkingFee", Schema="dbo")]
	#endif
	public partial class VehicleOvernightParkingFee
	{
		private VehicleOvernightParking VehicleOvernightParking;
		private Customer Customer;
		/// <summary>
		/// Parent ErpWeb.Services.Models.VehicleOvernightParking pointed by [VehicleOvernightParkingFee].([VehicleOvernightParkingFK]) (FK_VehicleOvernightParkingFee_VehicleOvernightParking)
		/// </summary>
		/// <returns>Returns the related ErpWeb.Services.Models.VehicleOvernightParking</returns>
		#if REPEAT // built in VehicleOvernightParkingFee.Mapped.cs
		[ForeignKey("VehicleOvernightParkingFK")]
		[InverseProperty("VehicleOvernightParkingFeeVehicleOvernightParkingFKs")]
		public virtual VehicleOvernightParking VehicleOvernightParkingVehicleOvernightParkingFK { get { return VehicleOvernightParking ?? (VehicleOvernightParking = DTO.VehicleOvernightParking("SELECT * FROM tbVehicleOvernightParking WHERE EntryID = " + this.VehicleOvernightParkingFK.ToString()).Result.FirstOrDefault()); } }
		#endif
		/// <summary>
		/// Parent ErpWeb.Services.Models.Customer pointed by [VehicleOvernightParkingFee].([CustomerFK]) (FK_VehicleOvernightParkingFee_Customer)
		/// </summary>
		/// <returns>Returns the related ErpWeb.Services.Models.Customer</returns>
		#if REPEAT // built in VehicleOvernightParkingFee.Mapped.cs
		[ForeignKey("CustomerFK")]
		[InverseProperty("VehicleOvernightParkingFeeCustomerFKs")]
		public virtual Customer CustomerCustomerFK { get { return Customer ?? (Customer = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID = " + this.CustomerFK.ToString()).Result.FirstOrDefault()); } }
		#endif
		/// <summary>
		/// Child ErpWeb.Services.Models.VehicleOvernightParkingFeeAttachment collection pointed by FK_VehicleOvernightParkingFeeAttachment_VehicleOvernightParkingFee ([VehicleOvernightParkingFeeAttachment].([VehicleOvernightParkingFeeFK]))
		/// </summary>
		/// <returns>Returns the related ErpWeb.Services.Models.VehicleOvernightParkingFeeAttachment collection</returns>
		#if REPEAT // built in VehicleOvernightParkingFee.Mapped.cs
		public virtual async Task<ICollection<VehicleOvernightParkingFeeAttachment>> VehicleOvernightParkingFeeAttachmentVehicleOvernightParkingFeeFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.VehicleOvernightParkingFeeAttachment("SELECT * FROM tbVehicleOvernightParkingFeeAttachment WHERE VehicleOvernightParkingFeeFK = " + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter) + DTO.OrderBy());
		}
		#endif
		/// <summary>
		/// Child ErpWeb.Services.Models.VehicleOvernightParkingFeePayments collection pointed by FK_VehicleOvernightParkingFeePayments_VehicleOvernightParkingFee ([VehicleOvernightParkingFeePayments].([VehicleOvernightParkingFeeFK]))
		/// </summary>
		/// <returns>Returns the related ErpWeb.Services.Models.VehicleOvernightParkingFeePayments collection</returns>
		#if REPEAT // built in VehicleOvernightParkingFee.Mapped.cs
		public virtual async Task<ICollection<VehicleOvernightParkingFeePayments>> VehicleOvernightParkingFeePaymentsVehicleOvernightParkingFeeFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.VehicleOvernightParkingFeePayments("SELECT * FROM tbVehicleOvernightParkingFeePayments WHERE VehicleOvernightParkingFeeFK = " + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter) + DTO.OrderBy());
		}
		#endif
		/// <summary>
		/// Builds the command that lists a page of ErpWeb.Services.Models.VehicleOvernightParkingFee
		/// </summary>
		/// <returns>Returns the command text</returns>
		#if REPEAT // built in VehicleOvernightParkingFee.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + "spu_WebSelectDataTablePagination 'dbo.tbVehicleOvernightParkingFee', 'EntryID', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ", '', " + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + "";
		}
		#endif
		/// <summary>
		/// Builds the command that moves to the first ErpWeb.Services.Models.VehicleOvernightParkingFee
		/// </summary>
		/// <returns>Returns the command text</returns>
		#if REPEAT // built in VehicleOvernightParkingFee.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + "spu_WebSelectDataTableFirstLastPreviousNext 'dbo.tbVehicleOvernightParkingFee', 'EntryID', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ", '" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
		#endif
		/// <summary>
		/// Builds the command that moves to the last ErpWeb.Services.Models.VehicleOvernightParkingFee
		/// </summary>
		/// <returns>Returns the command text</returns>
		#if REPEAT // built in VehicleOvernightParkingFee.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + "spu_WebSelectDataTableFirstLastPreviousNext 'dbo.tbVehicleOvernightParkingFee', 'EntryID', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ", '" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
		#endif
		/// <summary>
		/// Builds the command that moves to the previous ErpWeb.Services.Models.VehicleOvernightParkingFee
		/// </summary>
		/// <returns>Returns the command text</returns>
		#if REPEAT // built in VehicleOvernightParkingFee.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + "spu_WebSelectDataTableFirstLastPreviousNext 'dbo.tbVehicleOvernightParkingFee', 'EntryID', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ", '" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
		#endif
		/// <summary>
		/// Builds the command that moves to the next ErpWeb.Services.Models.VehicleOvernightParkingFee
		/// </summary>
		/// <returns>Returns the command text</returns>
		#if REPEAT // built in VehicleOvernightParkingFee.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + "spu_WebSelectDataTableFirstLastPreviousNext 'dbo.tbVehicleOvernightParkingFee', 'EntryID', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ", '" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
		private static string SysDataSP = "sysData.";
		#endif
	}
}
