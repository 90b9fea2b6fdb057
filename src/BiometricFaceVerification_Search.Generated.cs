/*
 * Turns a filter form for biometric face verification records into a stored procedure call string.
 * Most fields come in pairs: the _1 member holds the start of a range, or the only value for text
 * and flag fields, and the _2 member holds the end. Data annotations check user input during model
 * binding. Search then builds an exec command from the current session and whichever criteria were
 * filled in, naming the procedure held in SysDataSP.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
	//BiometricFaceVerification search code
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BiometricFaceVerification_Search
	{
		#region Properties

		/// <summary>
		/// The digits-only pattern applies to the text form of the value, so input such as "-5" or
		/// "1.5" fails with the message shown.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "BiometricFaceFK")]
		public int? BiometricFaceFK_1 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "VerifiedByFK")]
		public int? VerifiedByFK_1 { get; set; }

		/// <summary>
		/// Dates display as a two-digit day, an abbreviated month name and a four-digit year, and
		/// ApplyFormatInEditMode uses the same format in edit boxes.
		/// </summary>
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "VerifiedOn")]
		public DateTime? VerifiedOn_1 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "VerificationRoleFK")]
		public int? VerificationRoleFK_1 { get; set; }

		/// <summary>
		/// Shown with four decimals, so a similarity of 0.87 appears as "0.8700".
		/// </summary>
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[Display(Name = "Similarity")]
		public decimal? Similarity_1 { get; set; }

		/// <summary>
		/// MaxLength(150) limits the text a user can submit for this filter.
		/// </summary>
		[MaxLength(150)]
		[Display(Name = "DeviceID")]
		public string DeviceID_1 { get; set; }

		[Display(Name = "IsVerifiedOk")]
		public bool? IsVerifiedOk_1 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }

		/// <summary>
		/// The end bound is configured with GenericCompare GreaterThanOrEqual against EntryID_1, so
		/// a start of 10 with an end of 5 should fail with the message given.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[GenericCompare(CompareToPropertyName = "BiometricFaceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "BiometricFaceFK")]
		public int? BiometricFaceFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[GenericCompare(CompareToPropertyName = "VerifiedByFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "VerifiedByFK")]
		public int? VerifiedByFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "VerifiedOn_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "VerifiedOn")]
		public DateTime? VerifiedOn_2 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[GenericCompare(CompareToPropertyName = "VerificationRoleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "VerificationRoleFK")]
		public int? VerificationRoleFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Similarity_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "Similarity")]
		public decimal? Similarity_2 { get; set; }

		/// <summary>
		/// The text and flag end fields have no GenericCompare, so no ordering against their _1
		/// values is set up for them.
		/// </summary>
		[MaxLength(150)]
		[Display(Name = "DeviceID")]
		public string DeviceID_2 { get; set; }

		[Display(Name = "IsVerifiedOk")]
		public bool? IsVerifiedOk_2 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }

		#endregion

		/// <summary>
		/// The default procedure name. The class-level Bind(Exclude) keeps MVC model binding from
		/// setting SysDataSP from the request, and the private getter means only this class reads
		/// it.
		/// </summary>
		private string _SysDataSP = "GetBiometricFaceVerificationSearch";
		public string SysDataSP
		{
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}


		public string Search()
		{
			// Similarity is formatted with InvariantCulture, so 0.85 stays "0.85" under cultures
			// that use a decimal comma. Dates go through Utils.ToDateString before Utils.valNull.
			// String criteria are tested only against null, so an empty DeviceID_1 or Notes_1
			// still adds its parameter.
			return " exec " + this.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
				",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
+ (EntryID_1.HasValue ? ",@EntryID=" + Utils.valNull(EntryID_1.ToString(), true) : "")
+ (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
+ (BiometricFaceFK_1.HasValue ? ",@BiometricFaceFK=" + Utils.valNull(BiometricFaceFK_1.ToString(), true) : "")
+ (BiometricFaceFK_2.HasValue ? ",@BiometricFaceFK_2=" + Utils.valNull(BiometricFaceFK_2.ToString(), true) : "")
+ (VerifiedByFK_1.HasValue ? ",@VerifiedByFK=" + Utils.valNull(VerifiedByFK_1.ToString(), true) : "")
+ (VerifiedByFK_2.HasValue ? ",@VerifiedByFK_2=" + Utils.valNull(VerifiedByFK_2.ToString(), true) : "")
+ (VerifiedOn_1.HasValue ? ",@VerifiedOn=" + Utils.valNull(Utils.ToDateString(VerifiedOn_1)) : "")
+ (VerifiedOn_2.HasValue ? ",@VerifiedOn_2=" + Utils.valNull(Utils.ToDateString(VerifiedOn_2)) : "")
+ (VerificationRoleFK_1.HasValue ? ",@VerificationRoleFK=" + Utils.valNull(VerificationRoleFK_1.ToString(), true) : "")
+ (VerificationRoleFK_2.HasValue ? ",@VerificationRoleFK_2=" + Utils.valNull(VerificationRoleFK_2.ToString(), true) : "")
+ (Similarity_1.HasValue ? ",@Similarity=" + Utils.valNull(Similarity_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
+ (Similarity_2.HasValue ? ",@Similarity_2=" + Utils.valNull(Similarity_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
+ (DeviceID_1 != null ? ",@DeviceID=" + Utils.valNull(DeviceID_1, false): "")
+ (IsVerifiedOk_1.HasValue ? ",@IsVerifiedOk=" + Utils.valNull(IsVerifiedOk_1.ToString(), true) : "")
+ (Notes_1 != null ? ",@Notes=" + Utils.valNull(Notes_1, false): "")
;
		}
	}
}//eof namespace
