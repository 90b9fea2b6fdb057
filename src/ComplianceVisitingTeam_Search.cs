/*
 * Holds the filter inputs of a visiting-team search form as start and end pairs (_1 and _2),
 * checked by data annotations during MVC model binding, and turns them into command text. Search()
 * reads the bound values and returns the stored procedure name, then two session values as
 * positional arguments, then one named argument for each filter that has a value. It only builds
 * the string and does not run it. Properties should be bound before Search is called.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Exclude keeps model binding from filling SysDataSP out of request data, so the procedure
	/// name can only be changed from code through its setter.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class ComplianceVisitingTeam_Search
	{

		/// <summary>
		/// The _1 members are range starts. The digits-only pattern reports non-numeric entry with
		/// its own message.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "EntryID")]
public int? EntryID_1 { get; set; }


	[Display(Name = "ComplianceVisitFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]public int? ComplianceVisitFK_1 { get; set; }


	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "NoncorporateFK")]
public int? NoncorporateFK_1 { get; set; }


	/// <summary>
	/// Text filters carry a 150-character limit.
	/// </summary>
	[Display(Name = "EmailAddress")][MaxLength(150)]public string EmailAddress_1 { get; set; }


	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "PhoneCountryCodeFK")]
public int? PhoneCountryCodeFK_1 { get; set; }


	/// <summary>
	/// The phone number is held as a decimal. The "{0:0." + "}" format shows it with no fractional
	/// digits in both display and edit mode, so 12.6 renders as "13".
	/// </summary>
	[Display(Name = "PhoneNumber")][DataType(System.ComponentModel.DataAnnotations.DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]public decimal? PhoneNumber_1 { get; set; }


	[Display(Name = "IsTeamLead")]public bool? IsTeamLead_1 { get; set; }


	/// <summary>
	/// The _2 members are range ends. GenericCompare is set with GreaterThanOrEqual against the
	/// matching start, so a start of 5 and an end of 3 gets the end-before-start message.
	/// </summary>
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "EntryID")][GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public int? EntryID_2 { get; set; }


	[GenericCompare(CompareToPropertyName = nameof(ComplianceVisitFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "ComplianceVisitFK")]public int? ComplianceVisitFK_2 { get; set; }


	[Display(Name = "NoncorporateFK")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][GenericCompare(CompareToPropertyName = nameof(NoncorporateFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public int? NoncorporateFK_2 { get; set; }


	[Display(Name = "EmailAddress")][MaxLength(150)]public string EmailAddress_2 { get; set; }


	[GenericCompare(CompareToPropertyName = nameof(PhoneCountryCodeFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "PhoneCountryCodeFK")]public int? PhoneCountryCodeFK_2 { get; set; }


	[Display(Name = "PhoneNumber")][DataType(System.ComponentModel.DataAnnotations.DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)][GenericCompare(CompareToPropertyName = nameof(PhoneNumber_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]public decimal? PhoneNumber_2 { get; set; }


	[Display(Name = "IsTeamLead")]public bool? IsTeamLead_2 { get; set; }


		/// <summary>
		/// Default procedure, used unless code assigns another through SysDataSP.
		/// </summary>
		string sysDataSP = "SP_Compliance_VisitingTeam_GetData";

		public string SysDataSP {
			// The getter is private, so only this class reads the name, in Search.
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}

		/// <summary>
		/// Positional values come first because T-SQL EXEC accepts no positional argument after a
		/// named one.
		/// </summary>
		public string Search()
		{
			// Each optional part begins with ", " and appears only when its filter has a value.
			// With only EntryID_1 = 3 set, the result is the procedure name, the two session
			// values, then ", @EntryID1 = " and the valNull result for "3". EmailAddress_1 is
			// tested against null, so an empty string still adds its parameter. Numbers pass true
			// to valNull and the text passes false. Phone numbers use InvariantCulture so the
			// decimal separator does not depend on server culture.
			return SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, MyCode.Utils.ValType.Int) + ", " +
            MyCode.Utils.GetSessionValue(Sessions.SessionID, MyCode.Utils.ValType.Int) + (EntryID_1.HasValue ? ", @EntryID1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
(EntryID_2.HasValue ? ", @EntryID2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + (ComplianceVisitFK_1.HasValue ? ", @ComplianceVisitFK1 = " + MyCode.Utils.valNull(ComplianceVisitFK_1.ToString(), true) : "") +
(ComplianceVisitFK_2.HasValue ? ", @ComplianceVisitFK2 = " + MyCode.Utils.valNull(ComplianceVisitFK_2.ToString(), true) : "") + (NoncorporateFK_1.HasValue ? ", @NoncorporateFK1 = " + MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true) : "") +
(NoncorporateFK_2.HasValue ? ", @NoncorporateFK2 = " + MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true) : "") + (EmailAddress_1 != null ? ", @EmailAddress1 = " + MyCode.Utils.valNull(EmailAddress_1, false) : "") +
(PhoneCountryCodeFK_1.HasValue ? ", @PhoneCountryCodeFK1 = " + MyCode.Utils.valNull(PhoneCountryCodeFK_1.ToString(), true) : "") + (PhoneCountryCodeFK_2.HasValue ? ", @PhoneCountryCodeFK2 = " + MyCode.Utils.valNull(PhoneCountryCodeFK_2.ToString(), true) : "") +
(PhoneNumber_1.HasValue ? ", @PhoneNumber1 = " + MyCode.Utils.valNull(PhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (PhoneNumber_2.HasValue ? ", @PhoneNumber2 = " + MyCode.Utils.valNull(PhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
(IsTeamLead_1.HasValue ? ", @IsTeamLead1 = " + MyCode.Utils.valNull(IsTeamLead_1.ToString(), true) : "");
		}

	}

}
