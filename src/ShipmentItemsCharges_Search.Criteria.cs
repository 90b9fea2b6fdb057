/*
 * Collects optional start and end bounds for each searchable column of ShipmentItemsCharges and
 * checks them with data annotations when a form is bound. It then turns the bounds that hold
 * values into one command text for the stored procedure named in SysDataSP. Each column has a _1
 * start bound and a _2 end bound, and each end bound is compared against its start bound.
 * SysDataSP is excluded from model binding and has a private getter, so a posted form cannot
 * change the procedure name and only Search reads it. Bounds left null add nothing to the text.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ShipmentItemsCharges_Search
	{
		//  Entity: ShipmentItemsCharges
		public string SysDataSP { private get; set; } = @"sysDataSP";    // name of stored procedure for running this search

		/// <summary>
		/// Start bound for EntryID; the pattern allows digits only, so a negative value fails
		/// validation.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public Nullable<int> EntryID_1 { get; set; }

		/// <summary>
		/// End bound for EntryID; GenericCompare checks it against EntryID_1 with
		/// GreaterThanOrEqual, so a start of 7 with an end of 7 passes, while a start of 9 with an
		/// end of 7 fails.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = nameof(EntryID_1))]
		public Nullable<int> EntryID_2 { get; set; }

		/// <summary>
		/// ShipmentItemsFK uses the same digits-only start bound and compared end bound as EntryID.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ShipmentItemsFK")]
		public Nullable<int> ShipmentItemsFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ShipmentItemsFK")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = nameof(ShipmentItemsFK_1))]
		public Nullable<int> ShipmentItemsFK_2 { get; set; }

		/// <summary>
		/// ChargeTypeFK follows the same digits-only start and compared end pattern.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ChargeTypeFK")]
		public Nullable<int> ChargeTypeFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ChargeTypeFK")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = nameof(ChargeTypeFK_1))]
		public Nullable<int> ChargeTypeFK_2 { get; set; }

		/// <summary>
		/// Amount bounds carry no digits pattern, so fractional and negative amounts are accepted;
		/// values show with two decimals, so 12.5 appears as 12.50, also while editing.
		/// </summary>
		[DataType(DataType.Currency)]
	    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "ChargeAmount")]
		public Nullable<decimal> ChargeAmount_1 { get; set; }

		/// <summary>
		/// End amount must be at least ChargeAmount_1 under GenericCompare.
		/// </summary>
		[DataType(DataType.Currency)]
	    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "ChargeAmount")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = nameof(ChargeAmount_1))]
		public Nullable<decimal> ChargeAmount_2 { get; set; }

		/// <summary>
		/// CurrencyFK follows the same digits-only start and compared end pattern.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CurrencyFK")]
		public Nullable<int> CurrencyFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CurrencyFK")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = nameof(CurrencyFK_1))]
		public Nullable<int> CurrencyFK_2 { get; set; }

		/// <summary>
		/// Date bounds show as a two-digit day, an abbreviated month name and a four-digit year;
		/// the month name follows the current culture.
		/// </summary>
		[DataType(DataType.Date)]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DueDate")]
		public Nullable<DateTime> DueDate_1 { get; set; }

		/// <summary>
		/// End date is compared against DueDate_1 with GreaterThanOrEqual.
		/// </summary>
		[DataType(DataType.Date)]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DueDate")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = nameof(DueDate_1))]
		public Nullable<DateTime> DueDate_2 { get; set; }

		/// <summary>
		/// BillDetailsFK follows the same digits-only start and compared end pattern.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BillDetailsFK")]
		public Nullable<int> BillDetailsFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BillDetailsFK")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = nameof(BillDetailsFK_1))]
		public Nullable<int> BillDetailsFK_2 { get; set; }

		/// <summary>
		/// Builds the call text but does not run it. The text is the procedure name, a space, the
		/// user id, a comma and a space, the session id, then one segment per bound that has a
		/// value, in property order. Start bounds are tagged [Column] and end bounds :2[Column].
		/// With only EntryID_1 = 5 and EntryID_2 = 9 set, the tail is [EntryID] plus valNull("5",
		/// true), then :2[EntryID] plus valNull("9", true).
		/// </summary>
		public string Search()
		{
			// User and session ids fall back to the text null when GetSessionValue finds none.
			// Amounts are written with InvariantCulture, so the decimal separator is a dot
			// whatever the server culture. Dates go through ToDateString and valNull without the
			// second argument that the other columns pass.
			return SysDataSP + @" " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"null") + @", " + MyCode.Utils.GetSessionValue(Sessions.SessionID, @"null") +

			(EntryID_1.HasValue                ? @"[EntryID]" + MyCode.Utils.valNull(EntryID_1.ToString(), true)                          : "") + 
			(EntryID_2.HasValue                ? @":2[EntryID]" + MyCode.Utils.valNull(EntryID_2.ToString(), true)                        : "") +
			(ShipmentItemsFK_1.HasValue                ? @"[ShipmentItemsFK]" + MyCode.Utils.valNull(ShipmentItemsFK_1.ToString(), true)                          : "") + 
			(ShipmentItemsFK_2.HasValue                ? @":2[ShipmentItemsFK]" + MyCode.Utils.valNull(ShipmentItemsFK_2.ToString(), true)                        : "") +
			(ChargeTypeFK_1.HasValue                ? @"[ChargeTypeFK]" + MyCode.Utils.valNull(ChargeTypeFK_1.ToString(), true)                          : "") + 
			(ChargeTypeFK_2.HasValue                ? @":2[ChargeTypeFK]" + MyCode.Utils.valNull(ChargeTypeFK_2.ToString(), true)                        : "") +
			(ChargeAmount_1.HasValue                ? @"[ChargeAmount]" + MyCode.Utils.valNull(ChargeAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)                          : "") + 
			(ChargeAmount_2.HasValue                ? @":2[ChargeAmount]" + MyCode.Utils.valNull(ChargeAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)                        : "") +
			(CurrencyFK_1.HasValue                ? @"[CurrencyFK]" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)                          : "") + 
			(CurrencyFK_2.HasValue                ? @":2[CurrencyFK]" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)                        : "") +
			(DueDate_1.HasValue                ? @"[DueDate]" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DueDate_1))                          : "") + 
			(DueDate_2.HasValue                ? @":2[DueDate]" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DueDate_2))                        : "") +
			(BillDetailsFK_1.HasValue                ? @"[BillDetailsFK]" + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true)                          : "") + 
			(BillDetailsFK_2.HasValue                ? @":2[BillDetailsFK]" + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true)                        : "") +"";
		}
	}
}
