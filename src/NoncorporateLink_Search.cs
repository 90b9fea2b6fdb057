/*
 * Holds optional search criteria for noncorporate link records, with each field appearing twice
 * under the suffixes _1 and _2. For the numeric and date fields, the _2 property carries a
 * GenericCompare against its _1 twin, so the pair acts as the start and end of a range. The string
 * and boolean pairs carry no such comparison. Data annotations drive MVC labels, formatting and
 * validation. The Bind attribute keeps SysDataSP out of model binding.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class NoncorporateLink_Search
	{
		#region Search Members

		/// <summary>
		/// The digits-only pattern rejects signed input, so a value of -5 fails with "Please enter
		/// only numbers". The regular expression attribute treats a null or empty value as valid,
		/// so leaving the field blank is allowed.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[Display(Name = "NoncorporateFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? NoncorporateFK_1 { get; set; }
		[Display(Name = "LinkTypeFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LinkTypeFK_1 { get; set; }
		[Display(Name = "LinkAddress"), MaxLength(150)]
		public string LinkAddress_1 { get; set; }
		[Display(Name = "Notes"), MaxLength(50)]
		public string Notes_1 { get; set; }
		[Display(Name = "IsActive")]
		public bool? IsActive_1 { get; set; }
		[Display(Name = "IsPrimary")]
		public bool? IsPrimary_1 { get; set; }
		[Display(Name = "VerificationCode"), MaxLength(20)]
		public string VerificationCode_1 { get; set; }
		/// <summary>
		/// ApplyFormatInEditMode makes edit inputs use the same day-month-year format as display,
		/// so the values users type are expected in that format.
		/// </summary>
		[Display(Name = "DateVerificationCodeSent"), DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateVerificationCodeSent_1 { get; set; }
		[Display(Name = "DateCodeVerified"), DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateCodeVerified_1 { get; set; }
		[Display(Name = "CodeVerifiedBy"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CodeVerifiedBy_1 { get; set; }
		/// <summary>
		/// This is the upper bound of the EntryID range. GenericCompare checks it against EntryID_1
		/// with greater-than-or-equal, so a start of 10 and an end of 5 produces the message above.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		[Display(Name = "NoncorporateFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "NoncorporateFK_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		public int? NoncorporateFK_2 { get; set; }
		[Display(Name = "LinkTypeFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "LinkTypeFK_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		public int? LinkTypeFK_2 { get; set; }
		/// <summary>
		/// Unlike the numeric and date pairs, this second text value has no ordering rule tied to
		/// LinkAddress_1.
		/// </summary>
		[Display(Name = "LinkAddress"), MaxLength(150)]
		public string LinkAddress_2 { get; set; }
		[Display(Name = "Notes"), MaxLength(50)]
		public string Notes_2 { get; set; }
		[Display(Name = "IsActive")]
		public bool? IsActive_2 { get; set; }
		[Display(Name = "IsPrimary")]
		public bool? IsPrimary_2 { get; set; }
		[Display(Name = "VerificationCode"), MaxLength(20)]
		public string VerificationCode_2 { get; set; }
		/// <summary>
		/// The same range rule applies to dates, so the end date must not fall before
		/// DateVerificationCodeSent_1.
		/// </summary>
		[Display(Name = "DateVerificationCodeSent"), DataType(DataType.Date), GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DateVerificationCodeSent_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateVerificationCodeSent_2 { get; set; }
		[Display(Name = "DateCodeVerified"), DataType(DataType.Date), GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DateCodeVerified_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateCodeVerified_2 { get; set; }
		[Display(Name = "CodeVerifiedBy"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "CodeVerifiedBy_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		public int? CodeVerifiedBy_2 { get; set; }

		#endregion Search Members

		/// <summary>
		/// Model binding excludes this property, so it cannot be set from a posted form. Because
		/// its getter is private, only members of this class can read its value.
		/// </summary>
		public string SysDataSP { private get; set; }
	}
}
