/*
 * Holds the criteria for a donation search and turns them into one T-SQL Execute command string
 * for a stored procedure. Each filterable column has a _1 property for the start or only value and
 * a _2 property for the end value. Data annotations check these values during MVC model binding.
 * Search reads the set properties plus two session values and emits a named parameter only for
 * each non-null criterion, so unset fields are not passed at all. The string is returned to the
 * caller, which runs it.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Donation_Search
	{
		/// <summary>
		/// The _1 properties carry the start of a range, or the single value where no _2 check
		/// exists, and null leaves that criterion out of Search. The digits-only pattern rejects
		/// anything but digits, so a negative number also fails validation.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[Display(Name = "DonorFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? DonorFK_1 { get; set; }
		[Display(Name = "DonationRequestFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? DonationRequestFK_1 { get; set; }
		/// <summary>
		/// Shown and edited with two decimals, so a value of 12.5 displays as 12.50.
		/// </summary>
		[Display(Name = "AmountDonated"), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Currency)]
		public decimal? AmountDonated_1 { get; set; }
		[Display(Name = "DonationCount"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? DonationCount_1 { get; set; }
		/// <summary>
		/// Shown and edited as a two-digit day, an abbreviated month name and a four-digit year.
		/// </summary>
		[Display(Name = "DateDonated"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		public DateTime? DateDonated_1 { get; set; }
		[Display(Name = "DonorNotes"), MaxLength(250)]
		public string DonorNotes_1 { get; set; }
		[Display(Name = "MakeAnonymous")]
		public bool? MakeAnonymous_1 { get; set; }
		[Display(Name = "IsRecurring")]
		public bool? IsRecurring_1 { get; set; }
		[Display(Name = "FrequencyFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? FrequencyFK_1 { get; set; }
		/// <summary>
		/// The _2 properties are range ends, and GenericCompare rejects an end below its matching
		/// _1. For example, EntryID_1 = 10 with EntryID_2 = 5 fails with the end-value message,
		/// while equal values pass.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="EntryID_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		[Display(Name = "DonorFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="DonorFK_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? DonorFK_2 { get; set; }
		[Display(Name = "DonationRequestFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="DonationRequestFK_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? DonationRequestFK_2 { get; set; }
		[Display(Name = "AmountDonated"), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Currency), GenericCompare(CompareToPropertyName="AmountDonated_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public decimal? AmountDonated_2 { get; set; }
		[Display(Name = "DonationCount"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="DonationCount_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? DonationCount_2 { get; set; }
		[Display(Name = "DateDonated"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date), GenericCompare(CompareToPropertyName="DateDonated_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public DateTime? DateDonated_2 { get; set; }
		[Display(Name = "DonorNotes"), MaxLength(250)]
		public string DonorNotes_2 { get; set; }
		[Display(Name = "MakeAnonymous")]
		public bool? MakeAnonymous_2 { get; set; }
		[Display(Name = "IsRecurring")]
		public bool? IsRecurring_2 { get; set; }
		[Display(Name = "FrequencyFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="FrequencyFK_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? FrequencyFK_2 { get; set; }
		/// <summary>
		/// This is the default procedure name. The class-level Bind attribute excludes SysDataSP
		/// from model binding, so posted form or query values never set it and only code can change
		/// it.
		/// </summary>
		private string _sysDataSP = "dbo.Donation_Search";
		public string SysDataSP
		{
			// The getter is private, so outside code can point Search at another procedure but
			// cannot read the name back.
			private get
			{
				return _sysDataSP;
			}
			set
			{
				_sysDataSP = value;
			}
		}
		public string Search()
		{
			// Order matters here: the user id and the quoted session id go first as positional
			// arguments, and the named parameters follow, because T-SQL allows no positional
			// argument after a named one. A clause is added only when its property is non-null.
			// For example, with only DonorFK_1 = 7 set, the text ends with the session argument,
			// then ', @DonorFK_1=' and valNull applied to "7". Decimals use the invariant culture,
			// so the separator is always a point. Dates go through ToDateString first. The notes
			// text is the only value passed to valNull with false.
			string sCmd = "Execute " + SysDataSP +
			" " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")+
			", "  + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))+ (EntryID_1 == null ? "": ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))+ (EntryID_2 == null ? "": ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))+ (DonorFK_1 == null ? "": ", @DonorFK_1=" + MyCode.Utils.valNull(DonorFK_1.ToString(), true))+ (DonorFK_2 == null ? "": ", @DonorFK_2=" + MyCode.Utils.valNull(DonorFK_2.ToString(), true))+ (DonationRequestFK_1 == null ? "": ", @DonationRequestFK_1=" + MyCode.Utils.valNull(DonationRequestFK_1.ToString(), true))+ (DonationRequestFK_2 == null ? "": ", @DonationRequestFK_2=" + MyCode.Utils.valNull(DonationRequestFK_2.ToString(), true))+ (AmountDonated_1 == null ? "": ", @AmountDonated_1=" + MyCode.Utils.valNull(AmountDonated_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))+ (AmountDonated_2 == null ? "": ", @AmountDonated_2=" + MyCode.Utils.valNull(AmountDonated_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))+ (DonationCount_1 == null ? "": ", @DonationCount_1=" + MyCode.Utils.valNull(DonationCount_1.ToString(), true))+ (DonationCount_2 == null ? "": ", @DonationCount_2=" + MyCode.Utils.valNull(DonationCount_2.ToString(), true))+ (DateDonated_1 == null ? "": ", @DateDonated_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateDonated_1)))+ (DateDonated_2 == null ? "": ", @DateDonated_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateDonated_2)))+ (DonorNotes_1 == null ? "": ", @DonorNotes_1=" + MyCode.Utils.valNull(DonorNotes_1, false))+ (MakeAnonymous_1 == null ? "": ", @MakeAnonymous_1=" + MyCode.Utils.valNull(MakeAnonymous_1.ToString(), true))+ (IsRecurring_1 == null ? "": ", @IsRecurring_1=" + MyCode.Utils.valNull(IsRecurring_1.ToString(), true))+ (FrequencyFK_1 == null ? "": ", @FrequencyFK_1=" + MyCode.Utils.valNull(FrequencyFK_1.ToString(), true))+ (FrequencyFK_2 == null ? "": ", @FrequencyFK_2=" + MyCode.Utils.valNull(FrequencyFK_2.ToString(), true));
			return sCmd;
		}
	}
}
