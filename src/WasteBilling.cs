using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Web;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Table tbWasteBilling PK is EntryID.
	/// </summary>
	#if REPEAT // built in WasteBilling.Mapped.cs
	[Table("tbWasteBilling", Schema = "dbo")]
	#endif
	public partial class WasteBilling
	{	
		// Column names of this table, read by name in DTO.WasteBilling-WhtOnBankInterestRemittance.cs (Field.X.FieldName()).
		public enum Field
		{
		    EntryID,
		    WasteChargeFK,
		    AmountDue,
		    DueDate,
		    WebGUID,
		    IsFullyPaid,
		    CreatedBy,
		    CreatedOn,
		    UpdatedBy,
		    UpdatedOn,
		    IsDeleted,
		    SysRowVersion,
		    SysRef
		}
		//Declare data variables
		private int _EntryID;
		private int _WasteChargeFK;
		private decimal _AmountDue;
		private DateTime _DueDate;
		private string _WebGUID;
		private bool _IsFullyPaid;
		private int? _CreatedBy;
		private DateTime? _CreatedOn;
		private int? _UpdatedBy;
		private DateTime? _UpdatedOn;
		private bool _IsDeleted;
		private long _SysRowVersion;
		private string _JsonResult;
		private static string _ModelName = A.OTWB.B(681488);

		/// <summary>
		/// Foreign keys where this table is the parent.
		/// </summary>
		#if REPEAT // built in WasteBilling.Mapped.cs
		private WasteCharge _WasteChargeWasteChargeFK;
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("WasteChargeFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("WasteBillingWasteChargeFKs")]
		public virtual WasteCharge WasteChargeWasteChargeFK
		{
			get
			{ return _WasteChargeWasteChargeFK ?? (_WasteChargeWasteChargeFK = DTO.WasteCharge(A.OTWB.B(681387) + WasteChargeFK).Result.FirstOrDefault()); }
		}
		#endif

		#if REPEAT // built in WasteBilling.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);            
        }
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);            
        }
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);            
        }
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);            
        }
		#endif
	} 
}
