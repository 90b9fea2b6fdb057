/*
 * Holds an optional lower and upper bound for each searchable MembershipCategory column and turns
 * the bounds that are set into an exec statement for a grid search. Each column has a _1 lower
 * bound and a _2 upper bound, and every _2 carries a GenericCompare attribute naming its _1
 * partner with GreaterThanOrEqual and an end-value message. Search reads only these properties,
 * the procedure name and two session values. It adds one named parameter for each bound that is
 * not null, so empty bounds leave no trace in the statement.
 */
using System.Globalization;
namespace ErpWeb.Services.Models {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    using ErpWeb.Services.MyCode;

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class MembershipCategory_Search {
		/// <summary>
		/// Instance-level procedure name that defaults to SysData_sp; the class's Bind attribute
		/// excludes it from model binding, so a posted form field with this name is never bound.
		/// </summary>
		private string sysDataSP = "SysData_sp";
		public string SysDataSP {
			// The getter is private, so other code can replace the name but only Search reads it.
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}
		#region Fields
		
		#region EntryID
		/// <summary>
		/// Lower bound of the EntryID range; its string form must consist only of digits.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		
		/// <summary>
		/// Upper bound, paired through GenericCompare with EntryID_1, so a range such as 10 to 5
		/// gets the end-value error.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		#endregion
		
		#region MembershipCategoryTypeFK
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "MembershipCategoryTypeFK")]
		public int? MembershipCategoryTypeFK_1 { get; set; }
		
		/// <summary>
		/// The attributes are listed in a different order than on the other upper bounds, but the
		/// checks are the same: digits only, and a GreaterThanOrEqual compare with
		/// MembershipCategoryTypeFK_1.
		/// </summary>
		[Display(Name = "MembershipCategoryTypeFK")]
		[GenericCompare(CompareToPropertyName = "MembershipCategoryTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? MembershipCategoryTypeFK_2 { get; set; }
		#endregion
		
		#region MembershipFee
		/// <summary>
		/// Fee bounds have no digits-only pattern because decimals can contain a point; they are
		/// shown with two decimal places in both display and edit mode.
		/// </summary>
		[DataType(DataType.Currency)]
		[Display(Name = "MembershipFee")]
		[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		public decimal? MembershipFee_1 { get; set; }
		
		/// <summary>
		/// Paired with MembershipFee_1 in the same way as the integer upper bounds.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "MembershipFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "MembershipFee")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		public decimal? MembershipFee_2 { get; set; }
		#endregion
		
		#region CurrencyFK
		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? CurrencyFK_1 { get; set; }
		
		/// <summary>
		/// Upper currency bound, checked against CurrencyFK_1.
		/// </summary>
		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CurrencyFK_2 { get; set; }
		#endregion
		
		#region MembershipFeeFrequencyFK
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "MembershipFeeFrequencyFK")]
		public int? MembershipFeeFrequencyFK_1 { get; set; }
		
		/// <summary>
		/// Upper frequency bound, checked against MembershipFeeFrequencyFK_1.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "MembershipFeeFrequencyFK")]
		[GenericCompare(CompareToPropertyName = "MembershipFeeFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? MembershipFeeFrequencyFK_2 { get; set; }
		#endregion
		
		#region StartDate
		/// <summary>
		/// Date bounds are shown and edited as a two-digit day, an abbreviated month name and a
		/// four-digit year.
		/// </summary>
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name = "StartDate")]
		[DataType(DataType.Date)]
		public DateTime? StartDate_1 { get; set; }
		
		[Display(Name = "StartDate")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? StartDate_2 { get; set; }
		#endregion
		
		#region EndDate
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[Display(Name = "EndDate")]
		public DateTime? EndDate_1 { get; set; }
		
		/// <summary>
		/// EndDate_2 is compared with EndDate_1 only, never with a StartDate bound, so start and
		/// end ranges are validated independently.
		/// </summary>
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EndDate")]
		public DateTime? EndDate_2 { get; set; }
		#endregion
		
		#endregion
		
		#region Methods
		#region Search
		public string Search() {
			// Each parameter name gets a MembershipCategory prefix. Integer bounds go to valNull
			// with true, date bounds go through ToDateString and then valNull without the flag,
			// and fee bounds use InvariantCulture so that the decimal separator does not depend on
			// the current culture.
			return ""
+"exec "+SysDataSP+" @Option = 'Search_Grid'"
+", @UserID = '"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"'"
+", @SessionID = '"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+"'"
+(EntryID_1==null?"":", @MembershipCategoryEntryID_1 = "+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
+(EntryID_2==null?"":", @MembershipCategoryEntryID_2 = "+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
+(MembershipCategoryTypeFK_1==null?"":", @MembershipCategoryMembershipCategoryTypeFK_1 = "+ErpWeb.Services.MyCode.Utils.valNull(MembershipCategoryTypeFK_1.ToString(), true))
+(MembershipCategoryTypeFK_2==null?"":", @MembershipCategoryMembershipCategoryTypeFK_2 = "+ErpWeb.Services.MyCode.Utils.valNull(MembershipCategoryTypeFK_2.ToString(), true))
+(MembershipFee_1==null?"":", @MembershipCategoryMembershipFee_1 = "+ErpWeb.Services.MyCode.Utils.valNull(MembershipFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+(MembershipFee_2==null?"":", @MembershipCategoryMembershipFee_2 = "+ErpWeb.Services.MyCode.Utils.valNull(MembershipFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+(CurrencyFK_1==null?"":", @MembershipCategoryCurrencyFK_1 = "+ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true))
+(CurrencyFK_2==null?"":", @MembershipCategoryCurrencyFK_2 = "+ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true))
+(MembershipFeeFrequencyFK_1==null?"":", @MembershipCategoryMembershipFeeFrequencyFK_1 = "+ErpWeb.Services.MyCode.Utils.valNull(MembershipFeeFrequencyFK_1.ToString(), true))
+(MembershipFeeFrequencyFK_2==null?"":", @MembershipCategoryMembershipFeeFrequencyFK_2 = "+ErpWeb.Services.MyCode.Utils.valNull(MembershipFeeFrequencyFK_2.ToString(), true))
+(StartDate_1==null?"":", @MembershipCategoryStartDate_1 = "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1)))
+(StartDate_2==null?"":", @MembershipCategoryStartDate_2 = "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2)))
+(EndDate_1==null?"":", @MembershipCategoryEndDate_1 = "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1)))
+(EndDate_2==null?"":", @MembershipCategoryEndDate_2 = "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2)))
;
		}
		#endregion
		#endregion
	}
}
