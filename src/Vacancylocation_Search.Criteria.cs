/*
 * Holds the search filters for vacancy location rows, with each column given an optional start
 * value (_1) and end value (_2), and turns the filled-in filters into the text of a stored
 * procedure call. Model binding fills the filters and the data annotations validate them. Search
 * then reads them, along with the procedure name in SysDataSP and two session values. Filters left
 * null add nothing to the call, so an empty form yields only the procedure name and the two
 * session arguments.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Vacancylocation_Search
    {
        // Fields from Table
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[Display(Name = "VacancyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VacancyFK_1 { get; set; }
		[Display(Name = "Location")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Location_1 { get; set; }
		[Display(Name = "IsOnlineWork")]
		public bool? IsOnlineWork_1 { get; set; }
		[Display(Name = "MinSalary")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? MinSalary_1 { get; set; }
		[Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1 { get; set; }
		[Display(Name = "FrequencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FrequencyFK_1 { get; set; }
		/// <summary>
		/// The _2 properties are range ends, and GenericCompare rejects an end below its _1 start.
		/// For example, EntryID_1 = 10 with EntryID_2 = 4 fails validation, while equal values
		/// pass.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		[Display(Name = "VacancyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VacancyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? VacancyFK_2 { get; set; }
		[Display(Name = "Location")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Location_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? Location_2 { get; set; }
		[Display(Name = "IsOnlineWork")]
		public bool? IsOnlineWork_2 { get; set; }
		/// <summary>
		/// Decimal range end with the same GreaterThanOrEqual check against MinSalary_1; both
		/// salary bounds display and edit with two decimals.
		/// </summary>
		[Display(Name = "MinSalary")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "MinSalary_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? MinSalary_2 { get; set; }
		[Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CurrencyFK_2 { get; set; }
		[Display(Name = "FrequencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? FrequencyFK_2 { get; set; }
		/// <summary>
		/// Procedure name that Search uses until a valid name is assigned through SysDataSP.
		/// </summary>
		private string _sysDataSP = "pg.Vacancylocation_Search";
		/// <summary>
		/// The Bind attribute on the class excludes this property, so request data cannot set it.
		/// The private getter makes the name readable only inside this class.
		/// </summary>
		public string SysDataSP { private get {

				return _sysDataSP;
			}
			set
			{
				// Only names made of word characters, dots and square brackets are kept. A null or
				// any other value is ignored and the previous name stays.
				if (value != null && Regex.IsMatch(value, @"^[\w\.\[\]]+$"))
					_sysDataSP = value;
			}
		}

		/// <summary>
		/// Returns the call as text; nothing in this method executes it.
		/// </summary>
		public string Search()
        {
            // The two positional arguments come first: the user entry id and the session id, both
            // read from the session and defaulting to "-1", with the session id passed through
            // SingleQuotesExceptNull. Each non-null filter then appends ", @Name = value", where
            // _1 values go to @Name and _2 values go to @Name_end. MinSalary is formatted with
            // InvariantCulture, so 1500.5 becomes "1500.5" rather than a culture form such as
            // "1500,5".
            var SPQuery = SysDataSP + $" {Utils.GetSessionValue(Sessions.UserEntryID, "-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}" + (EntryID_1 != null ? $", @EntryID = {Utils.valNull(EntryID_1.ToString(), true)}" : "") + (EntryID_2 != null ? $", @EntryID_end = {Utils.valNull(EntryID_2.ToString(), true)}" : "") + (VacancyFK_1 != null ? $", @VacancyFK = {Utils.valNull(VacancyFK_1.ToString(), true)}" : "") + (VacancyFK_2 != null ? $", @VacancyFK_end = {Utils.valNull(VacancyFK_2.ToString(), true)}" : "") + (Location_1 != null ? $", @Location = {Utils.valNull(Location_1.ToString(), true)}" : "") + (Location_2 != null ? $", @Location_end = {Utils.valNull(Location_2.ToString(), true)}" : "") + (IsOnlineWork_1 != null ? $", @IsOnlineWork = {Utils.valNull(IsOnlineWork_1.ToString(), true)}" : "") + (MinSalary_1 != null ? $", @MinSalary = {Utils.valNull(MinSalary_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "") + (MinSalary_2 != null ? $", @MinSalary_end = {Utils.valNull(MinSalary_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "") + (CurrencyFK_1 != null ? $", @CurrencyFK = {Utils.valNull(CurrencyFK_1.ToString(), true)}" : "") + (CurrencyFK_2 != null ? $", @CurrencyFK_end = {Utils.valNull(CurrencyFK_2.ToString(), true)}" : "") + (FrequencyFK_1 != null ? $", @FrequencyFK = {Utils.valNull(FrequencyFK_1.ToString(), true)}" : "") + (FrequencyFK_2 != null ? $", @FrequencyFK_end = {Utils.valNull(FrequencyFK_2.ToString(), true)}" : "");

            return SPQuery;
        }
    }
}
