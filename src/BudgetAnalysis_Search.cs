/*
 * Holds paired start and end search bounds for budget analysis entries and turns them into one
 * text command that runs a stored procedure. Each criterion has a _1 start value and a _2 end
 * value, and validation requires each numeric or currency end to be greater than or equal to its
 * start. The caller must set SysDataSP before calling Search. Search then reads the current user
 * and session from session state and appends every numeric bound as a positional argument.
 */
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using ErpWeb;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BudgetAnalysis_Search
    {
        /// <summary>
        /// The _1 properties are the lower bounds of each range. A null value means no start bound
        /// was entered.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "BudgetFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BudgetFK_1 { get; set; }
        [Display(Name = "BudgetItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BudgetItemFK_1 { get; set; }
        [Display(Name = "ItemCategoryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCategoryFK_1 { get; set; }
        [Display(Name = "Quantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Quantity_1 { get; set; }
        /// <summary>
        /// The 0.00 format shows two decimals when displaying and editing, so 12.5 appears as
        /// 12.50.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "UnitCost")]
        public decimal? UnitCost_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "TotalCost")]
        public decimal? TotalCost_1 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        /// <summary>
        /// The _2 properties are the upper bounds of each range. GenericCompare checks each one
        /// against its _1 partner, so EntryID_1 = 5 with EntryID_2 = 3 fails with the end-value
        /// message.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(BudgetFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BudgetFK")]
        public int? BudgetFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(BudgetItemFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BudgetItemFK")]
        public int? BudgetItemFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(ItemCategoryFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ItemCategoryFK")]
        public int? ItemCategoryFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = nameof(Quantity_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Quantity")]
        public int? Quantity_2 { get; set; }
        /// <summary>
        /// Currency ranges use the same comparison as the integer ranges.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = nameof(UnitCost_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "UnitCost")]
        public decimal? UnitCost_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = nameof(TotalCost_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TotalCost")]
        public decimal? TotalCost_2 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        string _SysDataSP;
        /// <summary>
        /// The Bind Exclude on the class keeps model binding from filling this from request data.
        /// The getter is private, so the value can only be read inside this class, as Search does.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// Returns the command text and does not execute it. SysDataSP is inserted verbatim after
        /// EXEC, so it must already hold the procedure name when this runs.
        /// </summary>
        public string Search()
        {
            // Arguments are positional: the user entry ID, then the session ID wrapped by
            // SingleQuotesExceptNull, then each criterion's start followed by its end. The order
            // is EntryID, BudgetFK, BudgetItemFK, ItemCategoryFK, Quantity, UnitCost, TotalCost.
            // Changing this sequence changes which value the procedure receives in each slot.
            // Decimals are formatted with the invariant culture so the decimal separator is always
            // a period, whatever the server culture; 12.5 becomes "12.5". A null decimal is passed
            // to valNull as an empty string, while a null integer is passed as null.
            return string.Concat(
            " EXEC ",
            SysDataSP,
            " ",
            Utils.GetSessionValue(Sessions.UserEntryID),
            " , ",
            Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)),
            ", " + Utils.valNull(EntryID_1?.ToString(), true),
            ", " + Utils.valNull(EntryID_2?.ToString(), true),
            ", " + Utils.valNull(BudgetFK_1?.ToString(), true),
            ", " + Utils.valNull(BudgetFK_2?.ToString(), true),
            ", " + Utils.valNull(BudgetItemFK_1?.ToString(), true),
            ", " + Utils.valNull(BudgetItemFK_2?.ToString(), true),
            ", " + Utils.valNull(ItemCategoryFK_1?.ToString(), true),
            ", " + Utils.valNull(ItemCategoryFK_2?.ToString(), true),
            ", " + Utils.valNull(Quantity_1?.ToString(), true),
            ", " + Utils.valNull(Quantity_2?.ToString(), true),
            ", " + Utils.valNull(UnitCost_1?.ToString(CultureInfo.InvariantCulture) ?? "", true),
            ", " + Utils.valNull(UnitCost_2?.ToString(CultureInfo.InvariantCulture) ?? "", true),
            ", " + Utils.valNull(TotalCost_1?.ToString(CultureInfo.InvariantCulture) ?? "", true),
            ", " + Utils.valNull(TotalCost_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
            );
        }
    }
}
