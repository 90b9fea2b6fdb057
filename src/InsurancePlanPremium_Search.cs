/*
 * Holds the criteria of a range search over insurance plan premiums and turns them into a T-SQL
 * exec command. Most fields come in pairs, where _1 is the start and _2 the end of a range. MVC
 * model binding fills the pairs from a form, and the validation attributes check them. Search then
 * reads the current session and the set criteria to build the command text, which it returns
 * without running.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP from binding means a posted form value cannot replace the procedure name
	/// that Search puts into the command.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class InsurancePlanPremium_Search
	{
		/// <summary>
		/// Start fields are optional. A null start adds no argument to the command, so that side of
		/// the range is left to the procedure's own parameter default.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "InsuranceCompanyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InsuranceCompanyFK_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "InsurancePlanFK")]
		public int? InsurancePlanFK_1 { get; set; }

		[Display(Name = "FrequencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FrequencyFK_1 { get; set; }

		[Display(Name = "FamilySize")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FamilySize_1 { get; set; }

		/// <summary>
		/// The 0.00 display format shows and edits the amount with two decimals, so 7.5 appears as
		/// 7.50.
		/// </summary>
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "PremiumAmount")]
		public decimal? PremiumAmount_1 { get; set; }

		[Display(Name = "BrandName")]
		[MaxLength(150)]
		public string BrandName_1 { get; set; }

		/// <summary>
		/// GenericCompare ties this end value to EntryID_1 and requires it to be greater than or
		/// equal to the start. The other _2 fields use the same rule against their own _1 partner.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "InsuranceCompanyFK")]
		[GenericCompare(CompareToPropertyName = "InsuranceCompanyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? InsuranceCompanyFK_2 { get; set; }

		[Display(Name = "InsurancePlanFK")]
		[GenericCompare(CompareToPropertyName = "InsurancePlanFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InsurancePlanFK_2 { get; set; }

		[Display(Name = "FrequencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FrequencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? FrequencyFK_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "FamilySize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "FamilySize")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FamilySize_2 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "PremiumAmount")]
		[GenericCompare(CompareToPropertyName = "PremiumAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? PremiumAmount_2 { get; set; }

		[MaxLength(150)]
		[Display(Name = "BrandName")]
		public string BrandName_2 { get; set; }

		/// <summary>
		/// This field has a public setter and a private getter, so other code can change the
		/// procedure but only Search reads it.
		/// </summary>
		public string SysDataSP { private get; set; } = "spSearch_InsurancePlanPremium_All";

		public string Search()
		{
			// The user entry ID and session ID are passed first as positional arguments, with
			// "NULL" used when the session has no value. T-SQL requires positional arguments to
			// come before named ones in exec, so the named @ filters must stay after them. For
			// example, with EntryID_1 = 5 and EntryID_2 = 9 set and everything else null, the
			// command is the procedure name, the two session values, then ", @EntryID_1=" and ",
			// @EntryID_2=" each followed by the text Utils.valNull gives for that number.
			string search = "exec " + SysDataSP
			+ " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
			+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
							+ (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
			+ (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
			+ (InsuranceCompanyFK_1 == null ? "" : ", @InsuranceCompanyFK_1=" + Utils.valNull(InsuranceCompanyFK_1.ToString(), true))
			+ (InsuranceCompanyFK_2 == null ? "" : ", @InsuranceCompanyFK_2=" + Utils.valNull(InsuranceCompanyFK_2.ToString(), true))
			+ (InsurancePlanFK_1 == null ? "" : ", @InsurancePlanFK_1=" + Utils.valNull(InsurancePlanFK_1.ToString(), true))
			+ (InsurancePlanFK_2 == null ? "" : ", @InsurancePlanFK_2=" + Utils.valNull(InsurancePlanFK_2.ToString(), true))
			+ (FrequencyFK_1 == null ? "" : ", @FrequencyFK_1=" + Utils.valNull(FrequencyFK_1.ToString(), true))
			+ (FrequencyFK_2 == null ? "" : ", @FrequencyFK_2=" + Utils.valNull(FrequencyFK_2.ToString(), true))
			+ (FamilySize_1 == null ? "" : ", @FamilySize_1=" + Utils.valNull(FamilySize_1.ToString(), true))
			+ (FamilySize_2 == null ? "" : ", @FamilySize_2=" + Utils.valNull(FamilySize_2.ToString(), true))
			+ (PremiumAmount_1 == null ? "" : ", @PremiumAmount_1=" + Utils.valNull(PremiumAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (PremiumAmount_2 == null ? "" : ", @PremiumAmount_2=" + Utils.valNull(PremiumAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (BrandName_1 == null ? "" : ", @BrandName_1=" + Utils.valNull(BrandName_1, false))
			;

			// The caller gets only the text of the command and is responsible for running it.
			return search;
		}

	}


}
