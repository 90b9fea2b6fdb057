/*
 * Holds the filter bounds of a patient profile search and turns them into one string. Most columns
 * come in pairs: a _1 start value and a _2 end value. MVC model binding fills the pairs from the
 * request, and their data annotation attributes validate them. Search then joins a leading part,
 * SysDataSP, two session values and one piece for each bound that is set. SysDataSP is excluded
 * from binding, so it keeps its initializer value unless server code assigns it before Search
 * runs.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP from binding means a posted form field of that name cannot replace the
	/// value that Search puts into the result.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class PatientProfile_Search
	{
		/// <summary>
		/// The backing fields are hidden from the debugger's variable views, so only the public _1
		/// and _2 properties show up while debugging.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID1;

		/// <summary>
		/// The _1 and _2 properties of each column share one Display name, so the start and end
		/// inputs get the same label text.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get
			{
				return entryID1;
			}
			set
			{
				entryID1 = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? patientFK1;

		[Display(Name = "PatientFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PatientFK_1
		{
			get
			{
				return patientFK1;
			}
			set
			{
				patientFK1 = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? healthProfileItemFK1;

		[Display(Name = "HealthProfileItemFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? HealthProfileItemFK_1
		{
			get
			{
				return healthProfileItemFK1;
			}
			set
			{
				healthProfileItemFK1 = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string patientValue1;

		/// <summary>
		/// MaxLength caps the posted text at 100 characters; the Notes properties use 800 instead.
		/// </summary>
		[Display(Name = "PatientValue")]
		[MaxLength(100)]
		public string PatientValue_1
		{
			get
			{
				return patientValue1;
			}
			set
			{
				patientValue1 = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? laboratoryFK1;

		[Display(Name = "LaboratoryFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LaboratoryFK_1
		{
			get
			{
				return laboratoryFK1;
			}
			set
			{
				laboratoryFK1 = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string notes1;

		[Display(Name = "Notes")]
		[MaxLength(800)]
		public string Notes_1
		{
			get
			{
				return notes1;
			}
			set
			{
				notes1 = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? billingServiceItemFK1;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BillingServiceItemFK")]
		public int? BillingServiceItemFK_1
		{
			get
			{
				return billingServiceItemFK1;
			}
			set
			{
				billingServiceItemFK1 = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? dateTaken1;

		/// <summary>
		/// DataType.Date together with ApplyFormatInEditMode makes edit inputs render the value as
		/// two-digit day, abbreviated month and four-digit year, not only read-only displays.
		/// </summary>
		[Display(Name = "DateTaken")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? DateTaken_1
		{
			get
			{
				return dateTaken1;
			}
			set
			{
				dateTaken1 = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID2;

		/// <summary>
		/// GenericCompare names EntryID_1 as the property to compare against, with
		/// GreaterThanOrEqual as its operator, so a range whose end is below its start fails with
		/// the given message. Each numeric and date _2 property repeats this pattern against its
		/// own _1 partner.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2
		{
			get
			{
				return entryID2;
			}
			set
			{
				entryID2 = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? patientFK2;

		[GenericCompare(CompareToPropertyName = "PatientFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PatientFK")]
		public int? PatientFK_2
		{
			get
			{
				return patientFK2;
			}
			set
			{
				patientFK2 = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? healthProfileItemFK2;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "HealthProfileItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "HealthProfileItemFK")]
		public int? HealthProfileItemFK_2
		{
			get
			{
				return healthProfileItemFK2;
			}
			set
			{
				healthProfileItemFK2 = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string patientValue2;

		[MaxLength(100)]
		[Display(Name = "PatientValue")]
		public string PatientValue_2
		{
			get
			{
				return patientValue2;
			}
			set
			{
				patientValue2 = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? laboratoryFK2;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "LaboratoryFK")]
		[GenericCompare(CompareToPropertyName = "LaboratoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? LaboratoryFK_2
		{
			get
			{
				return laboratoryFK2;
			}
			set
			{
				laboratoryFK2 = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string notes2;

		[Display(Name = "Notes")]
		[MaxLength(800)]
		public string Notes_2
		{
			get
			{
				return notes2;
			}
			set
			{
				notes2 = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? billingServiceItemFK2;

		[Display(Name = "BillingServiceItemFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillingServiceItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BillingServiceItemFK_2
		{
			get
			{
				return billingServiceItemFK2;
			}
			set
			{
				billingServiceItemFK2 = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? dateTaken2;

		[Display(Name = "DateTaken")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateTaken_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateTaken_2
		{
			get
			{
				return dateTaken2;
			}
			set
			{
				dateTaken2 = value;
			}
		}

		/// <summary>
		/// Starts from a value fetched from A.OTWB.B; because binding skips this property, this
		/// value stays in place unless server code sets it.
		/// </summary>
		private string sysDataSP = global::A.OTWB.B(790133);

		public string SysDataSP
		{
			// The getter is private, so only Search reads the value, while any caller may still
			// assign it.
			private get
			{
				return sysDataSP;
			}
			set
			{
				sysDataSP = value;
			}
		}

		/// <summary>
		/// Builds the result by plain concatenation, in a fixed order: the leading parts, the two
		/// session values, then each filter in declaration order, start bound before end bound. A
		/// nullable number or date adds its piece only when HasValue is true, and a string adds its
		/// piece only when it is not null. An empty string still counts as set.
		/// </summary>
		public string Search()
		{
			// Example: with only EntryID_1 = 5 and EntryID_2 = 9 set, the result is the leading
			// parts followed by the EntryID_1 piece and Utils.valNull("5", true), then the
			// EntryID_2 piece and Utils.valNull("9", true); every other term adds "". Number
			// bounds pass true to valNull and strings pass false. Dates go through
			// Utils.ToDateString and then the one-argument valNull.
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + ((!EntryID_1.HasValue) ? "" : (global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))) + ((!EntryID_2.HasValue) ? "" : (global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))) + ((!PatientFK_1.HasValue) ? "" : (global::A.OTWB.B(431903) + Utils.valNull(PatientFK_1.ToString(), true))) + ((!PatientFK_2.HasValue) ? "" : (global::A.OTWB.B(431938) + Utils.valNull(PatientFK_2.ToString(), true))) + ((!HealthProfileItemFK_1.HasValue) ? "" : (global::A.OTWB.B(779446) + Utils.valNull(HealthProfileItemFK_1.ToString(), true))) + ((!HealthProfileItemFK_2.HasValue) ? "" : (global::A.OTWB.B(779501) + Utils.valNull(HealthProfileItemFK_2.ToString(), true))) + ((PatientValue_1 == null) ? "" : (global::A.OTWB.B(790174) + Utils.valNull(PatientValue_1, false))) + ((!LaboratoryFK_1.HasValue) ? "" : (global::A.OTWB.B(790215) + Utils.valNull(LaboratoryFK_1.ToString(), true))) + ((!LaboratoryFK_2.HasValue) ? "" : (global::A.OTWB.B(790256) + Utils.valNull(LaboratoryFK_2.ToString(), true))) + ((Notes_1 == null) ? "" : (global::A.OTWB.B(17503) + Utils.valNull(Notes_1, false))) + ((!BillingServiceItemFK_1.HasValue) ? "" : (global::A.OTWB.B(786035) + Utils.valNull(BillingServiceItemFK_1.ToString(), true))) + ((!BillingServiceItemFK_2.HasValue) ? "" : (global::A.OTWB.B(786092) + Utils.valNull(BillingServiceItemFK_2.ToString(), true))) + ((!DateTaken_1.HasValue) ? "" : (global::A.OTWB.B(790297) + Utils.valNull(Utils.ToDateString(DateTaken_1)))) + ((!DateTaken_2.HasValue) ? "" : (global::A.OTWB.B(790332) + Utils.valNull(Utils.ToDateString(DateTaken_2))));
		}
	}
}
