/*
 * Holds range criteria for searching inspection type fees: each field has a _1 start and a _2 end
 * value, and the GenericCompare attribute on each _2 field requires the end to be greater than or
 * equal to the start. Search turns the filled values into one EXEC command for the procedure named
 * by SysDataSP, adding a parameter only for values that are set. The Bind attribute keeps model
 * binding from filling SysDataSP from request data, so the procedure name can only be changed in
 * code.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class InspectionTypeFees_Search
	{		
		/// <summary>
		/// Explicit parameterless constructor, through which the MVC model binder can create the
		/// object before filling its properties.
		/// </summary>
		public InspectionTypeFees_Search() { }
		#region Properties

		/// <summary>
		/// Start of the EntryID range. When it is null, this bound is left out of the command
		/// entirely.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 public int? EntryID_1 { get; set; }
 
		[Display(Name = "InspectionTypeFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 public int? InspectionTypeFK_1 { get; set; }
 
		/// <summary>
		/// The fee bounds carry no digits-only pattern, so fractional values pass validation; they
		/// display with two decimal places.
		/// </summary>
		[Display(Name = "InspectionFee"), DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		 public decimal? InspectionFee_1 { get; set; }
 
		[Display(Name = "CurrencyFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 public int? CurrencyFK_1 { get; set; }
 
		[Display(Name = "FeeFrequencyFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 public int? FeeFrequencyFK_1 { get; set; }
 
		/// <summary>
		/// The date bounds display as day-month-year, and Search sends them through
		/// Utils.ToDateString rather than ToString.
		/// </summary>
		[Display(Name = "StartDate"),DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		 public DateTime? StartDate_1 { get; set; }
 
		[Display(Name = "EndDate"),DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		 public DateTime? EndDate_1 { get; set; }
 
		[Display(Name = "RevenueFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 public int? RevenueFK_1 { get; set; }
 
		[Display(Name = "PostingChartFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 public int? PostingChartFK_1 { get; set; }
		/// <summary>
		/// End of the EntryID range. GenericCompare checks it against EntryID_1 with
		/// greater-than-or-equal, so an end of 10 with a start of 5 passes, while an end of 5 with
		/// a start of 10 fails.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		 public int? EntryID_2 { get; set; }
 
		[Display(Name = "InspectionTypeFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "InspectionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		 public int? InspectionTypeFK_2 { get; set; }
 
		[Display(Name = "InspectionFee"), DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "InspectionFee_1", ErrorMessage = "End value must be greater than or equal to start value")]
		 public decimal? InspectionFee_2 { get; set; }
 
		[Display(Name = "CurrencyFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		 public int? CurrencyFK_2 { get; set; }
 
		[Display(Name = "FeeFrequencyFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FeeFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		 public int? FeeFrequencyFK_2 { get; set; }
 
		[Display(Name = "StartDate"),DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
		 public DateTime? StartDate_2 { get; set; }
 
		[Display(Name = "EndDate"),DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
		 public DateTime? EndDate_2 { get; set; }
 
		[Display(Name = "RevenueFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "RevenueFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		 public int? RevenueFK_2 { get; set; }
 
		[Display(Name = "PostingChartFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		 public int? PostingChartFK_2 { get; set; }
		
	
		/// <summary>
		/// Default procedure name. This field belongs to each instance, unlike the static procedure
		/// names on the mapped models.
		/// </summary>
		private string _SysDataSP = "KG_SearchInspectionTypeFees";
		/// <summary>
		/// The getter is private, so only Search reads the value.
		/// </summary>
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		#endregion
		public string Search()
		{
			// Fees use the invariant culture, so 12.5 is always written with a period as its
			// decimal separator. Dates go through Utils.ToDateString, and their valNull call omits
			// the second argument that numeric values pass.
			return @"Exec " + SysDataSP +
" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")+				
" ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))+			
(EntryID_1.HasValue ?  " ,@EntryID_1 = " +  Utils.valNull(EntryID_1.ToString(), true) : "")+
(EntryID_2.HasValue ?  " ,@EntryID_2 = " +  Utils.valNull(EntryID_2.ToString(), true) : "")+
(InspectionTypeFK_1.HasValue ?  " ,@InspectionTypeFK_1 = " +  Utils.valNull(InspectionTypeFK_1.ToString(), true) : "")+
(InspectionTypeFK_2.HasValue ?  " ,@InspectionTypeFK_2 = " +  Utils.valNull(InspectionTypeFK_2.ToString(), true) : "")+
(InspectionFee_1.HasValue ?  " ,@InspectionFee_1 = " +  Utils.valNull(InspectionFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")+
(InspectionFee_2.HasValue ?  " ,@InspectionFee_2 = " +  Utils.valNull(InspectionFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")+
(CurrencyFK_1.HasValue ?  " ,@CurrencyFK_1 = " +  Utils.valNull(CurrencyFK_1.ToString(), true) : "")+
(CurrencyFK_2.HasValue ?  " ,@CurrencyFK_2 = " +  Utils.valNull(CurrencyFK_2.ToString(), true) : "")+
(FeeFrequencyFK_1.HasValue ?  " ,@FeeFrequencyFK_1 = " +  Utils.valNull(FeeFrequencyFK_1.ToString(), true) : "")+
(FeeFrequencyFK_2.HasValue ?  " ,@FeeFrequencyFK_2 = " +  Utils.valNull(FeeFrequencyFK_2.ToString(), true) : "")+
(StartDate_1.HasValue ?  " ,@StartDate_1 = " +  Utils.valNull( Utils.ToDateString(StartDate_1)): "")+
(StartDate_2.HasValue ?  " ,@StartDate_2 = " +  Utils.valNull( Utils.ToDateString(StartDate_2)): "")+
(EndDate_1.HasValue ?  " ,@EndDate_1 = " +  Utils.valNull( Utils.ToDateString(EndDate_1)): "")+
(EndDate_2.HasValue ?  " ,@EndDate_2 = " +  Utils.valNull( Utils.ToDateString(EndDate_2)): "")+
(RevenueFK_1.HasValue ?  " ,@RevenueFK_1 = " +  Utils.valNull(RevenueFK_1.ToString(), true) : "")+
(RevenueFK_2.HasValue ?  " ,@RevenueFK_2 = " +  Utils.valNull(RevenueFK_2.ToString(), true) : "")+
(PostingChartFK_1.HasValue ?  " ,@PostingChartFK_1 = " +  Utils.valNull(PostingChartFK_1.ToString(), true) : "")+
(PostingChartFK_2.HasValue ?  " ,@PostingChartFK_2 = " +  Utils.valNull(PostingChartFK_2.ToString(), true) : "")+
"";
		}
	}
}
