/*
 * Holds trip search filters as ranges, with each field ending _1 giving a lower bound and the
 * matching _2 field giving an upper bound, and turns the filled bounds into one command string.
 * MVC model binding fills the properties from the request, and the data annotations supply labels,
 * display formats and validation. Search then joins the procedure name from SysDataSP, the current
 * user and session values, and one named argument for each bound that has a value. A bound left
 * empty adds nothing, so only the ranges the user filled in narrow the call.
 */
using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using Commons = ErpWeb.Services;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Trip_Search
	{
		/// <summary>
		/// Prefix of the command text. The trailing space separates the procedure name from the
		/// user entry id that Search appends straight after it. The getter is private, so only code
		/// in this class reads the value, and the Bind attribute on the class excludes it from
		/// model binding, so a posted field with this name does not change it.
		/// </summary>
		public string SysDataSP { private get; set; } = "spCreateTrip ";

		/// <summary>
		/// Lower bound of the EntryID range. RegularExpression checks the value's text against
		/// digits only, so a value such as -5 fails while 0 or 42 passes, and null skips the check
		/// because the bound is optional. Every integer bound has the same rule.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "RouteFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? RouteFK_1 { get; set; }

		[Display(Name = "VehicleFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleFK_1 { get; set; }

		[Display(Name = "DriverFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DriverFK_1 { get; set; }

		/// <summary>
		/// Lower bound of the StartTime range. The dd-MMM-yyyy pattern shows a two-digit day, an
		/// abbreviated month name and a four-digit year, and ApplyFormatInEditMode makes the edit
		/// box use the same pattern. The other date bounds share this format.
		/// </summary>
		[Display(Name = "StartTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? StartTime_1 { get; set; }

		[Display(Name = "EndTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? EndTime_1 { get; set; }

		[Display(Name = "EstimatedStartTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? EstimatedStartTime_1 { get; set; }

		[Display(Name = "EstimatedEndTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? EstimatedEndTime_1 { get; set; }

		/// <summary>
		/// Lower bound of EstimatedDistance. The six-decimal format shows 12.5 as 12.500000, both
		/// on display and in edit mode, and ActualDistance uses the same format.
		/// </summary>
		[Display(Name = "EstimatedDistance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		public decimal? EstimatedDistance_1 { get; set; }

		[Display(Name = "ActualDistance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		public decimal? ActualDistance_1 { get; set; }

		/// <summary>
		/// Lower bound of EstimatedFare. The fare bounds use two decimals, so 12.5 shows as 12.50.
		/// </summary>
		[Display(Name = "EstimatedFare")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? EstimatedFare_1 { get; set; }

		[Display(Name = "ActualFare")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? ActualFare_1 { get; set; }

		/// <summary>
		/// Upper bound of the EntryID range. Each _2 property has the same label as its _1 partner
		/// and a GenericCompare that names that partner with GreaterThanOrEqual and the shown
		/// message. This declares each pair as a from/to range whose end should not be below its
		/// start, so an end of 9 against a start of 10 is out of range.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = "RouteFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "RouteFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? RouteFK_2 { get; set; }

		[Display(Name = "VehicleFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? VehicleFK_2 { get; set; }

		[Display(Name = "DriverFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DriverFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? DriverFK_2 { get; set; }

		[Display(Name = "StartTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "StartTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? StartTime_2 { get; set; }

		[Display(Name = "EndTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "EndTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? EndTime_2 { get; set; }

		[Display(Name = "EstimatedStartTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "EstimatedStartTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? EstimatedStartTime_2 { get; set; }

		[Display(Name = "EstimatedEndTime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "EstimatedEndTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? EstimatedEndTime_2 { get; set; }

		[Display(Name = "EstimatedDistance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "EstimatedDistance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? EstimatedDistance_2 { get; set; }

		[Display(Name = "ActualDistance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ActualDistance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? ActualDistance_2 { get; set; }

		[Display(Name = "EstimatedFare")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "EstimatedFare_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? EstimatedFare_2 { get; set; }

		[Display(Name = "ActualFare")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ActualFare_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? ActualFare_2 { get; set; }

		/// <summary>
		/// Builds the command text from the properties as they are when it is called. It runs no
		/// validation of its own, so call it only after binding and the annotation checks have run.
		/// It does not change any state.
		/// </summary>
		public string Search() 
		{
			// The order is fixed: procedure name, user entry id, a comma, the quoted session id,
			// then one ",@Name=value" pair for each bound where HasValue is true. Both session
			// reads pass "0" as the fallback argument. Integer bounds go through valNull with
			// true, and date bounds are converted by ToDateString and use valNull's one-argument
			// form. Each pair carries its own name, so StartTime coming before DriverFK here does
			// not depend on the order the properties are declared in.
			return SysDataSP +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")+
				"," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+
				(EntryID_1.HasValue ? ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")+
				(EntryID_2.HasValue ? ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")+
				(RouteFK_1.HasValue ? ",@RouteFK_1=" + MyCode.Utils.valNull(RouteFK_1.ToString(), true) : "")+
				(RouteFK_2.HasValue ? ",@RouteFK_2=" + MyCode.Utils.valNull(RouteFK_2.ToString(), true) : "")+
				(VehicleFK_1.HasValue ? ",@VehicleFK_1=" + MyCode.Utils.valNull(VehicleFK_1.ToString(), true) : "")+
				(VehicleFK_2.HasValue ? ",@VehicleFK_2=" + MyCode.Utils.valNull(VehicleFK_2.ToString(), true) : "")+
				(StartTime_1.HasValue ? ",@StartTime_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartTime_1)) : "")+
				(StartTime_2.HasValue ? ",@StartTime_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartTime_2)) : "")+
				(DriverFK_1.HasValue ? ",@DriverFK_1=" + MyCode.Utils.valNull(DriverFK_1.ToString(), true) : "")+
				(DriverFK_2.HasValue ? ",@DriverFK_2=" + MyCode.Utils.valNull(DriverFK_2.ToString(), true) : "")+
				(EndTime_1.HasValue ? ",@EndTime_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndTime_1)) : "")+
				(EndTime_2.HasValue ? ",@EndTime_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndTime_2)) : "")+
				(EstimatedStartTime_1.HasValue ? ",@EstimatedStartTime_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EstimatedStartTime_1)) : "")+
				(EstimatedStartTime_2.HasValue ? ",@EstimatedStartTime_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EstimatedStartTime_2)) : "")+
				(EstimatedEndTime_1.HasValue ? ",@EstimatedEndTime_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EstimatedEndTime_1)) : "")+
				(EstimatedEndTime_2.HasValue ? ",@EstimatedEndTime_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EstimatedEndTime_2)) : "")+
				(EstimatedDistance_1.HasValue ? ",@EstimatedDistance_1=" + MyCode.Utils.valNull(EstimatedDistance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")+
				(EstimatedDistance_2.HasValue ? ",@EstimatedDistance_2=" + MyCode.Utils.valNull(EstimatedDistance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")+
				(ActualDistance_1.HasValue ? ",@ActualDistance_1=" + MyCode.Utils.valNull(ActualDistance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")+
				(ActualDistance_2.HasValue ? ",@ActualDistance_2=" + MyCode.Utils.valNull(ActualDistance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")+
				(EstimatedFare_1.HasValue ? ",@EstimatedFare_1=" + MyCode.Utils.valNull(EstimatedFare_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")+
				(EstimatedFare_2.HasValue ? ",@EstimatedFare_2=" + MyCode.Utils.valNull(EstimatedFare_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")+
				(ActualFare_1.HasValue ? ",@ActualFare_1=" + MyCode.Utils.valNull(ActualFare_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")+
				(ActualFare_2.HasValue ? ",@ActualFare_2=" + MyCode.Utils.valNull(ActualFare_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
		
		}
	}
}
