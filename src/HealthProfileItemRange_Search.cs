/*
 * Holds search criteria posted from an MVC form and turns them into the text of a stored-procedure
 * call. Most criteria come as a _1 start value and a _2 end value. Each numeric _2 property
 * carries a GenericCompare attribute that names its own _1 partner and the GreaterThanOrEqual
 * operator. Both halves of a numeric pair accept only digit strings. After binding and validation,
 * the caller invokes Search. Search reads the procedure name from SysDataSP, adds the user and
 * session values from session state, and appends only the properties that hold values.
 */
namespace ErpWeb.Services.Models
{
    using System.Web;
    using System.Web.Mvc;
    using System.ComponentModel.DataAnnotations;
    using static ErpWeb.Services.MyCode.Utils;


	/// <summary>
	/// HealthProfileItemRange_Search
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class HealthProfileItemRange_Search 
	{

	    /// <summary>
	    /// The digit-only pattern is checked against the value's text. A negative start such as -3
	    /// formats as "-3" and fails, while null skips the check, so a blank field is allowed.
	    /// </summary>
	    [Display(Name = "EntryID")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

	    /// <summary>
	    /// As with every int? here, text that the binder cannot turn into an int, such as "abc",
	    /// leaves the property null and records a binding error in model state.
	    /// </summary>
	    [Display(Name = "HealthProfileItemFK")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? HealthProfileItemFK_1 { get; set; }

	    /// <summary>
	    /// The age pairs are independent: LowAgeMonths_1 and LowAgeMonths_2 bound the stored low
	    /// age only. No rule ties them to the HighAgeMonths pair.
	    /// </summary>
	    [Display(Name = "LowAgeMonths")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LowAgeMonths_1 { get; set; }

	    [Display(Name = "HighAgeMonths")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? HighAgeMonths_1 { get; set; }

	    /// <summary>
	    /// Three states: null leaves the criterion out of Search, and true or false adds it. It has
	    /// no digit pattern because it is not numeric.
	    /// </summary>
	    [Display(Name = "IsFemale")]
		public bool? IsFemale_1 { get; set; }

	    /// <summary>
	    /// Whole kilograms only, since the type is int. An entry such as 62.5 cannot bind and
	    /// produces a binding error, not a rounded value.
	    /// </summary>
	    [Display(Name = "LowWeightKg")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LowWeightKg_1 { get; set; }

	    [Display(Name = "HighWeightKg")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? HighWeightKg_1 { get; set; }

	    [Display(Name = "RacialGroupFK")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? RacialGroupFK_1 { get; set; }

	    /// <summary>
	    /// MinValue, AverageValue, ModalVvalue and MaxValue each filter one stored figure on its
	    /// own. Filling MinValue_1 does not constrain MaxValue_1.
	    /// </summary>
	    [Display(Name = "MinValue")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? MinValue_1 { get; set; }

	    [Display(Name = "AverageValue")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AverageValue_1 { get; set; }

	    [Display(Name = "ModalVvalue")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ModalVvalue_1 { get; set; }

	    [Display(Name = "MaxValue")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? MaxValue_1 { get; set; }

	    [Display(Name = "UnitsOfMeasure")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UnitsOfMeasure_1 { get; set; }

	    [Display(Name = "IsLowerBetter")]
		public bool? IsLowerBetter_1 { get; set; }

	    /// <summary>
	    /// The end half names its start partner through nameof, so renaming EntryID_1 carries the
	    /// link with it. With the configured operator, EntryID_1 = 10 and EntryID_2 = 9 is the case
	    /// the error message describes, while 10 and 10 is not.
	    /// </summary>
	    [Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }

	    [Display(Name = "HealthProfileItemFK")]
		[GenericCompare(CompareToPropertyName = nameof(HealthProfileItemFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? HealthProfileItemFK_2 { get; set; }

	    /// <summary>
	    /// The comparison covers only this pair. LowAgeMonths_1 = 30 with HighAgeMonths_2 = 12 is
	    /// never checked against each other.
	    /// </summary>
	    [Display(Name = "LowAgeMonths")]
		[GenericCompare(CompareToPropertyName = nameof(LowAgeMonths_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LowAgeMonths_2 { get; set; }

	    [Display(Name = "HighAgeMonths")]
		[GenericCompare(CompareToPropertyName = nameof(HighAgeMonths_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? HighAgeMonths_2 { get; set; }

	    [Display(Name = "IsFemale")]
		public bool? IsFemale_2 { get; set; }

	    [Display(Name = "LowWeightKg")]
		[GenericCompare(CompareToPropertyName = nameof(LowWeightKg_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LowWeightKg_2 { get; set; }

	    [Display(Name = "HighWeightKg")]
		[GenericCompare(CompareToPropertyName = nameof(HighWeightKg_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? HighWeightKg_2 { get; set; }

	    [Display(Name = "RacialGroupFK")]
		[GenericCompare(CompareToPropertyName = nameof(RacialGroupFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? RacialGroupFK_2 { get; set; }

	    /// <summary>
	    /// With MinValue_1 = 5 and MinValue_2 = 20, Search sends both bounds. Reversing them to 20
	    /// and 5 is the case the compare rule's error message describes.
	    /// </summary>
	    [Display(Name = "MinValue")]
		[GenericCompare(CompareToPropertyName = nameof(MinValue_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? MinValue_2 { get; set; }

	    [Display(Name = "AverageValue")]
		[GenericCompare(CompareToPropertyName = nameof(AverageValue_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AverageValue_2 { get; set; }

	    [Display(Name = "ModalVvalue")]
		[GenericCompare(CompareToPropertyName = nameof(ModalVvalue_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ModalVvalue_2 { get; set; }

	    [Display(Name = "MaxValue")]
		[GenericCompare(CompareToPropertyName = nameof(MaxValue_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? MaxValue_2 { get; set; }

	    /// <summary>
	    /// Digits only, so the criterion is a whole-number value rather than free text.
	    /// </summary>
	    [Display(Name = "UnitsOfMeasure")]
		[GenericCompare(CompareToPropertyName = nameof(UnitsOfMeasure_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UnitsOfMeasure_2 { get; set; }

	    [Display(Name = "IsLowerBetter")]
		public bool? IsLowerBetter_2 { get; set; }

		private string _SysDataSP = "Ders.CRUD_Search";
		/// <summary>
		/// The private getter means only Search reads the value. The class-level Bind exclusion
		/// keeps posted form data from setting it, so it changes only when code assigns it.
		/// </summary>
		public string SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }

		/// <summary>
		/// The result is one expression and keeps no state, so two calls give the same text unless
		/// properties or session values change between them. Criteria are appended in declaration
		/// order, and each numeric _1 is placed before its _2.
		/// </summary>
		public string Search()
		{
			// Search returns the command text as the procedure name, then the user and session
			// pairs, then one ", @Name = value" pair for each filled criterion. The user and
			// session pairs are always written first, so every optional fragment can safely start
			// with a comma. Properties without a value add nothing, so an empty form yields only
			// the procedure name and the two session pairs. A "_1" property maps to the bare name
			// and a "_2" property to the same name with "__until". For example, LowAgeMonths_1 = 6
			// and LowAgeMonths_2 = 24 add ", @LowAgeMonths = " + valNull("6", true) and ",
			// @LowAgeMonths__until = " + valNull("24", true). Booleans are written through
			// bool.ToString(), which gives "True" or "False".
			return SysDataSP +
				" @Entry_ID = " + GetSessionValue(Sessions.UserEntryID) +
				", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
				(EntryID_1.HasValue ? ", @EntryID = " + valNull(EntryID_1.ToString(), true) : "") +
				(EntryID_2.HasValue ? ", @EntryID__until = " + valNull(EntryID_2.ToString(), true) : "") +
				(HealthProfileItemFK_1.HasValue ? ", @HealthProfileItemFK = " + valNull(HealthProfileItemFK_1.ToString(), true) : "") +
				(HealthProfileItemFK_2.HasValue ? ", @HealthProfileItemFK__until = " + valNull(HealthProfileItemFK_2.ToString(), true) : "") +
				(LowAgeMonths_1.HasValue ? ", @LowAgeMonths = " + valNull(LowAgeMonths_1.ToString(), true) : "") +
				(LowAgeMonths_2.HasValue ? ", @LowAgeMonths__until = " + valNull(LowAgeMonths_2.ToString(), true) : "") +
				(HighAgeMonths_1.HasValue ? ", @HighAgeMonths = " + valNull(HighAgeMonths_1.ToString(), true) : "") +
				(HighAgeMonths_2.HasValue ? ", @HighAgeMonths__until = " + valNull(HighAgeMonths_2.ToString(), true) : "") +
				(IsFemale_1.HasValue ? ", @IsFemale = " + valNull(IsFemale_1.ToString(), true) : "") +
				(LowWeightKg_1.HasValue ? ", @LowWeightKg = " + valNull(LowWeightKg_1.ToString(), true) : "") +
				(LowWeightKg_2.HasValue ? ", @LowWeightKg__until = " + valNull(LowWeightKg_2.ToString(), true) : "") +
				(HighWeightKg_1.HasValue ? ", @HighWeightKg = " + valNull(HighWeightKg_1.ToString(), true) : "") +
				(HighWeightKg_2.HasValue ? ", @HighWeightKg__until = " + valNull(HighWeightKg_2.ToString(), true) : "") +
				(RacialGroupFK_1.HasValue ? ", @RacialGroupFK = " + valNull(RacialGroupFK_1.ToString(), true) : "") +
				(RacialGroupFK_2.HasValue ? ", @RacialGroupFK__until = " + valNull(RacialGroupFK_2.ToString(), true) : "") +
				(MinValue_1.HasValue ? ", @MinValue = " + valNull(MinValue_1.ToString(), true) : "") +
				(MinValue_2.HasValue ? ", @MinValue__until = " + valNull(MinValue_2.ToString(), true) : "") +
				(AverageValue_1.HasValue ? ", @AverageValue = " + valNull(AverageValue_1.ToString(), true) : "") +
				(AverageValue_2.HasValue ? ", @AverageValue__until = " + valNull(AverageValue_2.ToString(), true) : "") +
				(ModalVvalue_1.HasValue ? ", @ModalVvalue = " + valNull(ModalVvalue_1.ToString(), true) : "") +
				(ModalVvalue_2.HasValue ? ", @ModalVvalue__until = " + valNull(ModalVvalue_2.ToString(), true) : "") +
				(MaxValue_1.HasValue ? ", @MaxValue = " + valNull(MaxValue_1.ToString(), true) : "") +
				(MaxValue_2.HasValue ? ", @MaxValue__until = " + valNull(MaxValue_2.ToString(), true) : "") +
				(UnitsOfMeasure_1.HasValue ? ", @UnitsOfMeasure = " + valNull(UnitsOfMeasure_1.ToString(), true) : "") +
				(UnitsOfMeasure_2.HasValue ? ", @UnitsOfMeasure__until = " + valNull(UnitsOfMeasure_2.ToString(), true) : "") +
				(IsLowerBetter_1.HasValue ? ", @IsLowerBetter = " + valNull(IsLowerBetter_1.ToString(), true) : "");
		}
	}


}
