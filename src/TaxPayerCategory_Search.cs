/*
 * Holds the optional range filters for a tax payer category search and turns them into the text of
 * a stored procedure call. Each key has a start value (_1) and an end value (_2). Validation
 * attributes keep both numeric and require each end value to be at least its start value. Search
 * writes the EXEC text from the procedure name, two session values and whichever bounds are set.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxPayerCategory_Search
    {
        #region BASE_VARIABLE
        /// <summary>
        /// The _1 properties are the start values of each range; the matching _2 property is
        /// checked against them.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CustomerTaxAuthorityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerTaxAuthorityFK_1 { get; set; }

        [Display(Name = "TaxCategoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxCategoryFK_1 { get; set; }

        /// <summary>
        /// GenericCompare compares this end value with EntryID_1, so a range of 10 to 5 fails with
        /// the shown message.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CustomerTaxAuthorityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerTaxAuthorityFK_2 { get; set; }

        [Display(Name = "TaxCategoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxCategoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TaxCategoryFK_2 { get; set; }

        /// <summary>
        /// The class-level Bind attribute excludes this property from model binding, so posted form
        /// data cannot change the procedure name. The private getter means only code in this class
        /// reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = $"{SettingsValue.SysDocTypeSearchSP.TaxPayerCategory}";
        public string Search()
        {
            // The staff ID and session ID are always sent; the session ID is quoted as text.
            string search =
                        $@"EXEC {SysDataSP}
        @pEntryStaffID = {Utils.GetSessionValue(Sessions.UserEntryID)}
       ,@pSessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'" +
            (!EntryID_1.HasValue ? "" : @",@pEntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                        (!EntryID_2.HasValue ? "" : @",@pEntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                        (!CustomerTaxAuthorityFK_1.HasValue ? "" : @",@pCustomerTaxAuthorityFK_1 = " + Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true)) +
                        (!CustomerTaxAuthorityFK_2.HasValue ? "" : @",@pCustomerTaxAuthorityFK_2 = " + Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true)) +
                        (!TaxCategoryFK_1.HasValue ? "" : @",@pTaxCategoryFK_1 = " + Utils.valNull(TaxCategoryFK_1.ToString(), true)) +
                        (!TaxCategoryFK_2.HasValue ? "" : @",@pTaxCategoryFK_2 = " + Utils.valNull(TaxCategoryFK_2.ToString(), true)) +

                        "";
            // This returns only the command text; nothing here runs it.
            return search;
        }
        #endregion
    }
}
