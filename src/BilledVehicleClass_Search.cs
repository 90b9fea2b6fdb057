/*
 * Builds the text of a SQL EXEC call for a search. The procedure name is SysDataSP plus "_read".
 * The arguments, in a fixed order, are the session user ID, the quoted session ID, and the bound
 * range filters.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP from binding stops posted form data from replacing the procedure name
	/// that Search builds.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class BilledVehicleClass_Search
	{

		private string _SysDataSP = "xBilledVehicleClass";
		/// <summary>
		/// The getter is private, so only code inside this class, such as Search, can read the
		/// name.
		/// </summary>
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "BilledVehicleClassName")]
		[MaxLength(150)]
		public string BilledVehicleClassName_1 { get; set; }

		[Display(Name = "VehicleClassRate")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public decimal? VehicleClassRate_1 { get; set; }

		/// <summary>
		/// Marks the end of the EntryID range and is checked as greater than or equal to EntryID_1.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "BilledVehicleClassName")]
		[MaxLength(150)]
		public string BilledVehicleClassName_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "VehicleClassRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "VehicleClassRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? VehicleClassRate_2 { get; set; }

		public string Search()
		{
			// With the default name, the text starts "EXEC xBilledVehicleClass_read ". The
			// invariant culture writes 12.5 as "12.5", never "12,5", so a rate cannot add an extra
			// comma to the argument list.
			return "EXEC " + SysDataSP + "_read " +
				Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", " + Utils.valNull(EntryID_1?.ToString(), true) +
				", " + Utils.valNull(EntryID_2?.ToString(), true) +
				", " + Utils.valNull(BilledVehicleClassName_1, false) +
				", " + Utils.valNull(VehicleClassRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
				", " + Utils.valNull(VehicleClassRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
			"";
		}
	}
}
