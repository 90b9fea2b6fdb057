/*
 * Holds a search form's lower and upper bounds for seven hospital columns and turns the bounds
 * that are set into a text command for a stored procedure. Each column has a start property ending
 * in _1 and an end property ending in _2. Validation attributes check that numeric input is digits
 * only and, for every pair except IsSuspended, that the end is at least the start. SysDataSP holds
 * the procedure name, is kept out of MVC model binding by the Bind attribute, and accepts only
 * names its pattern matches. Search reads that name and the user's session values, then appends
 * one condition argument for each bound that has a value.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Hospital_Search
    {

        /// <summary>
        /// Start bound. A null value means no lower limit, and Search then adds nothing for it.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CorporateFK_1 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1 { get; set; }

        /// <summary>
        /// The display format renders the date as a two-digit day, an abbreviated month name and a
        /// four-digit year, separated by hyphens.
        /// </summary>
        [Display(Name = "DateAdded")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateAdded_1 { get; set; }

        [Display(Name = "IsSuspended")]
        public bool? IsSuspended_1 { get; set; }

        /// <summary>
        /// The display format shows two decimals, so 1500 appears as 1500.00.
        /// </summary>
        [Display(Name = "AnnualRetainerShip")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AnnualRetainerShip_1 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }

        /// <summary>
        /// End bound. GenericCompare rejects a value below EntryID_1, so an end of 3 after a start
        /// of 5 fails with the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CorporateFK_2 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressLocationFK_2 { get; set; }

        [Display(Name = "DateAdded")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateAdded_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateAdded_2 { get; set; }

        /// <summary>
        /// Unlike the other end bounds, this one has no GenericCompare check against IsSuspended_1.
        /// </summary>
        [Display(Name = "IsSuspended")]
        public bool? IsSuspended_2 { get; set; }

        [Display(Name = "AnnualRetainerShip")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AnnualRetainerShip_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AnnualRetainerShip_2 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillDetailsFK_2 { get; set; }

        /// <summary>
        /// Default procedure name, used until the setter replaces it.
        /// </summary>
        private string _sysDataSP = "[dbo].[Velravan_getDataTable]";

        /// <summary>
        /// Accepts one or more dot-separated parts. Each part is either bracketed (any characters
        /// except ']') or a bare name that starts with a letter or underscore. Both
        /// "[dbo].[Velravan_getDataTable]" and "dbo.proc" match. An empty string, a leading digit
        /// or an unbracketed space do not.
        /// </summary>
        private static readonly Regex ProcedureNamePattern = new Regex(
            @"^(\[[^\]]+\]|[A-Za-z_][\w@#$]*)(\.(\[[^\]]+\]|[A-Za-z_][\w@#$]*))*$",
            RegexOptions.CultureInvariant);

        public string SysDataSP
        {
            // The getter is private, so only this class reads the name, which it does in Search.
            private get { return _sysDataSP; }
            set
            {
                // Null is tested first because Regex.IsMatch throws ArgumentNullException on null.
                // Testing it here makes null fail with the same ArgumentException as a name that
                // does not match the pattern.
                if (value == null || !ProcedureNamePattern.IsMatch(value))
                {
                    throw new ArgumentException("Invalid stored procedure name.", "value");
                }
                // The field is assigned only after validation passes, so a rejected value leaves
                // the previous name in place.
                _sysDataSP = value;
            }
        }

        /// <summary>
        /// Builds the command text by concatenation: the procedure name, a space, the user's entry
        /// ID, then the session ID wrapped by Utils.SingleQuotesExceptNull. Each bound that has a
        /// value adds one argument starting with ", '[MN_Hospital].[Column] &gt;= " or "&lt;= ",
        /// followed by Utils.valNull of its text. A null bound adds nothing. With only EntryID_1 =
        /// 5 set, the text ends with the session argument, then ", '[MN_Hospital].[EntryID] &gt;= "
        /// and the result of valNull("5", true).
        /// </summary>
        public string Search()
        {
            // Integers use their default ToString. Dates go through Utils.ToDateString and are
            // passed to valNull without its second argument. IsSuspended adds "True" or "False".
            // AnnualRetainerShip uses the invariant culture, so 1234.5 becomes "1234.5" even when
            // the current culture writes a comma.
            return SysDataSP
                             + " " + Utils.GetSessionValue(Sessions.UserEntryID)
                             + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                             + (EntryID_1.HasValue ? ", '[MN_Hospital].[EntryID] >= " + Utils.valNull(EntryID_1.ToString(), true) : "")
                             + (EntryID_2.HasValue ? ", '[MN_Hospital].[EntryID] <= " + Utils.valNull(EntryID_2.ToString(), true) : "")

                             + (CorporateFK_1.HasValue ? ", '[MN_Hospital].[CorporateFK] >= " + Utils.valNull(CorporateFK_1.ToString(), true) : "")
                             + (CorporateFK_2.HasValue ? ", '[MN_Hospital].[CorporateFK] <= " + Utils.valNull(CorporateFK_2.ToString(), true) : "")

                             + (AddressLocationFK_1.HasValue ? ", '[MN_Hospital].[AddressLocationFK] >= " + Utils.valNull(AddressLocationFK_1.ToString(), true) : "")
                             + (AddressLocationFK_2.HasValue ? ", '[MN_Hospital].[AddressLocationFK] <= " + Utils.valNull(AddressLocationFK_2.ToString(), true) : "")

                             + (DateAdded_1.HasValue ? ", '[MN_Hospital].[DateAdded] >= " + Utils.valNull(Utils.ToDateString(DateAdded_1)) : "")
                             + (DateAdded_2.HasValue ? ", '[MN_Hospital].[DateAdded] <= " + Utils.valNull(Utils.ToDateString(DateAdded_2)) : "")

                             + (IsSuspended_1.HasValue ? ", '[MN_Hospital].[IsSuspended] >= " + Utils.valNull(IsSuspended_1.ToString(), true) : "")
                             + (IsSuspended_2.HasValue ? ", '[MN_Hospital].[IsSuspended] <= " + Utils.valNull(IsSuspended_2.ToString(), true) : "")

                             + (AnnualRetainerShip_1.HasValue ? ", '[MN_Hospital].[AnnualRetainerShip] >= " + Utils.valNull(AnnualRetainerShip_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                             + (AnnualRetainerShip_2.HasValue ? ", '[MN_Hospital].[AnnualRetainerShip] <= " + Utils.valNull(AnnualRetainerShip_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")

                             + (BillDetailsFK_1.HasValue ? ", '[MN_Hospital].[BillDetailsFK] >= " + Utils.valNull(BillDetailsFK_1.ToString(), true) : "")
                             + (BillDetailsFK_2.HasValue ? ", '[MN_Hospital].[BillDetailsFK] <= " + Utils.valNull(BillDetailsFK_2.ToString(), true) : "");
        }
    }
}
