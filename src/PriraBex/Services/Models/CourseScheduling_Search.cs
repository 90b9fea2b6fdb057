/*
 * Holds range filters for a course scheduling search and turns them into T-SQL text that declares
 * a variable and executes a stored procedure. Each filtered column has a lower bound (_1) and an
 * upper bound (_2). Search appends a named parameter only for bounds that are set, so an empty
 * form yields a call with only the user and session arguments. The procedure name comes from
 * SysDataSP, which model binding skips and whose setter accepts only a narrow set of characters.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;
using System.Web;
using ErpWeb.Services.Models;

namespace PriraBex.Services.Models
{
	/// <summary>
	/// Because SysDataSP is excluded from MVC binding, a posted form field with that name leaves
	/// the procedure name unchanged.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class CourseScheduling_Search
	{
		/// <summary>
		/// Default procedure name, which can be replaced only through the SysDataSP setter.
		/// </summary>
		string _SysDataSP = "dbo.SysData_CourseScheduling";

		
		public CourseScheduling_Search()
        {
        }

        /// <summary>
        /// Lower bound of the range. The digits-only pattern rejects a signed entry such as -3
        /// during validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CourseFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourseFK_1 { get; set; }

        [Display(Name = "CourseVenueFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourseVenueFK_1 { get; set; }

        [Display(Name = "StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StartDate_1 { get; set; }

        /// <summary>
        /// As a byte, this bound can only hold values from 0 through 255.
        /// </summary>
        [Display(Name = "DurationInHours")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? DurationInHours_1 { get; set; }

        [Display(Name = "IsRegistrationRequired")]
        public bool? IsRegistrationRequired_1 { get; set; }

        [Display(Name = "IsAutoRemind")]
        public bool? IsAutoRemind_1 { get; set; }

        [Display(Name = "IsAutoRenew")]
        public bool? IsAutoRenew_1 { get; set; }

        /// <summary>
        /// The 0.00 format shows a fee of 12.5 as 12.50, both when displayed and when edited.
        /// </summary>
        [Display(Name = "ParticipantFee")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ParticipantFee_1 { get; set; }

        /// <summary>
        /// Upper bound. The GenericCompare attribute declares a GreaterThanOrEqual check against
        /// EntryID_1, and the other numeric, date and fee _2 bounds repeat this against their _1
        /// partners.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CourseFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CourseFK_2 { get; set; }

        [Display(Name = "CourseVenueFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourseVenueFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CourseVenueFK_2 { get; set; }

        [Display(Name = "StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? StartDate_2 { get; set; }

        [Display(Name = "DurationInHours")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationInHours_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public byte? DurationInHours_2 { get; set; }

        [Display(Name = "IsRegistrationRequired")]
        public bool? IsRegistrationRequired_2 { get; set; }

        [Display(Name = "IsAutoRemind")]
        public bool? IsAutoRemind_2 { get; set; }

        [Display(Name = "IsAutoRenew")]
        public bool? IsAutoRenew_2 { get; set; }

        [Display(Name = "ParticipantFee")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ParticipantFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ParticipantFee_2 { get; set; }

        /// <summary>
        /// The getter is private, so only Search reads the name. A non-null value is stored only if
        /// every character is a word character, dot or square bracket. For example, [dbo].[X] is
        /// kept, while dbo.X; is ignored and the previous name stays.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { if (value == null || Regex.IsMatch(value, @"^[\w\.\[\]]+$")) _SysDataSP = value; } }

        /// <summary>
        /// Only builds the text; the caller runs it. The two positional arguments are the session's
        /// user entry ID and session ID, each read with "null" as the second argument to
        /// GetSessionValue. SingleQuotesExceptNull wraps only the session ID.
        /// </summary>
        public string Search()
        {
            // Example: with only EntryID_1 = 5 set, the text ends with ", @EntryID_1  =" followed
            // by valNull("5", true). Dates pass through ToDateString and then valNull without the
            // true flag. Booleans render as True or False. The fees use the invariant culture, so
            // 12.5 always becomes 12.5 whatever the server culture.
            return "DECLARE @spp sql_variant; Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",  " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                    (EntryID_1 == null ? "" : ", @EntryID_1  =" + Utils.valNull(EntryID_1.ToString(), true)) +
 (EntryID_2 == null ? "" : ", @EntryID_2  =" + Utils.valNull(EntryID_2.ToString(), true)) +
 (CourseFK_1 == null ? "" : ", @CourseFK_1  =" + Utils.valNull(CourseFK_1.ToString(), true)) +
 (CourseFK_2 == null ? "" : ", @CourseFK_2  =" + Utils.valNull(CourseFK_2.ToString(), true)) +
 (CourseVenueFK_1 == null ? "" : ", @CourseVenueFK_1  =" + Utils.valNull(CourseVenueFK_1.ToString(), true)) +
 (CourseVenueFK_2 == null ? "" : ", @CourseVenueFK_2  =" + Utils.valNull(CourseVenueFK_2.ToString(), true)) +
 (StartDate_1 == null ? "" : ", @StartDate_1  =" + Utils.valNull(Utils.ToDateString(StartDate_1)))  +
 (StartDate_2 == null ? "" : ", @StartDate_2  =" + Utils.valNull(Utils.ToDateString(StartDate_2))) +
 (DurationInHours_1 == null ? "" : ", @DurationInHours_1  =" + Utils.valNull(DurationInHours_1.ToString(), true)) +
 (DurationInHours_2 == null ? "" : ", @DurationInHours_2  =" + Utils.valNull(DurationInHours_2.ToString(), true)) +
 (IsRegistrationRequired_1 == null ? "" : ", @IsRegistrationRequired_1  =" + Utils.valNull(IsRegistrationRequired_1.ToString(), true)) +
 (IsAutoRemind_1 == null ? "" : ", @IsAutoRemind_1  =" + Utils.valNull(IsAutoRemind_1.ToString(), true)) +
 (IsAutoRenew_1 == null ? "" : ", @IsAutoRenew_1  =" + Utils.valNull(IsAutoRenew_1.ToString(), true)) +
 (ParticipantFee_1 == null ? "" : ", @ParticipantFee_1  =" + Utils.valNull(ParticipantFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
 (ParticipantFee_2 == null ? "" : ", @ParticipantFee_2  =" + Utils.valNull(ParticipantFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
	}
}
