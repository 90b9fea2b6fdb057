/*
 * Holds the criteria for a staffing search as pairs of start and end bounds, and turns them into a
 * single command string that runs a search stored procedure. Each criterion has a _1 start value
 * and a _2 end value. Attributes check the digits and dates, and check that each end is not below
 * its start. Search reads the procedure name from SysDataSP and checks it against a character
 * pattern. It then appends the user and session values, followed by every bound in a fixed order,
 * and returns the text without running it.
 */
using System.Globalization;
using ErpWeb.Services.Models;
using System;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[Bind(Exclude = "SysDataSP")]
	public partial class CorporateStaffing_Search
	{
		/// <summary>
		/// Start of the entry ID range; each _1 property is a lower bound whose matching _2
		/// property follows further down.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[Display(Name = "NoncorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? NoncorporateFK_1 { get; set; }
		[Display(Name = "CorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CorporateFK_1 { get; set; }
		/// <summary>
		/// Start of the resumed-date range, displayed and edited as day, abbreviated month name and
		/// four-digit year.
		/// </summary>
		[Display(Name = "DateResumed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? DateResumed_1 { get; set; }
		[Display(Name = "RankFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? RankFK_1 { get; set; }
		[Display(Name = "DateLeft")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? DateLeft_1 { get; set; }
		/// <summary>
		/// Lower salary bound, displayed with two decimal places, so 1500 shows as 1500.00.
		/// </summary>
		[Display(Name = "AnnualGrossSalary")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? AnnualGrossSalary_1 { get; set; }
		[Display(Name = "CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1 { get; set; }
		/// <summary>
		/// End of the entry ID range; GenericCompare ties it to EntryID_1 with GreaterThanOrEqual,
		/// so validation rejects an end below the start while leaving equal bounds allowed.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		[Display(Name = "NoncorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? NoncorporateFK_2 { get; set; }
		[Display(Name = "CorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CorporateFK_2 { get; set; }
		[Display(Name = "DateResumed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateResumed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateResumed_2 { get; set; }
		[Display(Name = "RankFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "RankFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? RankFK_2 { get; set; }
		[Display(Name = "DateLeft")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateLeft_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateLeft_2 { get; set; }
		/// <summary>
		/// Search writes both salary bounds with the invariant culture, so 1234.5 is written as
		/// 1234.5 and never as 1234,5, whose comma would split one value into two positional
		/// arguments.
		/// </summary>
		[Display(Name = "AnnualGrossSalary")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "AnnualGrossSalary_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? AnnualGrossSalary_2 { get; set; }
		[Display(Name = "CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CurrencyFK_2 { get; set; }
		/// <summary>
		/// Default procedure name, used unless SysDataSP is set to something else.
		/// </summary>
		string m_sysDataSP = "dbo.spr_SearchCorporateStaffing";
		/// <summary>
		/// The getter is private, so only Search reads this value. The class-level Bind exclusion
		/// keeps MVC model binding from filling it from request data, so only code can change it.
		/// </summary>
		public string SysDataSP { private get { return m_sysDataSP; } set { m_sysDataSP = value; } }
		/// <summary>
		/// Allows only letters, digits, underscore, dot and square brackets. Qualified names such
		/// as dbo.spr_SearchCorporateStaffing or [dbo].[name] match, while a name containing a
		/// space, comma, semicolon or quote does not.
		/// </summary>
		static readonly Regex m_sysDataSPPattern = new Regex(@"^[A-Za-z0-9_\.\[\]]+$");

		/// <summary>
		/// Builds an Exec command with eighteen comma-separated arguments: the user ID, the session
		/// ID, then the start and end of each of the eight ranges, always in that order.
		/// </summary>
		public string Search()
		{
			// A null name, or one that fails the pattern, is replaced by an empty string rather
			// than being copied into the command.
			string sysDataSP = (SysDataSP != null && m_sysDataSPPattern.IsMatch(SysDataSP)) ? SysDataSP : "";
			// Arguments are positional, so this order must match the procedure's parameter list.
			// The user and session IDs always come first and fall back to "0" when absent from the
			// session. A null field is sent as null, so every value keeps its place.
			return "Exec " + sysDataSP + " "
				+ Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ "," + Utils.valNull(this.EntryID_1?.ToString(), true)
				+ "," + Utils.valNull(this.EntryID_2?.ToString(), true)
				+ "," + Utils.valNull(this.NoncorporateFK_1?.ToString(), true)
				+ "," + Utils.valNull(this.NoncorporateFK_2?.ToString(), true)
				+ "," + Utils.valNull(this.CorporateFK_1?.ToString(), true)
				+ "," + Utils.valNull(this.CorporateFK_2?.ToString(), true)
				+ "," + Utils.valNull(Utils.ToDateString(this.DateResumed_1))
				+ "," + Utils.valNull(Utils.ToDateString(this.DateResumed_2))
				+ "," + Utils.valNull(this.RankFK_1?.ToString(), true)
				+ "," + Utils.valNull(this.RankFK_2?.ToString(), true)
				+ "," + Utils.valNull(Utils.ToDateString(this.DateLeft_1))
				+ "," + Utils.valNull(Utils.ToDateString(this.DateLeft_2))
				+ "," + Utils.valNull(this.AnnualGrossSalary_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
				+ "," + Utils.valNull(this.AnnualGrossSalary_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
				+ "," + Utils.valNull(this.CurrencyFK_1?.ToString(), true)
				+ "," + Utils.valNull(this.CurrencyFK_2?.ToString(), true)
				;
		}
	}
}
