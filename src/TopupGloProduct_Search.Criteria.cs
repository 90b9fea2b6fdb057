/*
 * Holds optional search criteria for product rows and turns them into the text of a stored
 * procedure call. Numeric and date criteria come in _1/_2 pairs, where each _2 carries a
 * GenericCompare check that it is not below its _1 partner. Search reads the current user and
 * session from session state, then appends one named parameter for each criterion that is not
 * null. The procedure name is built from the SysDataSP prefix. MVC binding is told to skip that
 * prefix, so only code can change it.
 */
using System.Globalization;
using System;
using System.Web;
using System.Web.Script.Serialization;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TopupGloProduct_Search
    {
        /// <summary>
        /// Prefix is glued straight onto "TopupGloProduct_Search" with no separator, so a prefix of
        /// "x." yields "x.TopupGloProduct_Search". It starts from Utils.SysDataSP and can only be
        /// replaced through the validating setter below.
        /// </summary>
        string _SysDataSP = ErpWeb.Services.MyCode.Utils.SysDataSP;
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Text criterion; Search passes it through valNull with false, unlike the numeric
        /// criteria, which pass true.
        /// </summary>
        [Display(Name = "ProductId")]
        [MaxLength(300)]
        public string ProductId_1 { get; set; }
        [Display(Name = "ProductType")]
        [MaxLength(100)]
        public string ProductType_1 { get; set; }
        /// <summary>
        /// Lower bound of the request key range; Search emits it only when it has a value.
        /// </summary>
        [Display(Name = "TopupGloRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TopupGloRequestFK_1 { get; set; }
        /// <summary>
        /// Display and edit use two decimals, but Search formats with the invariant culture, so
        /// 12.5 is sent as "12.5" even under a culture that writes "12,5".
        /// </summary>
        [Display(Name = "FixedAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? FixedAmount_1 { get; set; }
        /// <summary>
        /// Lower bound of the parent key range, paired with ParentFK_2.
        /// </summary>
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }
        /// <summary>
        /// Lower bound of the new validity range, paired with NewValidity_2.
        /// </summary>
        [Display(Name = "NewValidity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NewValidity_1 { get; set; }
        /// <summary>
        /// Text criterion on the new plan; Search sends it through valNull with false.
        /// </summary>
        [Display(Name = "NewDataPlan")]
        [MaxLength(200)]
        public string NewDataPlan_1 { get; set; }
        /// <summary>
        /// Lower bound of the old validity range, paired with OldValidity_2.
        /// </summary>
        [Display(Name = "OldValidity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? OldValidity_1 { get; set; }
        [Display(Name = "OldDataPlan")]
        [MaxLength(200)]
        public string OldDataPlan_1 { get; set; }
        /// <summary>
        /// Lower bound of the plan id range, paired with GloPlanID_2.
        /// </summary>
        [Display(Name = "GloPlanID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? GloPlanID_1 { get; set; }
        /// <summary>
        /// Text criterion; MaxLength(50) is checked by model validation before Search is reached.
        /// </summary>
        [Display(Name = "ServiceProvider")]
        [MaxLength(50)]
        public string ServiceProvider_1 { get; set; }
        /// <summary>
        /// Text criterion; MaxLength(150) is checked by model validation.
        /// </summary>
        [Display(Name = "Vendor")]
        [MaxLength(150)]
        public string Vendor_1 { get; set; }
        /// <summary>
        /// Shown with four decimals, while Search sends the invariant-culture decimal text with no
        /// rounding.
        /// </summary>
        [Display(Name = "UserCommissionPercent")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? UserCommissionPercent_1 { get; set; }
        /// <summary>
        /// Start of the confirmation date range, displayed as day, abbreviated month and four-digit
        /// year; Search converts it with ToDateString before valNull.
        /// </summary>
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1 { get; set; }
        /// <summary>
        /// Upper bound of the EntryID range; validation rejects it when it is smaller than
        /// EntryID_1 and shows the given message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "ProductId")]
        [MaxLength(300)]
        public string ProductId_2 { get; set; }
        [Display(Name = "ProductType")]
        [MaxLength(100)]
        public string ProductType_2 { get; set; }
        /// <summary>
        /// Upper bound of the request key range, compared against TopupGloRequestFK_1.
        /// </summary>
        [Display(Name = "TopupGloRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TopupGloRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? TopupGloRequestFK_2 { get; set; }
        /// <summary>
        /// Upper bound of the amount range; like FixedAmount_1, it is sent in invariant-culture
        /// form.
        /// </summary>
        [Display(Name = "FixedAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "FixedAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? FixedAmount_2 { get; set; }
        /// <summary>
        /// Upper bound of the parent key range; GenericCompare requires it to be at least
        /// ParentFK_1.
        /// </summary>
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2 { get; set; }
        /// <summary>
        /// Upper bound of the new validity range, checked against NewValidity_1.
        /// </summary>
        [Display(Name = "NewValidity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NewValidity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? NewValidity_2 { get; set; }
        [Display(Name = "NewDataPlan")]
        [MaxLength(200)]
        public string NewDataPlan_2 { get; set; }
        /// <summary>
        /// Upper bound of the old validity range, checked against OldValidity_1.
        /// </summary>
        [Display(Name = "OldValidity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "OldValidity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? OldValidity_2 { get; set; }
        [Display(Name = "OldDataPlan")]
        [MaxLength(200)]
        public string OldDataPlan_2 { get; set; }
        /// <summary>
        /// Upper bound of the plan id range, checked against GloPlanID_1.
        /// </summary>
        [Display(Name = "GloPlanID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "GloPlanID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? GloPlanID_2 { get; set; }
        [Display(Name = "ServiceProvider")]
        [MaxLength(50)]
        public string ServiceProvider_2 { get; set; }
        [Display(Name = "Vendor")]
        [MaxLength(150)]
        public string Vendor_2 { get; set; }
        /// <summary>
        /// Upper bound of the commission range, checked against UserCommissionPercent_1 and sent in
        /// invariant-culture form.
        /// </summary>
        [Display(Name = "UserCommissionPercent")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "UserCommissionPercent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? UserCommissionPercent_2 { get; set; }
        /// <summary>
        /// End of the confirmation date range, checked against DateConfirmed_1 and converted by
        /// ToDateString in Search.
        /// </summary>
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateConfirmed_2 { get; set; }

        /// <summary>
        /// Can be set from outside but read only inside the class, and the Bind attribute keeps
        /// request values from setting it.
        /// </summary>
        public string SysDataSP
        {
            // Private getter, so only Search reads the prefix.
            private get { return _SysDataSP; }
            set
            {
                // Null is accepted without a check. The pattern allows letters, digits,
                // underscore, dot and square brackets, and an empty string matches because of the
                // star. For example, "[a].b_1." passes, but any value with a space or semicolon
                // throws.
                if (value != null && !Regex.IsMatch(value, @"^[A-Za-z0-9_.\[\]]*$"))
                    throw new ArgumentException("Invalid procedure prefix.", "value");
                // The stored value is used unchanged in the next Search call.
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Returns only the statement text; running it against the database is left to the caller.
        /// </summary>
        public string Search()
        {
            // @UserEntryID and @SessionID are always written first, with "NULL" as the fallback
            // passed to GetSessionValue, so every optional part can safely start with a comma. For
            // example, with only EntryID_1 = 5 set, the text ends with "@EntryID_1 = " followed by
            // valNull("5", true). Because every parameter is named, the order after the first two
            // does not change how SQL Server binds them.
            return
               @"EXEC " + SysDataSP + @"TopupGloProduct_Search
                            @UserEntryID					= " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @",
                            @SessionID						= " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + (EntryID_1 == null ? "" : @",
                            @EntryID_1						= " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : @",
                            @EntryID_2						= " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (ProductId_1 == null ? "" : @",
                            @ProductId_1					= " + MyCode.Utils.valNull(ProductId_1, false))
                + (ProductType_1 == null ? "" : @",
                            @ProductType_1					= " + MyCode.Utils.valNull(ProductType_1, false))
                + (TopupGloRequestFK_1 == null ? "" : @",
                            @TopupGloRequestFK_1			= " + MyCode.Utils.valNull(TopupGloRequestFK_1.ToString(), true))
                + (TopupGloRequestFK_2 == null ? "" : @",
                            @TopupGloRequestFK_2			= " + MyCode.Utils.valNull(TopupGloRequestFK_2.ToString(), true))
                + (FixedAmount_1 == null ? "" : @",
                            @FixedAmount_1					= " + MyCode.Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (FixedAmount_2 == null ? "" : @",
                            @FixedAmount_2					= " + MyCode.Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ParentFK_1 == null ? "" : @",
                            @ParentFK_1						= " + MyCode.Utils.valNull(ParentFK_1.ToString(), true))
                + (ParentFK_2 == null ? "" : @",
                            @ParentFK_2						= " + MyCode.Utils.valNull(ParentFK_2.ToString(), true))
                + (NewValidity_1 == null ? "" : @",
                            @NewValidity_1					= " + MyCode.Utils.valNull(NewValidity_1.ToString(), true))
                + (NewValidity_2 == null ? "" : @",
                            @NewValidity_2					= " + MyCode.Utils.valNull(NewValidity_2.ToString(), true))
                + (NewDataPlan_1 == null ? "" : @",
                            @NewDataPlan_1					= " + MyCode.Utils.valNull(NewDataPlan_1, false))
                + (OldValidity_1 == null ? "" : @",
                            @OldValidity_1					= " + MyCode.Utils.valNull(OldValidity_1.ToString(), true))
                + (OldValidity_2 == null ? "" : @",
                            @OldValidity_2					= " + MyCode.Utils.valNull(OldValidity_2.ToString(), true))
                + (OldDataPlan_1 == null ? "" : @",
                            @OldDataPlan_1					= " + MyCode.Utils.valNull(OldDataPlan_1, false))
                + (GloPlanID_1 == null ? "" : @",
                            @GloPlanID_1					= " + MyCode.Utils.valNull(GloPlanID_1.ToString(), true))
                + (GloPlanID_2 == null ? "" : @",
                            @GloPlanID_2					= " + MyCode.Utils.valNull(GloPlanID_2.ToString(), true))
                + (ServiceProvider_1 == null ? "" : @",
                            @ServiceProvider_1				= " + MyCode.Utils.valNull(ServiceProvider_1, false))
                + (Vendor_1 == null ? "" : @",
                            @Vendor_1						= " + MyCode.Utils.valNull(Vendor_1, false))
                + (UserCommissionPercent_1 == null ? "" : @",
                            @UserCommissionPercent_1		= " + MyCode.Utils.valNull(UserCommissionPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (UserCommissionPercent_2 == null ? "" : @",
                            @UserCommissionPercent_2		= " + MyCode.Utils.valNull(UserCommissionPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (DateConfirmed_1 == null ? "" : @",
                            @DateConfirmed_1				= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_1)))
                + (DateConfirmed_2 == null ? "" : @",
                            @DateConfirmed_2				= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_2)));
        }
    }
}
