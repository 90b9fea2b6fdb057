/*
 * Holds the optional start and end bounds of a search form over billed property valuation records
 * and turns the bounds that are set into one filter string. Each field comes as a pair: the _1
 * property is the start bound and the _2 property is the end bound, and a validation attribute
 * requires the end to be greater than or equal to the start. The MVC model binder fills the bounds
 * from the request. Search then reads every pair in declaration order, along with the stored
 * procedure name and two session values, and concatenates them into a dbo.[ud_FL] call text.
 */
using System.Globalization;
using System;
using System.Web;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// SysDataSP is excluded from binding, so a posted form field of that name cannot replace the
	/// procedure name that Search writes into its result; only code can set it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class BilledPropertyValuation_Search
	{
		/// <summary>
		/// Each backing field is hidden from debugger variable windows, so only the property
		/// appears there; the accessors add no logic, so the field and the property always hold the
		/// same value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		/// <summary>
		/// The pattern admits only unsigned digit strings, so a negative value such as -3 fails
		/// validation even though int? can hold it.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 {
			// Returns null when the user left the start box empty; Search then leaves out the
			// EntryID start segment entirely.
			get {
				return _EntryID_1;
			}
			set {
				_EntryID_1 = value;
			}
		}
		/// <summary>
		/// Start bound for BilledPropertyFK, written with no plus marker in Search; it pairs with
		/// BilledPropertyFK_2 through the compare rule on that property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BilledPropertyFK_1;
		[System.ComponentModel.DataAnnotations.Display(Name = "BilledPropertyFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BilledPropertyFK_1 {
			get {
				return _BilledPropertyFK_1;
			}
			set {
				_BilledPropertyFK_1 = value;
			}
		}
		/// <summary>
		/// Start bound for PropertyUsageFK; it has the same digits-only rule and the same
		/// null-means-omitted behaviour as the other integer bounds.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PropertyUsageFK_1;
		[System.ComponentModel.DataAnnotations.Display(Name = "PropertyUsageFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PropertyUsageFK_1 {
			get {
				return _PropertyUsageFK_1;
			}
			set {
				_PropertyUsageFK_1 = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _RatePerSquareMeterLand_1;
		/// <summary>
		/// The format shows six decimal places both when displayed and in edit boxes, so 12.5
		/// appears as 12.500000; Search formats the value separately and does not use this pattern.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "RatePerSquareMeterLand")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		public decimal? RatePerSquareMeterLand_1 {
			get {
				return _RatePerSquareMeterLand_1;
			}
			set {
				_RatePerSquareMeterLand_1 = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _RatePerSquareMeterBuilding_1;
		[System.ComponentModel.DataAnnotations.Display(Name = "RatePerSquareMeterBuilding")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		public decimal? RatePerSquareMeterBuilding_1 {
			get {
				return _RatePerSquareMeterBuilding_1;
			}
			set {
				_RatePerSquareMeterBuilding_1 = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _SquareMeterOccupiedLand_1;
		/// <summary>
		/// The Currency data type only affects how templates render the box; the value stays a
		/// plain decimal and receives no currency conversion.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "SquareMeterOccupiedLand")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		public decimal? SquareMeterOccupiedLand_1 {
			get {
				return _SquareMeterOccupiedLand_1;
			}
			set {
				_SquareMeterOccupiedLand_1 = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _SquareMeterOccupiedBuilding_1;
		[System.ComponentModel.DataAnnotations.Display(Name = "SquareMeterOccupiedBuilding")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		public decimal? SquareMeterOccupiedBuilding_1 {
			get {
				return _SquareMeterOccupiedBuilding_1;
			}
			set {
				_SquareMeterOccupiedBuilding_1 = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _RevisedAssessedValue_1;
		[System.ComponentModel.DataAnnotations.Display(Name = "RevisedAssessedValue")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		public decimal? RevisedAssessedValue_1 {
			get {
				return _RevisedAssessedValue_1;
			}
			set {
				_RevisedAssessedValue_1 = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ValuationDate_1;
		/// <summary>
		/// Dates display as two-digit day, abbreviated month name and four-digit year, in edit mode
		/// too; the month abbreviation follows the current culture, while Search formats the value
		/// through Utils.ToDateString.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "ValuationDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ValuationDate_1 {
			get {
				return _ValuationDate_1;
			}
			set {
				_ValuationDate_1 = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		/// <summary>
		/// The end bound is checked against EntryID_1 by name, so renaming either property without
		/// updating this string breaks the comparison; the rule applies to every _2 property in
		/// this class.
		/// </summary>
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 {
			get {
				return _EntryID_2;
			}
			set {
				_EntryID_2 = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BilledPropertyFK_2;
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BilledPropertyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.Display(Name = "BilledPropertyFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BilledPropertyFK_2 {
			get {
				return _BilledPropertyFK_2;
			}
			set {
				_BilledPropertyFK_2 = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PropertyUsageFK_2;
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PropertyUsageFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.Display(Name = "PropertyUsageFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PropertyUsageFK_2 {
			get {
				return _PropertyUsageFK_2;
			}
			set {
				_PropertyUsageFK_2 = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _RatePerSquareMeterLand_2;
		/// <summary>
		/// Search marks this end bound with a plus sign after the comma, which is the only thing
		/// that tells it apart from the start bound in the output string.
		/// </summary>
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "RatePerSquareMeterLand_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.Display(Name = "RatePerSquareMeterLand")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		public decimal? RatePerSquareMeterLand_2 {
			get {
				return _RatePerSquareMeterLand_2;
			}
			set {
				_RatePerSquareMeterLand_2 = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _RatePerSquareMeterBuilding_2;
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "RatePerSquareMeterBuilding_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.Display(Name = "RatePerSquareMeterBuilding")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		public decimal? RatePerSquareMeterBuilding_2 {
			get {
				return _RatePerSquareMeterBuilding_2;
			}
			set {
				_RatePerSquareMeterBuilding_2 = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _SquareMeterOccupiedLand_2;
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "SquareMeterOccupiedLand_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.Display(Name = "SquareMeterOccupiedLand")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		public decimal? SquareMeterOccupiedLand_2 {
			get {
				return _SquareMeterOccupiedLand_2;
			}
			set {
				_SquareMeterOccupiedLand_2 = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _SquareMeterOccupiedBuilding_2;
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "SquareMeterOccupiedBuilding_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.Display(Name = "SquareMeterOccupiedBuilding")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		public decimal? SquareMeterOccupiedBuilding_2 {
			get {
				return _SquareMeterOccupiedBuilding_2;
			}
			set {
				_SquareMeterOccupiedBuilding_2 = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _RevisedAssessedValue_2;
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "RevisedAssessedValue_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.Display(Name = "RevisedAssessedValue")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		public decimal? RevisedAssessedValue_2 {
			get {
				return _RevisedAssessedValue_2;
			}
			set {
				_RevisedAssessedValue_2 = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ValuationDate_2;
		/// <summary>
		/// The last pair; in Search its segments use the type letter D instead of N and are not
		/// formatted with the invariant culture.
		/// </summary>
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ValuationDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.Display(Name = "ValuationDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ValuationDate_2 {
			get {
				return _ValuationDate_2;
			}
			set {
				_ValuationDate_2 = value;
			}
		}


        /// <summary>
        /// Defaults to spBilledPropertyValuation, so Search names that procedure unless code
        /// assigns another value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysDataSP = "spBilledPropertyValuation";
        /// <summary>
        /// ReadOnly marks the property as read-only to editors and metadata, and with the Bind
        /// exclusion on the class it is kept out of the form.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        public string SysDataSP
        {
            // The getter is private, so only this class, in Search, can read the procedure name,
            // while outside code can still assign it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds the filter text from the stored procedure name, the current user and session ids,
        /// and one segment for each bound that has a value, in declaration order with each start
        /// bound before its end bound.
        /// </summary>
        public string Search()
        {
            // Each segment begins with ',' which closes the quoted value before it, then gives a
            // type letter and the field name, with a plus sign for an end bound. For example, with
            // only EntryID_1 = 5 and EntryID_2 = 9 set, the text after the session id is
            // ','N','EntryID, followed by valNull of "5", then ','N','EntryID,+ followed by
            // valNull of "9". Bounds left null add nothing. Both GetSessionValue calls pass "-1"
            // as their second argument. Decimals use the invariant culture, so 12.5 becomes "12.5"
            // and not "12,5" on a server whose culture uses a comma.
            string fieldWhere = "dbo.[ud_FL](" + SysDataSP 
                + ",'" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") 
                + "','" + Utils.GetSessionValue(Sessions.SessionID, "-1") 
                + (EntryID_1.HasValue ? "','N','EntryID," + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? "','N','EntryID,+" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (BilledPropertyFK_1.HasValue ? "','N','BilledPropertyFK," + Utils.valNull(BilledPropertyFK_1.ToString(), true) : "")
                + (BilledPropertyFK_2.HasValue ? "','N','BilledPropertyFK,+" + Utils.valNull(BilledPropertyFK_2.ToString(), true) : "")
                + (PropertyUsageFK_1.HasValue ? "','N','PropertyUsageFK," + Utils.valNull(PropertyUsageFK_1.ToString(), true) : "")
                + (PropertyUsageFK_2.HasValue ? "','N','PropertyUsageFK,+" + Utils.valNull(PropertyUsageFK_2.ToString(), true) : "")
                + (RatePerSquareMeterLand_1.HasValue ? "','N','RatePerSquareMeterLand," + Utils.valNull(RatePerSquareMeterLand_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (RatePerSquareMeterLand_2.HasValue ? "','N','RatePerSquareMeterLand,+" + Utils.valNull(RatePerSquareMeterLand_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (RatePerSquareMeterBuilding_1.HasValue ? "','N','RatePerSquareMeterBuilding," + Utils.valNull(RatePerSquareMeterBuilding_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (RatePerSquareMeterBuilding_2.HasValue ? "','N','RatePerSquareMeterBuilding,+" + Utils.valNull(RatePerSquareMeterBuilding_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (SquareMeterOccupiedLand_1.HasValue ? "','N','SquareMeterOccupiedLand," + Utils.valNull(SquareMeterOccupiedLand_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (SquareMeterOccupiedLand_2.HasValue ? "','N','SquareMeterOccupiedLand,+" + Utils.valNull(SquareMeterOccupiedLand_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (SquareMeterOccupiedBuilding_1.HasValue ? "','N','SquareMeterOccupiedBuilding," + Utils.valNull(SquareMeterOccupiedBuilding_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (SquareMeterOccupiedBuilding_2.HasValue ? "','N','SquareMeterOccupiedBuilding,+" + Utils.valNull(SquareMeterOccupiedBuilding_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (RevisedAssessedValue_1.HasValue ? "','N','RevisedAssessedValue," + Utils.valNull(RevisedAssessedValue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (RevisedAssessedValue_2.HasValue ? "','N','RevisedAssessedValue,+" + Utils.valNull(RevisedAssessedValue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (ValuationDate_1.HasValue ? "','D','ValuationDate," + Utils.valNull(Utils.ToDateString(ValuationDate_1)) : "")
                + (ValuationDate_2.HasValue ? "','D','ValuationDate,+" + Utils.valNull(Utils.ToDateString(ValuationDate_2)) : "");
            // The text is returned as built; this method does not run it or add anything after the
            // last segment.
            return fieldWhere;
        }
    }
}
