/*
 * Holds an optional start and end value for each Vehicle column and turns them into a command
 * string that runs the Vehicle_Search stored procedure. Properties ending in _1 are range starts
 * and those ending in _2 are range ends; data annotations validate them when posted. Search always
 * writes the SysDataSP, user and session arguments first, then appends a named argument only for
 * each filter that holds a value. The Bind attribute keeps MVC model binding from filling
 * SysDataSP from request data, so it stays "Vehicle" unless code assigns it.
 */
using System.Globalization;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VehicleModel_Search
	{
		//-----------------------------------------------------------------------------------
		// Filter for [Vehicle]
		//-----------------------------------------------------------------------------------
		#region VehicleModel_Search

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		/// <summary>
		/// The digits-only pattern also rejects negative numbers: -5 becomes the text "-5", which
		/// fails ^\d+$, while an empty or null value passes.
		/// </summary>
		[Display(Name = "VehicleManufacturerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleManufacturerFK_1 { get; set; }
		[Display(Name = "ModelName")]
		[MaxLength(150)]
		public string ModelName_1 { get; set; }
		[Display(Name = "VehicleMakeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleMakeFK_1 { get; set; }
		[Display(Name = "FuelTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FuelTypeFK_1 { get; set; }
		/// <summary>
		/// In edit mode the value is shown with four decimals, so 12.5 appears as 12.5000.
		/// </summary>
		[Display(Name = "FuelCapacity")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.0000}")]
		[DataType(DataType.Currency)]
		public decimal? FuelCapacity_1 { get; set; }
		[Display(Name = "EngineCapacity")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.0000}")]
		[DataType(DataType.Currency)]
		public decimal? EngineCapacity_1 { get; set; }
		[Display(Name = "KgWeight")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? KgWeight_1 { get; set; }
		/// <summary>
		/// A byte holds only 0 to 255, so a posted count outside that range cannot be stored in
		/// this property.
		/// </summary>
		[Display(Name = "WheelCount")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? WheelCount_1 { get; set; }
		/// <summary>
		/// Prices are shown with two decimals, so 1500 appears as 1500.00.
		/// </summary>
		[Display(Name = "BrandnewPrice")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		[DataType(DataType.Currency)]
		public decimal? BrandnewPrice_1 { get; set; }
		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1 { get; set; }

		/// <summary>
		/// GenericCompare ties this end value to EntryID_1, rejecting an end below the start, such
		/// as start 10 with end 3. The other _2 properties pair with their _1 property in the same
		/// way.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		[Display(Name = "VehicleManufacturerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName="VehicleManufacturerFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? VehicleManufacturerFK_2 { get; set; }
		/// <summary>
		/// Limited to 150 characters, the same as ModelName_1.
		/// </summary>
		[Display(Name = "ModelName")]
		[MaxLength(150)]
		public string ModelName_2 { get; set; }
		[Display(Name = "VehicleMakeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName="VehicleMakeFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? VehicleMakeFK_2 { get; set; }
		[Display(Name = "FuelTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName="FuelTypeFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? FuelTypeFK_2 { get; set; }
		[Display(Name = "FuelCapacity")]
		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.0000}"), GenericCompare(CompareToPropertyName="FuelCapacity_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? FuelCapacity_2 { get; set; }
		[Display(Name = "EngineCapacity")]
		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.0000}"), GenericCompare(CompareToPropertyName="EngineCapacity_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? EngineCapacity_2 { get; set; }
		[Display(Name = "KgWeight")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName="KgWeight_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? KgWeight_2 { get; set; }
		[Display(Name = "WheelCount")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName="WheelCount_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public byte? WheelCount_2 { get; set; }
		[Display(Name = "BrandnewPrice")]
		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}"), GenericCompare(CompareToPropertyName="BrandnewPrice_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? BrandnewPrice_2 { get; set; }
		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName="CurrencyFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CurrencyFK_2 { get; set; }

		string m_SysDataSP = "Vehicle";
		public string SysDataSP
		{
			// Only code inside this class can read the value, and Search is where it does so. Any
			// caller can still assign it.
			private get { return m_SysDataSP; }
			set { m_SysDataSP = value; }
		}

		public string Search()
		{
			// Each added argument starts with its own comma, so the three fixed arguments must
			// stay first and nothing can be placed before @v_SysDataSP without moving that comma.
			// Decimal filters use invariant culture, so 1234.5 is written as "1234.5" and not as
			// "1234,5" under a culture with a comma separator. The integer and byte filters use
			// plain ToString, and their digits do not depend on culture. Numeric values are passed
			// to valNull with true, while SysDataSP and ModelName_1 are passed with false. The
			// session ID goes through SingleQuotesExceptNull, but the user ID is inserted as it is
			// read.
			return "exec Vehicle_Search "
			     + "@v_SysDataSP=" + Utils.valNull(SysDataSP, false)
				 + ",@v_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
				 + ",@v_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
				 + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
				 + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
				 + (VehicleManufacturerFK_1.HasValue ? ",@VehicleManufacturerFK_1=" + Utils.valNull(VehicleManufacturerFK_1.ToString(), true) : "")
				 + (VehicleManufacturerFK_2.HasValue ? ",@VehicleManufacturerFK_2=" + Utils.valNull(VehicleManufacturerFK_2.ToString(), true) : "")
				 + (ModelName_1 != null ? ",@ModelName_1=" + Utils.valNull(ModelName_1, false) : "")
				 + (VehicleMakeFK_1.HasValue ? ",@VehicleMakeFK_1=" + Utils.valNull(VehicleMakeFK_1.ToString(), true) : "")
				 + (VehicleMakeFK_2.HasValue ? ",@VehicleMakeFK_2=" + Utils.valNull(VehicleMakeFK_2.ToString(), true) : "")
				 + (FuelTypeFK_1.HasValue ? ",@FuelTypeFK_1=" + Utils.valNull(FuelTypeFK_1.ToString(), true) : "")
				 + (FuelTypeFK_2.HasValue ? ",@FuelTypeFK_2=" + Utils.valNull(FuelTypeFK_2.ToString(), true) : "")
				 + (FuelCapacity_1.HasValue ? ",@FuelCapacity_1=" + Utils.valNull(FuelCapacity_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				 + (FuelCapacity_2.HasValue ? ",@FuelCapacity_2=" + Utils.valNull(FuelCapacity_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				 + (EngineCapacity_1.HasValue ? ",@EngineCapacity_1=" + Utils.valNull(EngineCapacity_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				 + (EngineCapacity_2.HasValue ? ",@EngineCapacity_2=" + Utils.valNull(EngineCapacity_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				 + (KgWeight_1.HasValue ? ",@KgWeight_1=" + Utils.valNull(KgWeight_1.ToString(), true) : "")
				 + (KgWeight_2.HasValue ? ",@KgWeight_2=" + Utils.valNull(KgWeight_2.ToString(), true) : "")
				 + (WheelCount_1.HasValue ? ",@WheelCount_1=" + Utils.valNull(WheelCount_1.ToString(), true) : "")
				 + (WheelCount_2.HasValue ? ",@WheelCount_2=" + Utils.valNull(WheelCount_2.ToString(), true) : "")
				 + (BrandnewPrice_1.HasValue ? ",@BrandnewPrice_1=" + Utils.valNull(BrandnewPrice_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				 + (BrandnewPrice_2.HasValue ? ",@BrandnewPrice_2=" + Utils.valNull(BrandnewPrice_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				 + (CurrencyFK_1.HasValue ? ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true) : "")
				 + (CurrencyFK_2.HasValue ? ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true) : "")
				;
		}
		#endregion

	}
}
