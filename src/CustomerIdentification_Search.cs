/*
 * Holds the filters for a customer identification search as paired start (_1) and end (_2) values
 * and turns them into a text command that executes a stored procedure. MVC model binding fills the
 * properties from a request, and the data annotations check digits, lengths and start/end order
 * before the values are used. Search then reads the set properties together with two session
 * values and joins them into one "Exec" string. SysDataSP chooses the procedure name and can only
 * be set in code, so any override has to happen before Search is called.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP from binding means a posted field with that name cannot change which
	/// procedure Search runs. The name stays at its default of "CustomerIdentification_Search"
	/// unless code assigns it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class CustomerIdentification_Search
	{
		/// <summary>
		/// Each filter is a private backing field behind a plain get/set property, with no extra
		/// logic. The _1 suffix marks the start value of a range and _2 marks the end value.
		/// </summary>
		private int? _EntryID_1;
		/// <summary>
		/// RegularExpressionAttribute turns the value into text before it matches, and it lets null
		/// through. A negative value such as -5 becomes "-5", which fails ^\d+$, so only zero or
		/// positive integers pass. An empty filter is left unchecked.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

		private int? _IdentificationTypeFK_1;
		[Display(Name = "IdentificationTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IdentificationTypeFK_1 { get => _IdentificationTypeFK_1; set => _IdentificationTypeFK_1 = value; }

		/// <summary>
		/// MaxLength caps the text at 100 characters. Text filters are not split into start and end
		/// ranges, so no comparison attribute applies to them.
		/// </summary>
		private string _IdentificationNumber_1;
		[Display(Name = "IdentificationNumber")]
		[MaxLength(100)]
		public string IdentificationNumber_1 { get => _IdentificationNumber_1; set => _IdentificationNumber_1 = value; }

		private string _BearerName_1;
		[Display(Name = "BearerName")]
		[MaxLength(500)]
		public string BearerName_1 { get => _BearerName_1; set => _BearerName_1 = value; }

		/// <summary>
		/// DisplayFormat gives a two-digit day, an abbreviated month name and a four-digit year.
		/// Because ApplyFormatInEditMode is true, edit fields use the same layout, so a date posted
		/// back must be readable in that form.
		/// </summary>
		private DateTime? _IssuedDate_1;
		[Display(Name = "IssuedDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? IssuedDate_1 { get => _IssuedDate_1; set => _IssuedDate_1 = value; }

		private DateTime? _ExpiryDate_1;
		[Display(Name = "ExpiryDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ExpiryDate_1 { get => _ExpiryDate_1; set => _ExpiryDate_1 = value; }

		/// <summary>
		/// The Display names drop the _1/_2 suffix, so a start field and its end field show the
		/// same label.
		/// </summary>
		private string _Emails_1;
		[Display(Name = "Emails")]
		[MaxLength(2000)]
		public string Emails_1 { get => _Emails_1; set => _Emails_1 = value; }

		private string _Phones_1;
		[Display(Name = "Phones")]
		[MaxLength(2000)]
		public string Phones_1 { get => _Phones_1; set => _Phones_1 = value; }

		private string _AddressLocation_1;
		[Display(Name = "AddressLocation")]
		[MaxLength(2000)]
		public string AddressLocation_1 { get => _AddressLocation_1; set => _AddressLocation_1 = value; }

		private int? _ParentFK_1;
		[Display(Name = "ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ParentFK_1 { get => _ParentFK_1; set => _ParentFK_1 = value; }

		private int? _CorporateFK_1;
		[Display(Name = "CorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CorporateFK_1 { get => _CorporateFK_1; set => _CorporateFK_1 = value; }

		private int? _NoncorporateFK_1;
		[Display(Name = "NoncorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? NoncorporateFK_1 { get => _NoncorporateFK_1; set => _NoncorporateFK_1 = value; }

		private int? _VerifiedBy_1;
		[Display(Name = "VerifiedBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VerifiedBy_1 { get => _VerifiedBy_1; set => _VerifiedBy_1 = value; }

		private DateTime? _DateVerified_1;
		[Display(Name = "DateVerified")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateVerified_1 { get => _DateVerified_1; set => _DateVerified_1 = value; }

		private string _VerificationRef_1;
		[Display(Name = "VerificationRef")]
		[MaxLength(150)]
		public string VerificationRef_1 { get => _VerificationRef_1; set => _VerificationRef_1 = value; }


		/// <summary>
		/// The end value carries the same digits-only rule as its start value. GenericCompare is
		/// set to GreaterThanOrEqual against EntryID_1, with the message that the end must not be
		/// below the start.
		/// </summary>
		private int? _EntryID_2;
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1",
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

		private int? _IdentificationTypeFK_2;
		[Display(Name = "IdentificationTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "IdentificationTypeFK_1",
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? IdentificationTypeFK_2 { get => _IdentificationTypeFK_2; set => _IdentificationTypeFK_2 = value; }

		private string _IdentificationNumber_2;
		[Display(Name = "IdentificationNumber")]
		[MaxLength(100)]
		public string IdentificationNumber_2 { get => _IdentificationNumber_2; set => _IdentificationNumber_2 = value; }

		private string _BearerName_2;
		[Display(Name = "BearerName")]
		[MaxLength(500)]
		public string BearerName_2 { get => _BearerName_2; set => _BearerName_2 = value; }

		/// <summary>
		/// Date ranges use the same GenericCompare setup as the integer ranges, here pointing at
		/// IssuedDate_1.
		/// </summary>
		private DateTime? _IssuedDate_2;
		[Display(Name = "IssuedDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "IssuedDate_1",
			ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? IssuedDate_2 { get => _IssuedDate_2; set => _IssuedDate_2 = value; }

		private DateTime? _ExpiryDate_2;
		[Display(Name = "ExpiryDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ExpiryDate_1",
			ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? ExpiryDate_2 { get => _ExpiryDate_2; set => _ExpiryDate_2 = value; }

		private string _Emails_2;
		[Display(Name = "Emails")]
		[MaxLength(2000)]
		public string Emails_2 { get => _Emails_2; set => _Emails_2 = value; }

		private string _Phones_2;
		[Display(Name = "Phones")]
		[MaxLength(2000)]
		public string Phones_2 { get => _Phones_2; set => _Phones_2 = value; }

		private string _AddressLocation_2;
		[Display(Name = "AddressLocation")]
		[MaxLength(2000)]
		public string AddressLocation_2 { get => _AddressLocation_2; set => _AddressLocation_2 = value; }

		private int? _ParentFK_2;
		[Display(Name = "ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ParentFK_1",
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ParentFK_2 { get => _ParentFK_2; set => _ParentFK_2 = value; }

		private int? _CorporateFK_2;
		[Display(Name = "CorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CorporateFK_1",
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CorporateFK_2 { get => _CorporateFK_2; set => _CorporateFK_2 = value; }

		private int? _NoncorporateFK_2;
		[Display(Name = "NoncorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "NoncorporateFK_1",
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? NoncorporateFK_2 { get => _NoncorporateFK_2; set => _NoncorporateFK_2 = value; }

		private int? _VerifiedBy_2;
		[Display(Name = "VerifiedBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "VerifiedBy_1",
			ErrorMessage = "End value must be greater than or equal to start value")]
		public int? VerifiedBy_2 { get => _VerifiedBy_2; set => _VerifiedBy_2 = value; }

		private DateTime? _DateVerified_2;
		[Display(Name = "DateVerified")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateVerified_1",
			ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateVerified_2 { get => _DateVerified_2; set => _DateVerified_2 = value; }

		private string _VerificationRef_2;
		[Display(Name = "VerificationRef")]
		[MaxLength(150)]
		public string VerificationRef_2 { get => _VerificationRef_2; set => _VerificationRef_2 = value; }


		/// <summary>
		/// An empty parameterless constructor, which model binding can use to create the object
		/// before it sets the properties.
		/// </summary>
		public CustomerIdentification_Search()
		{

		}

		/// <summary>
		/// Builds the command text without running it. The caller receives a string that starts
		/// with "Exec", followed by the procedure name and a comma-separated list of named
		/// parameters.
		/// </summary>
		public string Search()
		{
			// @UserEntryID and @SessionID are always written, from session values. Any other
			// parameter is added, led by a comma, only when its property has a value: HasValue for
			// nullable numbers and dates, non-null for strings. Integer values go through valNull
			// with true and strings with false, while dates go through ToDateString first. For
			// example, with only EntryID_1 = 5 set, the text is "Exec
			// CustomerIdentification_Search @UserEntryID=…,@SessionID=…,@EntryID_1=" followed by
			// what valNull("5", true) returns.
			return "Exec " + SysDataSP + " "
				+ "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ","
				+ "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))

				  + (!IdentificationTypeFK_1.HasValue ? "" : ",@IdentificationTypeFK_1=" + Utils.valNull(IdentificationTypeFK_1.ToString(), true))
				+ (!IdentificationTypeFK_2.HasValue ? "" : ",@IdentificationTypeFK_2=" + Utils.valNull(IdentificationTypeFK_2.ToString(), true))

				+ (IdentificationNumber_1 == null ? "" : ",@IdentificationNumber_1=" + Utils.valNull(IdentificationNumber_1, false))
				+ (BearerName_1 == null ? "" : ",@BearerName_1=" + Utils.valNull(BearerName_1, false))
				+ (!IssuedDate_1.HasValue ? "" : ",@IssuedDate_1=" + Utils.valNull(Utils.ToDateString(IssuedDate_1)))
				+ (!IssuedDate_2.HasValue ? "" : ",@IssuedDate_2=" + Utils.valNull(Utils.ToDateString(IssuedDate_2)))
				+ (!ExpiryDate_1.HasValue ? "" : ",@ExpiryDate_1=" + Utils.valNull(Utils.ToDateString(ExpiryDate_1)))
				+ (!ExpiryDate_2.HasValue ? "" : ",@ExpiryDate_2=" + Utils.valNull(Utils.ToDateString(ExpiryDate_2)))
					 
				  + (!ParentFK_1.HasValue ? "" : ",@ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true))
				+ (!ParentFK_2.HasValue ? "" : ",@ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true))

				  + (!CorporateFK_1.HasValue ? "" : ",@CorporateFK_1=" + Utils.valNull(CorporateFK_1.ToString(), true))
				+ (!CorporateFK_2.HasValue ? "" : ",@CorporateFK_2=" + Utils.valNull(CorporateFK_2.ToString(), true))

				  + (!NoncorporateFK_1.HasValue ? "" : ",@NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true))
				+ (!NoncorporateFK_2.HasValue ? "" : ",@NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true))

				  + (!VerifiedBy_1.HasValue ? "" : ",@VerifiedBy_1=" + Utils.valNull(VerifiedBy_1.ToString(), true))
				+ (!VerifiedBy_2.HasValue ? "" : ",@VerifiedBy_2=" + Utils.valNull(VerifiedBy_2.ToString(), true))

				+ (!DateVerified_1.HasValue ? "" : ",@DateVerified_1=" + Utils.valNull(Utils.ToDateString(DateVerified_1)))
				+ (!DateVerified_2.HasValue ? "" : ",@DateVerified_2=" + Utils.valNull(Utils.ToDateString(DateVerified_2)))
				+ (VerificationRef_1 == null ? "" : ",@VerificationRef_1=" + Utils.valNull(VerificationRef_1, false))
					;
		}

		/// <summary>
		/// The default procedure name, which Search places right after "Exec ".
		/// </summary>
		private string _SysDataSP = "CustomerIdentification_Search";
		/// <summary>
		/// The private getter lets only this class read the name, and the public setter lets code
		/// swap in another procedure before calling Search.
		/// </summary>
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
	}
}
