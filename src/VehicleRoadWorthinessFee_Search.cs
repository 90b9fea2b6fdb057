/*
 * Holds a range search over vehicle road-worthiness fee records and turns it into the text of a
 * stored procedure call. Each filter comes as a pair: the _1 property is the lower bound and the
 * _2 property is the upper bound. Each _2 property carries a GenericCompare attribute pointing at
 * its _1 partner, with a message requiring the end not to be below the start. Search checks the
 * procedure name and adds the caller's session user and session IDs. It then appends a named
 * parameter for each bound that is set and skips null ones, so the procedure receives only the
 * filters the user filled in.
 */
using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Holds the fields we will use for searching for VehicleRoadWorthinessFee_Search records
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class VehicleRoadWorthinessFee_Search
	{
		/// <summary>
		/// Lower bound of the entry ID range, limited by the regex to digits only.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }


		[Display(Name = "VehicleClassFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleClassFK_1 { get; set; }


		/// <summary>
		/// Lower fee bound, shown with two decimals; Search passes it to the procedure in
		/// invariant-culture form.
		/// </summary>
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}",
			ApplyFormatInEditMode = true)]
		[Display(Name = "RoadWorthinessFee")]
		public decimal? RoadWorthinessFee_1 { get; set; }


		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1 { get; set; }


		[Display(Name = "FeeFrequencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FeeFrequencyFK_1 { get; set; }


		/// <summary>
		/// Lower start-date bound, shown and edited as a two-digit day, an abbreviated month and a
		/// four-digit year.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",
			ApplyFormatInEditMode = true)]
		[Display(Name = "StartDate")]
		public DateTime? StartDate_1 { get; set; }


		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",
			ApplyFormatInEditMode = true)]
		[Display(Name = "ExpiryDate")]
		public DateTime? ExpiryDate_1 { get; set; }


		[Display(Name = "PostingChartFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartFK_1 { get; set; }


		/// <summary>
		/// Upper bound of the entry ID range. GenericCompare ties it to EntryID_1 with the
		/// greater-than-or-equal operator, so a range such as 10 to 3 is meant to be reported with
		/// the end-before-start message.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[GenericCompare(CompareToPropertyName = "EntryID_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }


		[Display(Name = "VehicleClassFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[GenericCompare(CompareToPropertyName = "VehicleClassFK_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? VehicleClassFK_2 { get; set; }


		/// <summary>
		/// Upper fee bound, compared against RoadWorthinessFee_1 in the same way as the integer
		/// pairs.
		/// </summary>
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}",
			ApplyFormatInEditMode = true)]
		[Display(Name = "RoadWorthinessFee")]

		[GenericCompare(CompareToPropertyName = "RoadWorthinessFee_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? RoadWorthinessFee_2 { get; set; }


		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[GenericCompare(CompareToPropertyName = "CurrencyFK_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CurrencyFK_2 { get; set; }


		[Display(Name = "FeeFrequencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[GenericCompare(CompareToPropertyName = "FeeFrequencyFK_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? FeeFrequencyFK_2 { get; set; }


		/// <summary>
		/// Upper start-date bound, compared against StartDate_1 so that the end of the date window
		/// is not before its start.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",
			ApplyFormatInEditMode = true)]
		[Display(Name = "StartDate")]

		[GenericCompare(CompareToPropertyName = "StartDate_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? StartDate_2 { get; set; }


		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",
			ApplyFormatInEditMode = true)]
		[Display(Name = "ExpiryDate")]

		[GenericCompare(CompareToPropertyName = "ExpiryDate_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? ExpiryDate_2 { get; set; }


		[Display(Name = "PostingChartFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

		[GenericCompare(CompareToPropertyName = "PostingChartFK_1",
			OperatorName = GenericCompareOperator.GreaterThanOrEqual,
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PostingChartFK_2 { get; set; }


		/// <summary>
		/// Name of the procedure that Search calls. The class-level Bind attribute excludes it from
		/// MVC model binding, so posted form values do not set it. The getter is private, and any
		/// value assigned in code still passes through ProcedureName.
		/// </summary>
		public string SysDataSP { private get; set; } = "dbo.spVehicleRoadWorthinessFee_Search";

		/// <summary>
		/// Returns the name unchanged only if it is non-null and made solely of word characters,
		/// dots and square brackets, such as "dbo.spVehicleRoadWorthinessFee_Search" or
		/// "[dbo].[spX]". A name with a space or a semicolon throws ArgumentException before any
		/// text is built.
		/// </summary>
		private static string ProcedureName(string name)
		{
			if (name == null || !Regex.IsMatch(name, @"^[\w\.\[\]]+$"))
				throw new ArgumentException("Invalid stored procedure name.");
			return name;
		}

		public String Search()
		{
			// With only EntryID_1 = 5 and RoadWorthinessFee_2 = 12.5 set, the result is the
			// procedure name, then the session parameters, then ", @EntryID_1 = " plus
			// Utils.valNull("5", true), then ", @RoadWorthinessFee_2 = " plus
			// Utils.valNull("12.5", true). The invariant culture keeps the decimal point even
			// where the current culture uses a comma. Dates go through Utils.ToDateString and call
			// valNull without the second argument.
			return ProcedureName(SysDataSP)
				 + " @CallingSessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, Constants.Numeric)
				 + ", @CallingSessionID = " + Utils.GetSessionValue(Sessions.SessionID, Constants.Numeric)
				 + (EntryID_1 == null ? "" : (", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)))
				 + (EntryID_2 == null ? "" : (", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)))
				 + (VehicleClassFK_1 == null ? "" : (", @VehicleClassFK_1 = " + Utils.valNull(VehicleClassFK_1.ToString(), true)))
				 + (VehicleClassFK_2 == null ? "" : (", @VehicleClassFK_2 = " + Utils.valNull(VehicleClassFK_2.ToString(), true)))
				 + (RoadWorthinessFee_1 == null ? "" : (", @RoadWorthinessFee_1 = " + Utils.valNull(RoadWorthinessFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
				 + (RoadWorthinessFee_2 == null ? "" : (", @RoadWorthinessFee_2 = " + Utils.valNull(RoadWorthinessFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
				 + (CurrencyFK_1 == null ? "" : (", @CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true)))
				 + (CurrencyFK_2 == null ? "" : (", @CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true)))
				 + (FeeFrequencyFK_1 == null ? "" : (", @FeeFrequencyFK_1 = " + Utils.valNull(FeeFrequencyFK_1.ToString(), true)))
				 + (FeeFrequencyFK_2 == null ? "" : (", @FeeFrequencyFK_2 = " + Utils.valNull(FeeFrequencyFK_2.ToString(), true)))
				 + (StartDate_1 == null ? "" : (", @StartDate_1 = " + Utils.valNull(Utils.ToDateString(StartDate_1))))
				 + (StartDate_2 == null ? "" : (", @StartDate_2 = " + Utils.valNull(Utils.ToDateString(StartDate_2))))
				 + (ExpiryDate_1 == null ? "" : (", @ExpiryDate_1 = " + Utils.valNull(Utils.ToDateString(ExpiryDate_1))))
				 + (ExpiryDate_2 == null ? "" : (", @ExpiryDate_2 = " + Utils.valNull(Utils.ToDateString(ExpiryDate_2))))
				 + (PostingChartFK_1 == null ? "" : (", @PostingChartFK_1 = " + Utils.valNull(PostingChartFK_1.ToString(), true)))
				 + (PostingChartFK_2 == null ? "" : (", @PostingChartFK_2 = " + Utils.valNull(PostingChartFK_2.ToString(), true)))

				;
		}
	}
}
