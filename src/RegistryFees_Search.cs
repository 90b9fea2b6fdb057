/*
 * Holds the criteria for a range search over registry fees and turns them into one
 * stored-procedure call string. Each column has a pair of nullable properties: the _1 value is the
 * lower bound and the _2 value the upper bound. MVC model binding fills these properties and data
 * annotations validate them. Search then reads them, along with two session values, and
 * concatenates an exec statement that names the procedure in SysDataSP with @Action='ALL'. An
 * unset bound is turned into an empty string before it is passed to Utils.valNull.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted form field of that name can't change which
    /// procedure Search names; only code can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class RegistryFees_Search
    {
        /// <summary>
        /// Starts every instance with the SysData procedure; code may replace it through the
        /// SysDataSP setter before calling Search.
        /// </summary>
        public RegistryFees_Search()
        {
            SysDataSP = "SysData";
        }

        // No primary key.
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RegistrationTypeFK")]
        public int? RegistrationTypeFK_1 { get; set; }
        [Display(Name = "RegistryFee")]
        [DataType(DataType.Currency)]
        public decimal? RegistryFee_1 { get; set; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1 { get; set; }
        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_1 { get; set; }
        [Display(Name = "AccountNameFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AccountNameFK_1 { get; set; }

        /// <summary>
        /// From here the _2 properties mirror the _1 ones as upper bounds: each GenericCompare
        /// names its _1 partner with GreaterThanOrEqual, and its message is shown when the pair
        /// fails that check. Both properties of a pair are nullable; in Search, _1 feeds the
        /// parameter ending in 0 and _2 the one ending in 1.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "RegistrationTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RegistrationTypeFK")]
        public int? RegistrationTypeFK_2 { get; set; }
        [Display(Name = "RegistryFee")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "RegistryFee_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? RegistryFee_2 { get; set; }
        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2 { get; set; }
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_2 { get; set; }
        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_2 { get; set; }
        [Display(Name = "AccountNameFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AccountNameFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AccountNameFK_2 { get; set; }

        /// <summary>
        /// Backing field for SysDataSP; the constructor sets it to SysData.
        /// </summary>
        private string _SysDataSP;
        /// <summary>
        /// Write-only from outside the class: the getter is private, so within this class only
        /// Search reads the procedure name.
        /// </summary>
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

        /// <summary>
        /// Builds the exec string but does not run it. Ints use Nullable ToString, which gives an
        /// empty string when the value is null. The decimals use invariant-culture formatting, so
        /// the separator is always a dot, for example 12.5 rather than 12,5 under a comma-decimal
        /// culture, and ?? maps null to an empty string. Dates go through Utils.ToDateString and
        /// reach Utils.valNull without the true flag that every numeric value passes.
        /// </summary>
        public string Search()
        {
            // Example: with EntryID_1 = 5 and EntryID_2 unset, the entry part reads
            // @RegistryFeesEntryID0= followed by Utils.valNull("5", true), then
            // @RegistryFeesEntryID1= followed by Utils.valNull("", true). The parameters come in a
            // fixed order, each pair as 0 then 1, after @UserEntryID and a @SessionID that is
            // passed through Utils.SingleQuotesExceptNull.
            return "exec " +  SysDataSP + " @Action='ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @RegistryFeesEntryID0=" + Utils.valNull(EntryID_1.ToString(), true) +
                ", @RegistryFeesEntryID1=" + Utils.valNull(EntryID_2.ToString(), true) +
                ", @RegistryFeesRegistrationTypeFK0=" + Utils.valNull(RegistrationTypeFK_1.ToString(), true) +
                ", @RegistryFeesRegistrationTypeFK1=" + Utils.valNull(RegistrationTypeFK_2.ToString(), true) +
                ", @RegistryFeesRegistryFee0=" + Utils.valNull(RegistryFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                ", @RegistryFeesRegistryFee1=" + Utils.valNull(RegistryFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                ", @RegistryFeesCurrencyFK0=" + Utils.valNull(CurrencyFK_1.ToString(), true) +
                ", @RegistryFeesCurrencyFK1=" + Utils.valNull(CurrencyFK_2.ToString(), true) +
                ", @RegistryFeesStartDate0=" + Utils.valNull(Utils.ToDateString(StartDate_1)) + 
                ", @RegistryFeesStartDate1=" + Utils.valNull(Utils.ToDateString(StartDate_2)) + 
                ", @RegistryFeesEndDate0=" + Utils.valNull(Utils.ToDateString(EndDate_1)) + 
                ", @RegistryFeesEndDate1=" + Utils.valNull(Utils.ToDateString(EndDate_2)) + 
                ", @RegistryFeesAccountNameFK0=" + Utils.valNull(AccountNameFK_1.ToString(), true) +
                ", @RegistryFeesAccountNameFK1=" + Utils.valNull(AccountNameFK_2.ToString(), true)
            ;
        }
    }
}
