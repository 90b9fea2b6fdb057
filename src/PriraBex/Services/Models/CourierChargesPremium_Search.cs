/*
 * Holds optional range filters for a courier premium charge search and turns them into one stored
 * procedure call. Each searchable column has a start property ending in _1 and an end property
 * ending in _2, and data annotations validate them when MVC binds the search form. Search then
 * reads the session user and session IDs plus every filter that has a value, and joins them into a
 * single EXEC statement naming the procedure held in SysDataSP. SysDataSP is excluded from model
 * binding, so only code can change which procedure is called.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using ErpWeb.Services.Models;
namespace PriraBex.Services.Models
{
    /// <summary>
    /// Stops the MVC model binder from filling SysDataSP from posted form or query values, so the
    /// procedure name stays at its default unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CourierChargesPremium_Search
    {
        public CourierChargesPremium_Search()
        {
        }
        /// <summary>
        /// Start of the EntryID range; the ^\d+$ pattern accepts digits only, so a value such as -3
        /// fails validation even though the int type allows it.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> EntryID_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FromFK")]
        public System.Nullable<int> FromFK_1 { get; set; }
        
        [Display(Name = "ToFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> ToFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PremiumFeatureFK")]
        public System.Nullable<int> PremiumFeatureFK_1 { get; set; }

        /// <summary>
        /// Shown and edited with two decimals, so 12.5 appears as 12.50.
        /// </summary>
        [Display(Name = "PremiumCharge")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public System.Nullable<decimal> PremiumCharge_1 { get; set; }
        
        /// <summary>
        /// Rendered as day, abbreviated month and four-digit year in both display and edit views.
        /// </summary>
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> DateStopped_1 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> CurrencyFK_1 { get; set; }

        /// <summary>
        /// Validation limits the notes filter to 250 characters.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// End of the EntryID range; GenericCompare checks it against EntryID_1 with
        /// GreaterThanOrEqual, so a start of 10 with an end of 5 produces the error message, while
        /// equal values pass.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> EntryID_2 { get; set; }
        
        [Display(Name = "FromFK")]
        [GenericCompare(CompareToPropertyName = "FromFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> FromFK_2 { get; set; }

        [Display(Name = "ToFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ToFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> ToFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "PremiumFeatureFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PremiumFeatureFK")]
        public System.Nullable<int> PremiumFeatureFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "PremiumCharge_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PremiumCharge")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public System.Nullable<decimal> PremiumCharge_2 { get; set; }

        /// <summary>
        /// The end date is checked against DateStopped_1 in the same way, so the stopped-date range
        /// cannot run backwards.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> DateStopped_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public System.Nullable<int> CurrencyFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Default procedure name; the brackets make SQL read it as a single identifier.
        /// </summary>
        string sysDataSP = "[CourierChargesPremium_Select]";
        public string SysDataSP
        {
            // Only this class reads the name, while callers may replace it through the public
            // setter.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
public string Search()
        {
            // Decimals are formatted with the invariant culture so the separator is always a dot,
            // keeping 12.5 as 12.5 where the current culture might write 12,5. Dates go through
            // Utils.ToDateString, text goes through valNull with isNumeric false, and integers use
            // plain ToString.
            return
               "EXEC " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + " , @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 != null ? " , @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), isNumeric: true) : "")
                + (EntryID_2 != null ? " , @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), isNumeric: true) : "")
                + (FromFK_1 != null ? " , @FromFK_1=" + Utils.valNull(FromFK_1.ToString(), isNumeric: true) : "")
                + (FromFK_2 != null ? " , @FromFK_2=" + Utils.valNull(FromFK_2.ToString(), isNumeric: true) : "")
                + (ToFK_1 != null ? " , @ToFK_1=" + Utils.valNull(ToFK_1.ToString(), isNumeric: true) : "")
                + (ToFK_2 != null ? " , @ToFK_2=" + Utils.valNull(ToFK_2.ToString(), isNumeric: true) : "")
                + (PremiumFeatureFK_1 != null ? " , @PremiumFeatureFK_1=" + Utils.valNull(PremiumFeatureFK_1.ToString(), isNumeric: true) : "")
                + (PremiumFeatureFK_2 != null ? " , @PremiumFeatureFK_2=" + Utils.valNull(PremiumFeatureFK_2.ToString(), isNumeric: true) : "")
                + (PremiumCharge_1 != null ? " , @PremiumCharge_1=" + Utils.valNull(PremiumCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true) : "")
                + (PremiumCharge_2 != null ? " , @PremiumCharge_2=" + Utils.valNull(PremiumCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true) : "")
                + (DateStopped_1 != null ? " , @DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "")
                + (DateStopped_2 != null ? " , @DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "")
                + (CurrencyFK_1 != null ? " , @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), isNumeric: true) : "")
                + (CurrencyFK_2 != null ? " , @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), isNumeric: true) : "")
                + (Notes_1 != null ? " , @Notes_1=" + Utils.valNull(Notes_1, isNumeric: false) : "")
            ;
        }
    }
}
