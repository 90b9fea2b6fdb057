/*
 * Holds the criteria for a case filing fee search and turns them into a single SQL EXECUTE
 * statement for a stored procedure. Form fields bind to paired properties, where the _1 value
 * starts a range and the _2 value ends it. Validation attributes check that numeric inputs are
 * digits and that each end value is not below its start value. Search() reads the current user and
 * session from Utils and then appends one named parameter for each filter property that has a
 * value.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
   /// <summary>
   /// Model binding skips SysDataSP, so posted form data cannot change which procedure Search()
   /// executes; only code calling the public setter can.
   /// </summary>
   [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
   public class CaseFilingFee_Search
   {
		/// <summary>
		/// The default name has two dot-separated parts, which Search() wraps as two separate
		/// bracketed identifiers.
		/// </summary>
		private string _SysDataSP = "ACSSP.aCaseFilingFee_Search";
		public string SysDataSP
		{
			// The getter is private, so only Search() inside this class reads the name, while
			// callers can still replace it through the setter.
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		// Search METHOD - START
		public string Search()
		{
			// The name is quoted before anything else: each ']' is doubled, then each '.' becomes
			// "].[", so the default becomes [ACSSP].[aCaseFilingFee_Search]. A null name yields
			// "EXECUTE [] ". The user and session parameters are always present, while each filter
			// adds ",@Filter<Name>=" only when HasValue is true, so unset criteria are left out of
			// the call. Decimals are formatted with the invariant culture, so 1234.5 gives
			// "1234.5" even under a culture that writes "1234,5". Dates pass through
			// Utils.ToDateString and call valNull without the second argument that the other
			// filters pass.
			return
				 $"EXECUTE [{SysDataSP?.Replace("]", "]]").Replace(".", "].[")}] "
					 + @"@UserEntryFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "ParentPageID")
                     + @",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "ParentPageID")
                     + (this.EntryID_1.HasValue ? ",@FilterEntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "")
						+ (this.EntryID_2.HasValue ? ",@FilterEntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "")
						+ (this.CaseFilingTypeFK_1.HasValue ? ",@FilterCaseFilingTypeFK_1=" + Utils.valNull(this.CaseFilingTypeFK_1.ToString(), true) : "")
						+ (this.CaseFilingTypeFK_2.HasValue ? ",@FilterCaseFilingTypeFK_2=" + Utils.valNull(this.CaseFilingTypeFK_2.ToString(), true) : "")
						+ (this.MinMonetaryClaim_1.HasValue ? ",@FilterMinMonetaryClaim_1=" + Utils.valNull(this.MinMonetaryClaim_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
						+ (this.MinMonetaryClaim_2.HasValue ? ",@FilterMinMonetaryClaim_2=" + Utils.valNull(this.MinMonetaryClaim_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
						+ (this.MaxMonetaryClaim_1.HasValue ? ",@FilterMaxMonetaryClaim_1=" + Utils.valNull(this.MaxMonetaryClaim_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
						+ (this.MaxMonetaryClaim_2.HasValue ? ",@FilterMaxMonetaryClaim_2=" + Utils.valNull(this.MaxMonetaryClaim_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
						+ (this.FilingFee_1.HasValue ? ",@FilterFilingFee_1=" + Utils.valNull(this.FilingFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
						+ (this.FilingFee_2.HasValue ? ",@FilterFilingFee_2=" + Utils.valNull(this.FilingFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
						+ (this.DateStarted_1.HasValue ? ",@FilterDateStarted_1=" + Utils.valNull(Utils.ToDateString(this.DateStarted_1)) : "")
						+ (this.DateStarted_2.HasValue ? ",@FilterDateStarted_2=" + Utils.valNull(Utils.ToDateString(this.DateStarted_2)) : "")
						+ (this.DateStopped_1.HasValue ? ",@FilterDateStopped_1=" + Utils.valNull(Utils.ToDateString(this.DateStopped_1)) : "")
						+ (this.DateStopped_2.HasValue ? ",@FilterDateStopped_2=" + Utils.valNull(Utils.ToDateString(this.DateStopped_2)) : "")
						+ "";
		}
		// Search METHOD - END

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> EntryID_1 { set; get; }

        /// <summary>
        /// Each _1 property is a range start with no comparison attribute of its own; its _2
        /// partner below carries the check.
        /// </summary>
        [Display(Name = "CaseFilingTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> CaseFilingTypeFK_1 { set; get; }

		/// <summary>
		/// "{0:0.00}" shows two decimals in both display and edit mode, so 12.5 appears as 12.50.
		/// </summary>
		[Display(Name = "MinMonetaryClaim")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public Nullable<Decimal> MinMonetaryClaim_1 { set; get; }

		[Display(Name = "MaxMonetaryClaim")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public Nullable<Decimal> MaxMonetaryClaim_1 { set; get; }

		[Display(Name = "FilingFee")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public Nullable<Decimal> FilingFee_1 { set; get; }

		/// <summary>
		/// Dates display and edit as a two-digit day, an abbreviated month name and a four-digit
		/// year, separated by hyphens.
		/// </summary>
		[Display(Name = "DateStarted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateStarted_1 { set; get; }

        [Display(Name = "DateStopped")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateStopped_1 { set; get; }

        /// <summary>
        /// GenericCompare rejects an end value smaller than EntryID_1, so equal values are allowed
        /// and select a single ID.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<Int32> EntryID_2 { set; get; }

        /// <summary>
        /// The same end-not-below-start rule applies here, against CaseFilingTypeFK_1.
        /// </summary>
        [Display(Name = "CaseFilingTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CaseFilingTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<Int32> CaseFilingTypeFK_2 { set; get; }

		/// <summary>
		/// The end value must be at least MinMonetaryClaim_1. For example, 100.00 to 50.00 fails,
		/// while 50.00 to 50.00 passes.
		/// </summary>
		[Display(Name = "MinMonetaryClaim")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "MinMonetaryClaim_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<Decimal> MinMonetaryClaim_2 { set; get; }

		/// <summary>
		/// This pair bounds the maximum claim itself, with the end value required to be at least
		/// MaxMonetaryClaim_1.
		/// </summary>
		[Display(Name = "MaxMonetaryClaim")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "MaxMonetaryClaim_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<Decimal> MaxMonetaryClaim_2 { set; get; }

		/// <summary>
		/// Fee ranges follow the same rule as the claim pairs, with the end value at least
		/// FilingFee_1.
		/// </summary>
		[Display(Name = "FilingFee")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "FilingFee_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<Decimal> FilingFee_2 { set; get; }

		/// <summary>
		/// The date comparison uses the same GreaterThanOrEqual operator, so a range that starts
		/// and ends on the same day is accepted.
		/// </summary>
		[Display(Name = "DateStarted")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateStarted_2 { set; get; }

        /// <summary>
        /// This is the last range pair; like the others, it reaches the procedure only for the
        /// sides that have a value.
        /// </summary>
        [Display(Name = "DateStopped")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateStopped_2 { set; get; }

    }
}
