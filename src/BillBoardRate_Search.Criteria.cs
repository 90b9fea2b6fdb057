/*
 * Holds range search criteria for billboard rates and turns them into the text of a stored
 * procedure call. Each criterion is a pair of nullable bounds, a lower one ending in _1 and an
 * upper one ending in _2, checked by data annotation attributes during MVC model binding. Search
 * starts from SysDataSP and appends the user and session ids read from session state. It then
 * appends a named parameter only for each bound that has a value, so null bounds are left out of
 * the call. The Bind attribute excludes SysDataSP, so the default binder never fills it from
 * posted form values.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

#pragma warning disable CS1591, CS8019, CS8073, CS8632
#nullable disable annotations

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BillBoardRate_Search 
	{

		#region "ValidationAttributes"

		#region "EntryID"

		/// <summary>
		/// Lower EntryID bound. The regular expression accepts only digit strings, so a negative
		/// value such as -5 fails with the message.
		/// </summary>
		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> EntryID_1         { get; set; }
		/// <summary>
		/// Upper EntryID bound. GenericCompare names EntryID_1 with GreaterThanOrEqual, so an upper
		/// bound of 3 against a lower bound of 7 is rejected.
		/// </summary>
		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1",ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> EntryID_2         { get; set; }
		#endregion

		#region "BillBoardSizeFK"

		/// <summary>
		/// Same digits-only rule as the other integer lower bounds.
		/// </summary>
		[Display(Name="BillBoardSizeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> BillBoardSizeFK_1         { get; set; }
		/// <summary>
		/// Paired with BillBoardSizeFK_1 through the same greater-or-equal comparison.
		/// </summary>
		[Display(Name="BillBoardSizeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillBoardSizeFK_1",ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> BillBoardSizeFK_2         { get; set; }
		#endregion

		#region "LocationTypeFK"

		/// <summary>
		/// Lower LocationTypeFK bound, which only accepts digits.
		/// </summary>
		[Display(Name="LocationTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> LocationTypeFK_1         { get; set; }
		/// <summary>
		/// Must be greater than or equal to LocationTypeFK_1.
		/// </summary>
		[Display(Name="LocationTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "LocationTypeFK_1",ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> LocationTypeFK_2         { get; set; }
		#endregion

		#region "ContentTypeFK"

		/// <summary>
		/// Lower ContentTypeFK bound, which only accepts digits.
		/// </summary>
		[Display(Name="ContentTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> ContentTypeFK_1         { get; set; }
		/// <summary>
		/// Must be greater than or equal to ContentTypeFK_1.
		/// </summary>
		[Display(Name="ContentTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ContentTypeFK_1",ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> ContentTypeFK_2         { get; set; }
		#endregion

		#region "BillTypeFK"

		/// <summary>
		/// Lower BillTypeFK bound, which only accepts digits.
		/// </summary>
		[Display(Name="BillTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> BillTypeFK_1         { get; set; }
		/// <summary>
		/// Must be greater than or equal to BillTypeFK_1.
		/// </summary>
		[Display(Name="BillTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillTypeFK_1",ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> BillTypeFK_2         { get; set; }
		#endregion

		#region "Duration"

		/// <summary>
		/// Lower Duration bound. Because of the regular expression it accepts whole non-negative
		/// numbers only.
		/// </summary>
		[Display(Name="Duration")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> Duration_1         { get; set; }
		/// <summary>
		/// Must be greater than or equal to Duration_1.
		/// </summary>
		[Display(Name="Duration")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Duration_1",ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> Duration_2         { get; set; }
		#endregion

		#region "RateStartDate"
		/// <summary>
		/// Date bounds have no regular expression. The display format is day, three-letter month
		/// and four-digit year joined by hyphens, and ApplyFormatInEditMode uses the same format in
		/// edit fields.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		[Display(Name="RateStartDate")]
		public Nullable<System.DateTime> RateStartDate_1         { get; set; }
		/// <summary>
		/// Upper RateStartDate bound, compared to RateStartDate_1 with GreaterThanOrEqual.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		[Display(Name="RateStartDate")]
		[GenericCompare(CompareToPropertyName = "RateStartDate_1",ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<System.DateTime> RateStartDate_2         { get; set; }
		#endregion

		#region "RateEndDate"
		/// <summary>
		/// Lower RateEndDate bound, with the same date format as the RateStartDate pair.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		[Display(Name="RateEndDate")]
		public Nullable<System.DateTime> RateEndDate_1         { get; set; }
		/// <summary>
		/// Must be greater than or equal to RateEndDate_1.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		[Display(Name="RateEndDate")]
		[GenericCompare(CompareToPropertyName = "RateEndDate_1",ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<System.DateTime> RateEndDate_2         { get; set; }
		#endregion

		#region "RatePerDayPerUnit"
		/// <summary>
		/// Without the digits-only expression, fractional rates are accepted. The format 0.000000
		/// shows six decimals, so 1.5 displays as 1.500000.
		/// </summary>
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString ="{0:0.000000}",ApplyFormatInEditMode=true)]
		[Display(Name="RatePerDayPerUnit")]
		public Nullable<decimal> RatePerDayPerUnit_1         { get; set; }
		/// <summary>
		/// Upper rate bound, compared to RatePerDayPerUnit_1 with GreaterThanOrEqual.
		/// </summary>
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString ="{0:0.000000}",ApplyFormatInEditMode=true)]
		[Display(Name="RatePerDayPerUnit")]
		[GenericCompare(CompareToPropertyName = "RatePerDayPerUnit_1",ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<decimal> RatePerDayPerUnit_2         { get; set; }
		#endregion

		#region "CurrencyFK"

		/// <summary>
		/// Lower CurrencyFK bound, which only accepts digits.
		/// </summary>
		[Display(Name="CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> CurrencyFK_1         { get; set; }
		/// <summary>
		/// Must be greater than or equal to CurrencyFK_1.
		/// </summary>
		[Display(Name="CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1",ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> CurrencyFK_2         { get; set; }
		#endregion
		#endregion
		#region "SP"
		/// <summary>
		/// Prefix of the command text that Search builds. The getter is private, so outside code
		/// can set it but only this class reads it back.
		/// </summary>
		public string SysDataSP         { 
		private get { return mSysDataSP; } 
		set { mSysDataSP = value; } 
		} 
		/// <summary>
		/// Default procedure name. Search uses whatever string is here verbatim as the start of the
		/// call, so a replacement must name the procedure the same way.
		/// </summary>
		private string mSysDataSP = "dbo.BillBoardRate_SearchSP ";
		#endregion
		#region "Search"
		/// <summary>
		/// Builds the text of the procedure call from session values and whichever bounds are set.
		/// </summary>
		public string Search()
		{
			// UserID and SessionID always come first, and every later parameter is prefixed with "
			// ," so it can be added or skipped on its own. Integer bounds pass ToString() to
			// valNull with true. Dates go through Utils.ToDateString and then valNull without that
			// flag. Decimals use the invariant culture, so 1.25 stays "1.25" under any thread
			// culture. For example, with only EntryID_1 = 5 set, the result is SysDataSP, then "
			// @UserID=" and the user id, ", @SessionID=" and the session id, then " ,@EntryID_1="
			// followed by valNull("5", true).
			string s = SysDataSP + 
		" @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID ,"") +
		", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID ,"") 
		+ (EntryID_1.HasValue ? " ,@EntryID_1="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) : "")
		+ (EntryID_2.HasValue ? " ,@EntryID_2="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) : "")
		+ (BillBoardSizeFK_1.HasValue ? " ,@BillBoardSizeFK_1="+ErpWeb.Services.MyCode.Utils.valNull(BillBoardSizeFK_1.ToString(),true) : "")
		+ (BillBoardSizeFK_2.HasValue ? " ,@BillBoardSizeFK_2="+ErpWeb.Services.MyCode.Utils.valNull(BillBoardSizeFK_2.ToString(),true) : "")
		+ (LocationTypeFK_1.HasValue ? " ,@LocationTypeFK_1="+ErpWeb.Services.MyCode.Utils.valNull(LocationTypeFK_1.ToString(),true) : "")
		+ (LocationTypeFK_2.HasValue ? " ,@LocationTypeFK_2="+ErpWeb.Services.MyCode.Utils.valNull(LocationTypeFK_2.ToString(),true) : "")
		+ (ContentTypeFK_1.HasValue ? " ,@ContentTypeFK_1="+ErpWeb.Services.MyCode.Utils.valNull(ContentTypeFK_1.ToString(),true) : "")
		+ (ContentTypeFK_2.HasValue ? " ,@ContentTypeFK_2="+ErpWeb.Services.MyCode.Utils.valNull(ContentTypeFK_2.ToString(),true) : "")
		+ (BillTypeFK_1.HasValue ? " ,@BillTypeFK_1="+ErpWeb.Services.MyCode.Utils.valNull(BillTypeFK_1.ToString(),true) : "")
		+ (BillTypeFK_2.HasValue ? " ,@BillTypeFK_2="+ErpWeb.Services.MyCode.Utils.valNull(BillTypeFK_2.ToString(),true) : "")
		+ (Duration_1.HasValue ? " ,@Duration_1="+ErpWeb.Services.MyCode.Utils.valNull(Duration_1.ToString(),true) : "")
		+ (Duration_2.HasValue ? " ,@Duration_2="+ErpWeb.Services.MyCode.Utils.valNull(Duration_2.ToString(),true) : "")
		+ (RateStartDate_1.HasValue ? " ,@RateStartDate_1="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RateStartDate_1)) : "")
		+ (RateStartDate_2.HasValue ? " ,@RateStartDate_2="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RateStartDate_2)) : "")
		+ (RateEndDate_1.HasValue ? " ,@RateEndDate_1="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RateEndDate_1)) : "")
		+ (RateEndDate_2.HasValue ? " ,@RateEndDate_2="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RateEndDate_2)) : "")
		+ (RatePerDayPerUnit_1.HasValue ? " ,@RatePerDayPerUnit_1="+ErpWeb.Services.MyCode.Utils.valNull(RatePerDayPerUnit_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")
		+ (RatePerDayPerUnit_2.HasValue ? " ,@RatePerDayPerUnit_2="+ErpWeb.Services.MyCode.Utils.valNull(RatePerDayPerUnit_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "")
		+ (CurrencyFK_1.HasValue ? " ,@CurrencyFK_1="+ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(),true) : "")
		+ (CurrencyFK_2.HasValue ? " ,@CurrencyFK_2="+ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(),true) : "")
		;
			// Only returns the command text; the caller is responsible for running it.
			return s;
		}
		#endregion
	}

}
