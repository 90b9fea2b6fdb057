using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	///<Summary>
	///Vehicle Model
	///</Summary>
	[Table("tbVehicleModel", Schema = "dbo")]
	public partial class VehicleModel
	{
		#region Variables
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _VehicleManufacturerFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ModelNameValue;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _VehicleMakeFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _FuelTypeFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _FuelCapacity;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _EngineCapacity;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _KgWeight;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private byte? _WheelCount;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _BrandnewPrice;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CurrencyFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;
		#endregion
		#region DB Properties
		///<Summary>
		///Model Table Name
		///</Summary>
		public string _ModelName { get { return "VehicleModel"; } }
		public string _TableName { get { return "tbVehicleModel"; } }
		public string _SelectSQL { get { return "webAtu_VehicleModelSelect"; } }
		public override string ToString()
        {
			return this.ToStringUrlParameters(false).Replace("&", "~").Replace("?", "").Replace("=", "");
        }
		
		public string ToStringJson(bool withParents = true)
        {
			return this.ToStringUrlParameters(withParents).Replace("&", "~").Replace("?", "").Replace("=", ":").Replace("''", "null").Replace("'", "\"");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" + ""
				+ (this.EntryID < 1 ? "?EntryID=null" : "?EntryID=" + this.EntryID + "")
				+ (this.VehicleManufacturerFK < 1 ? "" : withParents ? "&VehicleManufacturerFK.NoEncode=" + this.VehicleManufacturerVehicleManufacturerFK.ToStringUrlParameters(withParents) + "" : "&VehicleManufacturerFK=" + this.VehicleManufacturerFK + "")
				+ (string.IsNullOrEmpty(this.ModelName) ? "&ModelName=" : "&ModelName=" + ModelName + "")
				+ (!this.VehicleMakeFK.HasValue ? "" : withParents ? "&VehicleMakeFK.NoEncode=" + this.VehicleMakeVehicleMakeFK.ToStringUrlParameters(withParents) + "" : "&VehicleMakeFK=" + this.VehicleMakeFK + "")
				+ (!this.FuelTypeFK.HasValue ? "" : withParents ? "&FuelTypeFK.NoEncode=" + this.FuelTypeFuelTypeFK.ToStringUrlParameters(withParents) + "" : "&FuelTypeFK=" + this.FuelTypeFK + "")
				+ (!this.FuelCapacity.HasValue ? "&FuelCapacity=null" : "&FuelCapacity=" + this.FuelCapacity + "")
				+ (!this.EngineCapacity.HasValue ? "&EngineCapacity=null" : "&EngineCapacity=" + this.EngineCapacity + "")
				+ (!this.KgWeight.HasValue ? "&KgWeight=null" : "&KgWeight=" + this.KgWeight + "")
				+ (!this.WheelCount.HasValue ? "&WheelCount=null" : "&WheelCount=" + this.WheelCount + "")
				+ (!this.BrandnewPrice.HasValue ? "&BrandnewPrice=null" : "&BrandnewPrice=" + this.BrandnewPrice + "")
				+ (!this.CurrencyFK.HasValue ? "" : withParents ? "&CurrencyFK.NoEncode=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "" : "&CurrencyFK=" + this.CurrencyFK + "")
				+ (!this.CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=" + this.CreatedBy + "")
				+ (!this.CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=" + this.CreatedOn + "")
				+ (!this.UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=" + this.UpdatedBy + "")
				+ (!this.UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=" + this.UpdatedOn + "")
				+ "&IsDeleted=" + this.IsDeleted + ""
				+ "&SysRowVersion=" + this.SysRowVersion + ""
				+ (string.IsNullOrEmpty(this.SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + "")
				+ "&sys.NoUpper=1";
		}

		public string ToStringUrl()
        {
			return this.ToStringUrlParameters(false).Replace("?", "").Replace("&sys.NoUpper=1", "");
        }

		// <summary>
		/// BilledVehicleItem where [tbBilledVehicleItem].[VehicleModelFK] = EntryID
		/// </summary>
		public virtual async Task<ICollection<BilledVehicleItem>> BilledVehicleItemVehicleModelFKs(String sqlFilter = "")
		{
			return (DTO.BilledVehicleItem_X("SELECT * FROM tbBilledVehicleItem WHERE VehicleModelFK=" + EntryID + " AND (" + sqlFilter + ")"));
		}

		// <summary>
		/// Vehicle where [tbVehicle].[VehicleModelFK] = EntryID
		/// </summary>
		public virtual async Task<ICollection<Vehicle>> VehicleVehicleModelFKs(String sqlFilter = "")
		{
			return (DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE VehicleModelFK=" + EntryID + " AND (" + sqlFilter + ")"));
		}

		// <summary>
		/// VehicleRegistrationRate where [tbVehicleRegistrationRate].[VehicleModelFK] = EntryID
		/// </summary>
		public virtual async Task<ICollection<VehicleRegistrationRate>> VehicleRegistrationRateVehicleModelFKs(String sqlFilter = "")
		{
			return (DTO.VehicleRegistrationRate_X("SELECT * FROM tbVehicleRegistrationRate WHERE VehicleModelFK=" + EntryID + " AND (" + sqlFilter + ")"));
		}

		private VehicleManufacturer _VehicleManufacturerVehicleManufacturerFK;
		/// <summary>
		/// Parent TABLE is tbVehicleManufacturer
		/// </summary>
		[ForeignKey("VehicleManufacturerFK")]
		[InverseProperty("VehicleModelVehicleManufacturerFKs")]
		public virtual VehicleManufacturer VehicleManufacturerVehicleManufacturerFK
		{
			get
			{
				if (this.VehicleManufacturerFK < 1) return null;
				return this._VehicleManufacturerVehicleManufacturerFK ?? (this._VehicleManufacturerVehicleManufacturerFK = DTO.VehicleManufacturer_X("SELECT * FROM tbVehicleManufacturer WHERE EntryID=" + this.VehicleManufacturerFK + "").FirstOrDefault());
			}
		}

		private VehicleMake _VehicleMakeVehicleMakeFK;
		/// <summary>
		/// Parent TABLE is tbVehicleMake
		/// </summary>
		[ForeignKey("VehicleMakeFK")]
		[InverseProperty("VehicleModelVehicleMakeFKs")]
		public virtual VehicleMake VehicleMakeVehicleMakeFK
		{
			get
			{
				if (!this.VehicleMakeFK.HasValue) return null;
				return this._VehicleMakeVehicleMakeFK ?? (this._VehicleMakeVehicleMakeFK = DTO.VehicleMake_X("SELECT * FROM tbVehicleMake WHERE EntryID=" + this.VehicleMakeFK + "").FirstOrDefault());
			}
		}

		private FuelType _FuelTypeFuelTypeFK;
		/// <summary>
		/// Parent TABLE is tbFuelType
		/// </summary>
		[ForeignKey("FuelTypeFK")]
		[InverseProperty("VehicleModelFuelTypeFKs")]
		public virtual FuelType FuelTypeFuelTypeFK
		{
			get
			{
				if (!this.FuelTypeFK.HasValue) return null;
				return this._FuelTypeFuelTypeFK ?? (this._FuelTypeFuelTypeFK = DTO.FuelType_X("SELECT * FROM tbFuelType WHERE EntryID=" + this.FuelTypeFK + "").FirstOrDefault());
			}
		}

		private Currency _CurrencyCurrencyFK;
		/// <summary>
		/// Parent TABLE is tbCurrency
		/// </summary>
		[ForeignKey("CurrencyFK")]
		[InverseProperty("VehicleModelCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				if (!this.CurrencyFK.HasValue) return null;
				return this._CurrencyCurrencyFK ?? (this._CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + this.CurrencyFK + "").FirstOrDefault());
			}
		}

		#endregion
		public static string ALL(String search = "", int pageNo = 1, int pageSize = 25) { return "WebAtu_VehicleModelAll '" + SysDataSP + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowFirst(int id, String search = "") { return "WebAtu_VehicleModelAll '" + SysDataSP + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 0, null, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowLast(int id, String search = "") { return "WebAtu_VehicleModelAll '" + SysDataSP + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 1, null, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id, String search = "") { return "WebAtu_VehicleModelAll '" + SysDataSP + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 0, null, -1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowNext(int id, String search = "") { return "WebAtu_VehicleModelAll '" + SysDataSP + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 0, null, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public decimal? BrandnewPrice { get { return _BrandnewPrice; } set { _BrandnewPrice = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
		public decimal? EngineCapacity { get { return _EngineCapacity; } set { _EngineCapacity = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public decimal? FuelCapacity { get { return _FuelCapacity; } set { _FuelCapacity = value; } }
		public int? FuelTypeFK { get { return _FuelTypeFK; } set { _FuelTypeFK = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public int? KgWeight { get { return _KgWeight; } set { _KgWeight = value; } }
		public string ModelName { get; set; }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public int? VehicleMakeFK { get { return _VehicleMakeFK; } set { _VehicleMakeFK = value; } }
		public int VehicleManufacturerFK { get { return _VehicleManufacturerFK; } set { _VehicleManufacturerFK = value; } }
		public byte? WheelCount { get { return _WheelCount; } set { _WheelCount = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}

	/// <summary>
	/// Search VehicleModel
	/// </summary>
	public partial class VehicleModel_Search
	{
		#region Variables
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _VehicleManufacturerFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _VehicleManufacturerFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ModelName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ModelName_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _VehicleMakeFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _VehicleMakeFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _FuelTypeFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _FuelTypeFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _FuelCapacity_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _FuelCapacity_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _EngineCapacity_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _EngineCapacity_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _KgWeight_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _KgWeight_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private byte? _WheelCount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private byte? _WheelCount_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _BrandnewPrice_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _BrandnewPrice_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CurrencyFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CurrencyFK_2;
		#endregion
		#if REPEAT // built in VehicleModel_Search.cs
		public string Search()
        {
			return "WebAtu_VehicleModelSearch '" + SysDataSP + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" + (EntryID_1.HasValue ? ", " + Utils.valNull(EntryID_1.ToString(), withComma:true) : "") + (EntryID_2.HasValue ? ", " + Utils.valNull(EntryID_2.ToString(), withComma:true) : "") + (VehicleManufacturerFK_1.HasValue ? ", " + Utils.valNull(VehicleManufacturerFK_1.ToString(), withComma:true) : "") + (VehicleManufacturerFK_2.HasValue ? ", " + Utils.valNull(VehicleManufacturerFK_2.ToString(), withComma:true) : "") + (ModelName_1 == null ? "" : ", " + Utils.valNull(ModelName_1, withComma:false)) + (VehicleMakeFK_1.HasValue ? ", " + Utils.valNull(VehicleMakeFK_1.ToString(), withComma:true) : "") + (VehicleMakeFK_2.HasValue ? ", " + Utils.valNull(VehicleMakeFK_2.ToString(), withComma:true) : "") + (FuelTypeFK_1.HasValue ? ", " + Utils.valNull(FuelTypeFK_1.ToString(), withComma:true) : "") + (FuelTypeFK_2.HasValue ? ", " + Utils.valNull(FuelTypeFK_2.ToString(), withComma:true) : "") + (FuelCapacity_1.HasValue ? ", " + Utils.valNull(FuelCapacity_1.ToString(), withComma:true) : "") + (FuelCapacity_2.HasValue ? ", " + Utils.valNull(FuelCapacity_2.ToString(), withComma:true) : "") + (EngineCapacity_1.HasValue ? ", " + Utils.valNull(EngineCapacity_1.ToString(), withComma:true) : "") + (EngineCapacity_2.HasValue ? ", " + Utils.valNull(EngineCapacity_2.ToString(), withComma:true) : "") + (KgWeight_1.HasValue ? ", " + Utils.valNull(KgWeight_1.ToString(), withComma:true) : "") + (KgWeight_2.HasValue ? ", " + Utils.valNull(KgWeight_2.ToString(), withComma:true) : "") + (WheelCount_1.HasValue ? ", " + Utils.valNull(WheelCount_1.ToString(), withComma:true) : "") + (WheelCount_2.HasValue ? ", " + Utils.valNull(WheelCount_2.ToString(), withComma:true) : "") + (BrandnewPrice_1.HasValue ? ", " + Utils.valNull(BrandnewPrice_1.ToString(), withComma:true) : "") + (BrandnewPrice_2.HasValue ? ", " + Utils.valNull(BrandnewPrice_2.ToString(), withComma:true) : "") + (CurrencyFK_1.HasValue ? ", " + Utils.valNull(CurrencyFK_1.ToString(), withComma:true) : "") + (CurrencyFK_2.HasValue ? ", " + Utils.valNull(CurrencyFK_2.ToString(), withComma:true) : "");
        }
		#endif
	}
}
