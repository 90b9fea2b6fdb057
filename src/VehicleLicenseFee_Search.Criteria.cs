/*
 * Holds range criteria for searching vehicle license fee records and turns them into one string.
 * Each searchable field has a lower bound (_1) and an upper bound (_2), both nullable, with MVC
 * validation attributes that are checked during model binding. Search starts with fixed fragments
 * from CSys.B, the SysDataSP value and two session values. It then appends a fragment and a
 * formatted value for each bound that has a value. Unset bounds add nothing, so an empty form
 * yields only the fixed prefix.
 */
using System.Globalization;
using CSys = A.OTWB;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
[Bind(Exclude = "SysDataSP")]
public partial class VehicleLicenseFee_Search 
{

	/// <summary>
	/// Lower bound of the EntryID range. When it is null, this bound is left out of the Search
	/// string entirely, prefix fragment included.
	/// </summary>
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "EntryID")]
	public int? EntryID_1 { get; set; }
	/// <summary>
	/// Lower bound for VehicleClassFK. Like the other integer bounds, it is appended through
	/// ToString and valNull with the true flag.
	/// </summary>
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "VehicleClassFK")]
	public int? VehicleClassFK_1 { get; set; }
	/// <summary>
	/// Lower fee bound, shown and edited with two decimals, so 7.5 displays as 7.50.
	/// </summary>
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	[Display(Name = "LicenseFee")]
	[DataType(DataType.Currency)]
	public decimal? LicenseFee_1 { get; set; }
	/// <summary>
	/// Lower bound for CurrencyFK. Search appends it after both fee bounds.
	/// </summary>
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "CurrencyFK")]
	public int? CurrencyFK_1 { get; set; }
	/// <summary>
	/// Lower bound for FeeFrequencyFK.
	/// </summary>
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "FeeFrequencyFK")]
	public int? FeeFrequencyFK_1 { get; set; }
	/// <summary>
	/// Lower start-date bound, shown as day, abbreviated month and four-digit year in both display
	/// and edit mode.
	/// </summary>
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[Display(Name = "StartDate")]
	[DataType(DataType.Date)]
	public DateTime? StartDate_1 { get; set; }
	/// <summary>
	/// Lower expiry-date bound, using the same date format as the start date.
	/// </summary>
	[Display(Name = "ExpiryDate")]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public DateTime? ExpiryDate_1 { get; set; }
	/// <summary>
	/// Lower bound for PostingChartFK, the last pair that Search appends.
	/// </summary>
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "PostingChartFK")]
	public int? PostingChartFK_1 { get; set; }
	/// <summary>
	/// Upper EntryID bound. GenericCompare is configured against EntryID_1 with GreaterThanOrEqual,
	/// so a range such as 10 to 5 is set to fail validation with the given message.
	/// </summary>
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "EntryID")]
	[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	public int? EntryID_2 { get; set; }
	/// <summary>
	/// Upper VehicleClassFK bound, compared against VehicleClassFK_1 in the same way.
	/// </summary>
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "VehicleClassFK")]
	[GenericCompare(CompareToPropertyName = "VehicleClassFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	public int? VehicleClassFK_2 { get; set; }
	/// <summary>
	/// Upper fee bound, compared with LicenseFee_1 and formatted like it.
	/// </summary>
	[GenericCompare(CompareToPropertyName = "LicenseFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	[Display(Name = "LicenseFee")]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Currency)]
	public decimal? LicenseFee_2 { get; set; }
	/// <summary>
	/// Upper CurrencyFK bound, paired with CurrencyFK_1.
	/// </summary>
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "CurrencyFK")]
	[GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	public int? CurrencyFK_2 { get; set; }
	[GenericCompare(CompareToPropertyName = "FeeFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "FeeFrequencyFK")]
	public int? FeeFrequencyFK_2 { get; set; }
	/// <summary>
	/// Upper start-date bound, compared against StartDate_1.
	/// </summary>
	[DataType(DataType.Date)]
	[GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[Display(Name = "StartDate")]
	public DateTime? StartDate_2 { get; set; }
	/// <summary>
	/// Upper expiry-date bound, compared against ExpiryDate_1.
	/// </summary>
	[Display(Name = "ExpiryDate")]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[GenericCompare(CompareToPropertyName = "ExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	public DateTime? ExpiryDate_2 { get; set; }
	[GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	[Display(Name = "PostingChartFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? PostingChartFK_2 { get; set; }
	
	#region search related
	/// <summary>
	/// JsonIgnore keeps this value out of JSON output, and the class-level Bind exclusion stops
	/// model binding from setting it from request data. Its getter is private, so only this class
	/// reads it. It starts as CSys.B(665213), and Search places it right after the first fragment.
	/// </summary>
	[JsonIgnore]
	public string SysDataSP { private get; set; } = CSys.B(665213);
	/// <summary>
	/// The parameterless constructor lets the MVC model binder create the instance before it fills
	/// the properties.
	/// </summary>
	public VehicleLicenseFee_Search()
	{
        
	}
	
	/// <summary>
	/// Builds the result purely by string concatenation and does not re-check the validation
	/// attributes. Range rules therefore hold only if the caller has already checked model state.
	/// </summary>
	public string Search() 
	{
	    // The order is fixed: prefix, SysDataSP, user entry ID, session ID, then each field's
	    // lower bound before its upper bound. Fee bounds use InvariantCulture, so 1234.5 becomes
	    // "1234.5" under any server culture. Dates go through ToDateString and call valNull
	    // without the true flag, unlike the numbers. For example, with only EntryID_1 = 3 set, the
	    // result is the prefix followed by CSys.B(16669) and valNull("3", true).
	    var sp = CSys.B(5722) + SysDataSP + 
	             CSys.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, CSys.B(1525)) + 
	             CSys.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, CSys.B(1525)) +
        (EntryID_1.HasValue? CSys.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true): "")
 +
(EntryID_2.HasValue? CSys.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true): "")
 +
(VehicleClassFK_1.HasValue? CSys.B(662832) + ErpWeb.Services.MyCode.Utils.valNull(VehicleClassFK_1.ToString(), true): "")
 +
(VehicleClassFK_2.HasValue? CSys.B(662877) + ErpWeb.Services.MyCode.Utils.valNull(VehicleClassFK_2.ToString(), true): "")
 +
(LicenseFee_1.HasValue? CSys.B(665260) + ErpWeb.Services.MyCode.Utils.valNull(LicenseFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true): "")
 +
(LicenseFee_2.HasValue? CSys.B(665297) + ErpWeb.Services.MyCode.Utils.valNull(LicenseFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true): "")
 +
(CurrencyFK_1.HasValue? CSys.B(190519) + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true): "")
 +
(CurrencyFK_2.HasValue? CSys.B(190556) + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true): "")
 +
(FeeFrequencyFK_1.HasValue? CSys.B(363502) + ErpWeb.Services.MyCode.Utils.valNull(FeeFrequencyFK_1.ToString(), true): "")
 +
(FeeFrequencyFK_2.HasValue? CSys.B(363547) + ErpWeb.Services.MyCode.Utils.valNull(FeeFrequencyFK_2.ToString(), true): "")
 +
(StartDate_1.HasValue? CSys.B(195106) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1)): "")
 +
(StartDate_2.HasValue? CSys.B(195141) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2)): "")
 +
(ExpiryDate_1.HasValue? CSys.B(343441) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpiryDate_1)): "")
 +
(ExpiryDate_2.HasValue? CSys.B(343478) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpiryDate_2)): "")
 +
(PostingChartFK_1.HasValue? CSys.B(17413) + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_1.ToString(), true): "")
 +
(PostingChartFK_2.HasValue? CSys.B(17458) + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_2.ToString(), true): "");
	    
        
		// Returns the assembled string to the caller unchanged.
		return sp;

	} //func
	#endregion
} //class
} //ns
