/*
 * Holds optional lower and upper bounds for a billboard booking search and turns them into one
 * text command: a stored procedure name followed by a Where clause. Properties ending in _1 are
 * lower bounds and those ending in _2 are upper bounds, and each _2 is checked against its _1
 * partner by GenericCompare. Search reads only the bounds that have a value, builds one comparison
 * for each, and always begins with a branch condition and a session condition read from the
 * session.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BillBoardBooking_Search
{
		/// <summary>
		/// Lower bound of the EntryID range. When it is null, Search adds no EntryID lower
		/// condition.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? EntryID_1 { get; set; }
		/// <summary>
		/// Lower bound for BillBoardRateFK. It uses the same digits-only pattern as the other
		/// integer bounds.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name="BillBoardRateFK")]
public int? BillBoardRateFK_1 { get; set; }
		/// <summary>
		/// Lower bound for CustomerFK. When it is null, Search leaves it out of the Where clause.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="CustomerFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? CustomerFK_1 { get; set; }
		/// <summary>
		/// Lower bound for AddressLocationFK, with the same numeric pattern and null handling as
		/// the other key bounds.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="AddressLocationFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? AddressLocationFK_1 { get; set; }
		/// <summary>
		/// Earliest DisplayStartDate to match. It is shown and edited as a two-digit day, an
		/// abbreviated month name and a four-digit year.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="DisplayStartDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public DateTime? DisplayStartDate_1 { get; set; }
		/// <summary>
		/// Lower bound for DisplayEndDate. In Search, rows whose DisplayEndDate is NULL also
		/// satisfy this bound.
		/// </summary>
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.Display(Name="DisplayEndDate")]
public DateTime? DisplayEndDate_1 { get; set; }
		/// <summary>
		/// Minimum Quantity. A null value leaves quantity unfiltered at the low end.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="Quantity")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? Quantity_1 { get; set; }
		/// <summary>
		/// Minimum AmountDue. It is shown and edited with exactly two decimals, so 12.5 appears as
		/// 12.50.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="AmountDue")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
public decimal? AmountDue_1 { get; set; }
		/// <summary>
		/// Earliest DueDate, using the same date display format as the other date bounds.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="DueDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public DateTime? DueDate_1 { get; set; }
		/// <summary>
		/// Lower bound for BillDetailsFK, the last lower bound that Search checks.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name="BillDetailsFK")]
public int? BillDetailsFK_1 { get; set; }

		/// <summary>
		/// Upper bound of the EntryID range. GenericCompare requires it to be at least EntryID_1,
		/// so with a start of 5 an end of 10 passes and an end of 3 fails.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? EntryID_2 { get; set; }
		/// <summary>
		/// Upper bound for BillBoardRateFK, compared against BillBoardRateFK_1 with
		/// greater-than-or-equal.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name="BillBoardRateFK")]
		[GenericCompare(CompareToPropertyName = "BillBoardRateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public int? BillBoardRateFK_2 { get; set; }
		/// <summary>
		/// Upper bound for CustomerFK, which must not be below CustomerFK_1.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="CustomerFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public int? CustomerFK_2 { get; set; }
		/// <summary>
		/// Upper bound for AddressLocationFK, checked against AddressLocationFK_1.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "AddressLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.Display(Name="AddressLocationFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? AddressLocationFK_2 { get; set; }
		/// <summary>
		/// Latest DisplayStartDate to match. It must be on or after DisplayStartDate_1.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="DisplayStartDate")]
		[GenericCompare(CompareToPropertyName = "DisplayStartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public DateTime? DisplayStartDate_2 { get; set; }
		/// <summary>
		/// Upper bound for DisplayEndDate. Like the lower bound, Search also accepts rows with a
		/// NULL DisplayEndDate, so bookings without an end date match any range.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "DisplayEndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.Display(Name="DisplayEndDate")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public DateTime? DisplayEndDate_2 { get; set; }
		/// <summary>
		/// Maximum Quantity, compared against Quantity_1.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "Quantity_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name="Quantity")]
public int? Quantity_2 { get; set; }
		/// <summary>
		/// Maximum AmountDue. It must be greater than or equal to AmountDue_1 and uses the same
		/// two-decimal format.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="AmountDue")]
		[GenericCompare(CompareToPropertyName = "AmountDue_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
public decimal? AmountDue_2 { get; set; }
		/// <summary>
		/// Latest DueDate, which must not fall before DueDate_1.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="DueDate")]
		[GenericCompare(CompareToPropertyName = "DueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public DateTime? DueDate_2 { get; set; }
		/// <summary>
		/// Upper bound for BillDetailsFK, the final condition Search can append.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.Display(Name="BillDetailsFK")]
public int? BillDetailsFK_2 { get; set; }
		
		/// <summary>
		/// The stored procedure name that begins the text Search returns. The class-level Bind
		/// attribute excludes it from model binding, so request data does not set it, and the
		/// private getter means only this class reads it.
		/// </summary>
		public string SysDataSP { private get; set; } = "Sys_GetData_BillBoardBooking";
		/// <summary>
		/// Builds the command text from the fixed procedure name, the branch and session
		/// conditions, and every filled bound in declaration order. For example, with only
		/// EntryID_1 = 5 set, the text ends with " And EntryID &gt;= " followed by valNull's result
		/// for "5".
		/// </summary>
		public string Search()
		{
			// Each condition string starts empty and is filled only when its bound has a value.
			// The final concatenation repeats the same HasValue test.
			string strEntryID_1 = "";
			if(EntryID_1.HasValue)
			{
				// Every numeric bound passes its text to valNull with true. Date bounds are first
				// formatted by ToDateString and then passed to valNull without that flag.
				strEntryID_1 = "EntryID >= " + Utils.valNull(EntryID_1.ToString(), true);
			}
			string strEntryID_2 = "";
			if(EntryID_2.HasValue)
			{
				// Upper bounds use <= so that the stated end value is itself included in the
				// range.
				strEntryID_2 = "EntryID <= " + Utils.valNull(EntryID_2.ToString(), true);
			}
			string strBillBoardRateFK_1 = "";
			if(BillBoardRateFK_1.HasValue)
			{
				strBillBoardRateFK_1 = "BillBoardRateFK >= " + Utils.valNull(BillBoardRateFK_1.ToString(), true);
			}
			string strBillBoardRateFK_2 = "";
			if(BillBoardRateFK_2.HasValue)
			{
				strBillBoardRateFK_2 = "BillBoardRateFK <= " + Utils.valNull(BillBoardRateFK_2.ToString(), true);
			}
			string strCustomerFK_1 = "";
			if(CustomerFK_1.HasValue)
			{
				strCustomerFK_1 = "CustomerFK >= " + Utils.valNull(CustomerFK_1.ToString(), true);
			}
			string strCustomerFK_2 = "";
			if(CustomerFK_2.HasValue)
			{
				strCustomerFK_2 = "CustomerFK <= " + Utils.valNull(CustomerFK_2.ToString(), true);
			}
			string strAddressLocationFK_1 = "";
			if(AddressLocationFK_1.HasValue)
			{
				strAddressLocationFK_1 = "AddressLocationFK >= " + Utils.valNull(AddressLocationFK_1.ToString(), true);
			}
			string strAddressLocationFK_2 = "";
			if(AddressLocationFK_2.HasValue)
			{
				strAddressLocationFK_2 = "AddressLocationFK <= " + Utils.valNull(AddressLocationFK_2.ToString(), true);
			}
			string strDisplayStartDate_1 = "";
			if(DisplayStartDate_1.HasValue)
			{
				// Dates go through Utils.ToDateString before valNull, unlike the integer keys,
				// which use ToString.
				strDisplayStartDate_1 = "DisplayStartDate >= " + Utils.valNull(Utils.ToDateString(DisplayStartDate_1));
			}
			string strDisplayStartDate_2 = "";
			if(DisplayStartDate_2.HasValue)
			{
				strDisplayStartDate_2 = "DisplayStartDate <= " + Utils.valNull(Utils.ToDateString(DisplayStartDate_2));
			}
			string strDisplayEndDate_1 = "";
			if(DisplayEndDate_1.HasValue)
			{
				// The parentheses keep the OR grouped, so the NULL test cannot loosen the other
				// conditions joined by And.
				strDisplayEndDate_1 = "(DisplayEndDate is NULL or DisplayEndDate >= " + Utils.valNull(Utils.ToDateString(DisplayEndDate_1)) + ")";
			}
			string strDisplayEndDate_2 = "";
			if(DisplayEndDate_2.HasValue)
			{
				// The upper DisplayEndDate bound carries the same NULL allowance, so a NULL end
				// date passes both bounds together.
				strDisplayEndDate_2 = "(DisplayEndDate is NULL or DisplayEndDate <= " + Utils.valNull(Utils.ToDateString(DisplayEndDate_2)) + ")";
			}
			string strQuantity_1 = "";
			if(Quantity_1.HasValue)
			{
				// Quantity follows the same >= pattern as the key fields.
				strQuantity_1 = "Quantity >= " + Utils.valNull(Quantity_1.ToString(), true);
			}
			string strQuantity_2 = "";
			if(Quantity_2.HasValue)
			{
				strQuantity_2 = "Quantity <= " + Utils.valNull(Quantity_2.ToString(), true);
			}
			string strAmountDue_1 = "";
			if(AmountDue_1.HasValue)
			{
				// InvariantCulture keeps a period as the decimal separator, so 12.5 becomes "12.5"
				// whatever the current culture is, rather than "12,5" under a comma-decimal
				// culture.
				strAmountDue_1 = "AmountDue >= " + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			}
			string strAmountDue_2 = "";
			if(AmountDue_2.HasValue)
			{
				// The upper amount uses the same culture-independent formatting as the lower
				// amount.
				strAmountDue_2 = "AmountDue <= " + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			}
			string strDueDate_1 = "";
			if(DueDate_1.HasValue)
			{
				// DueDate bounds are formatted like the display dates but have no NULL allowance.
				strDueDate_1 = "DueDate >= " + Utils.valNull(Utils.ToDateString(DueDate_1));
			}
			string strDueDate_2 = "";
			if(DueDate_2.HasValue)
			{
				strDueDate_2 = "DueDate <= " + Utils.valNull(Utils.ToDateString(DueDate_2));
			}
			string strBillDetailsFK_1 = "";
			if(BillDetailsFK_1.HasValue)
			{
				// BillDetailsFK lower bound, built the same way as the other integer keys.
				strBillDetailsFK_1 = "BillDetailsFK >= " + Utils.valNull(BillDetailsFK_1.ToString(), true);
			}
			string strBillDetailsFK_2 = "";
			if(BillDetailsFK_2.HasValue)
			{
				strBillDetailsFK_2 = "BillDetailsFK <= " + Utils.valNull(BillDetailsFK_2.ToString(), true);
			}
				// The text always starts with the branch and session conditions, each read through
				// GetSessionValue with "1" as the second argument. That is why every optional
				// bound can safely begin with " And ".
				return SysDataSP 
						+ @" Where BranchFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
						+ @" And SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
						+ (EntryID_1.HasValue?" And " + strEntryID_1:"")
						+ (EntryID_2.HasValue?" And " + strEntryID_2:"")
						+ (BillBoardRateFK_1.HasValue?" And " + strBillBoardRateFK_1:"")
						+ (BillBoardRateFK_2.HasValue?" And " + strBillBoardRateFK_2:"")
						+ (CustomerFK_1.HasValue?" And " + strCustomerFK_1:"")
						+ (CustomerFK_2.HasValue?" And " + strCustomerFK_2:"")
						+ (AddressLocationFK_1.HasValue?" And " + strAddressLocationFK_1:"")
						+ (AddressLocationFK_2.HasValue?" And " + strAddressLocationFK_2:"")
						+ (DisplayStartDate_1.HasValue?" And " + strDisplayStartDate_1:"")
						+ (DisplayStartDate_2.HasValue?" And " + strDisplayStartDate_2:"")
						+ (DisplayEndDate_1.HasValue?" And " + strDisplayEndDate_1:"")
						+ (DisplayEndDate_2.HasValue?" And " + strDisplayEndDate_2:"")
						+ (Quantity_1.HasValue?" And " + strQuantity_1:"")
						+ (Quantity_2.HasValue?" And " + strQuantity_2:"")
						+ (AmountDue_1.HasValue?" And " + strAmountDue_1:"")
						+ (AmountDue_2.HasValue?" And " + strAmountDue_2:"")
						+ (DueDate_1.HasValue?" And " + strDueDate_1:"")
						+ (DueDate_2.HasValue?" And " + strDueDate_2:"")
						+ (BillDetailsFK_1.HasValue?" And " + strBillDetailsFK_1:"")
						+ (BillDetailsFK_2.HasValue?" And " + strBillDetailsFK_2:"");
		}
}
}
