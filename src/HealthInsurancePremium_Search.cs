/*
 * Search-form model that holds an optional start (_1) and end (_2) value for six premium columns
 * and turns the filled ones into a T-SQL EXEC statement string. Data annotations validate each
 * field and its range order during MVC model binding, and then Search reads the bound values and
 * builds the text. Unset values are left out of the call entirely. The procedure name is a
 * settable default that binding from a request never touches.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using System;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP from binding means posted form or query values cannot change the
	/// procedure name; only code that sets the property can.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class HealthInsurancePremium_Search
	{
        /// <summary>
        /// Each _1 property is the start of a range; its _2 counterpart below is the end, and
        /// either may be left empty.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "HealthInsurancePlanFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HealthInsurancePlanFK_1 { get; set; }

        /// <summary>
        /// Currency has no numeric regex; the display format shows two decimals, so 12.5 renders as
        /// 12.50.
        /// </summary>
        [Display(Name = "PremiumAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? PremiumAmount_1 { get; set; }

        [Display(Name = "PremiumAnnualFrequencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PremiumAnnualFrequencyFK_1 { get; set; }

        /// <summary>
        /// The date format shows day, abbreviated month name and four-digit year, in edit mode as
        /// well.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }


		/// <summary>
		/// GenericCompare ties this end value to EntryID_1 and reports an error when it is smaller
		/// than the start.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "HealthInsurancePlanFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "HealthInsurancePlanFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? HealthInsurancePlanFK_2 { get; set; }

		[Display(Name = "PremiumAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PremiumAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? PremiumAmount_2 { get; set; }

		[Display(Name = "PremiumAnnualFrequencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PremiumAnnualFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PremiumAnnualFrequencyFK_2 { get; set; }

		[Display(Name = "DateStarted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateStarted_2 { get; set; }

		[Display(Name = "DateStopped")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateStopped_2 { get; set; }

		/// <summary>
		/// The getter is private, so only Search reads the name while callers may still redirect
		/// it.
		/// </summary>
		string mySysDataSP = "spHealthInsurancePremium";
		public string SysDataSP { private get { return mySysDataSP; } set { mySysDataSP = value; } }

		public string Search()
		{
			return "Exec " + QuoteProcedureName(SysDataSP) + " @pSearch=1, @pUserFK=" + GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ""
				+ (EntryID_1 == null ? "" : ", @pEntryID_1 =" + valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : ", @pEntryID_2 =" + valNull(EntryID_2.ToString(), true))
				+ (HealthInsurancePlanFK_1 == null ? "" : ", @pHealthInsurancePlanFK_1 =" + valNull(HealthInsurancePlanFK_1.ToString(), true))
				+ (HealthInsurancePlanFK_2 == null ? "" : ", @pHealthInsurancePlanFK_2 =" + valNull(HealthInsurancePlanFK_2.ToString(), true))
				+ (PremiumAmount_1 == null ? "" : ", @pPremiumAmount_1 =" + valNull(PremiumAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (PremiumAmount_2 == null ? "" : ", @pPremiumAmount_2 =" + valNull(PremiumAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (PremiumAnnualFrequencyFK_1 == null ? "" : ", @pPremiumAnnualFrequencyFK_1 =" + valNull(PremiumAnnualFrequencyFK_1.ToString(), true))
				+ (PremiumAnnualFrequencyFK_2 == null ? "" : ", @pPremiumAnnualFrequencyFK_2 =" + valNull(PremiumAnnualFrequencyFK_2.ToString(), true))
				+ (DateStarted_1 == null ? "" : ", @pDateStarted_1 =" + valNull(ToDateString(DateStarted_1)))
				+ (DateStarted_2 == null ? "" : ", @pDateStarted_2 =" + valNull(ToDateString(DateStarted_2)))
				+ (DateStopped_1 == null ? "" : ", @pDateStopped_1 =" + valNull(ToDateString(DateStopped_1)))
				+ (DateStopped_2 == null ? "" : ", @pDateStopped_2 =" + valNull(ToDateString(DateStopped_2)))
				;
		}

		/// <summary>
		/// Splits on dots, strips surrounding whitespace and any existing brackets from each part,
		/// doubles inner closing brackets, then rewraps. For example, "dbo.spX" gives "[dbo].[spX]"
		/// and "[a]b]" gives "[a]]b]".
		/// </summary>
		private static string QuoteProcedureName(string name)
		{
			// A null or empty name is returned as is, so Search would place the parameters
			// directly after "Exec ".
			if (string.IsNullOrEmpty(name))
				return name;
			string[] parts = name.Split('.');
			for (int i = 0; i < parts.Length; i++)
				parts[i] = "[" + parts[i].Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]";
			return string.Join(".", parts);
		}
	}
}
