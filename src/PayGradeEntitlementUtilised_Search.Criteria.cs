/*
 * Collects pay grade entitlement usage criteria and turns them into a stored procedure call
 * followed by filter text. Each searchable column has a _1 and a _2 property. Search turns a set
 * _1 into a >= condition and a set _2 into a <= condition, so a pair forms an inclusive range and
 * a single value leaves the other side open. The conditions are gathered into one string and
 * appended after the procedure name and the session arguments.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayGradeEntitlementUtilised_Search
    {


        public PayGradeEntitlementUtilised_Search()
        {
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayGradeEntitlementFK")]
        public int? PayGradeEntitlementFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        public int? EmployeeFK_1 { get; set; }
        [Display(Name = "AmountUtilised")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AmountUtilised_1 { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "DateUtilised")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateUtilised_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PostingChartFK")]
        public int? PostingChartFK_1 { get; set; }
        /// <summary>
        /// Search matches Notes_1 as a substring of Notes; MaxLength keeps it to 150 characters.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// The compare attribute is set against EntryID_1 with GreaterThanOrEqual, so a range whose
        /// end is below its start fails validation before Search runs.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayGradeEntitlementFK")]
        [GenericCompare(CompareToPropertyName = "PayGradeEntitlementFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayGradeEntitlementFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmployeeFK_2 { get; set; }
        /// <summary>
        /// Shown with two decimals; Search formats the amount with InvariantCulture, so the decimal
        /// separator is a dot whatever the current culture.
        /// </summary>
        [Display(Name = "AmountUtilised")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AmountUtilised_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? AmountUtilised_2 { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "DateUtilised")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateUtilised_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateUtilised_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PostingChartFK")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PostingChartFK_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Procedure name placed right after EXEC. Bind(Exclude) on the class keeps model binding
        /// from setting it from a posted form, and the private getter leaves Search as its only
        /// reader.
        /// </summary>
        public string SysDataSP { private get; set; } = "PayGradeEntitlementUtilised_SearchLogic";

        public string Search()
        {
            // Each part is empty when its property has no value, otherwise a newline plus an AND
            // clause, so the parts join in any combination. For example, EntryID_1 = 10 and
            // EntryID_2 = 20 give an AND (EntryID >= …) line and an AND (EntryID <= …) line, with
            // valNull's text for 10 and 20 in place. With nothing set the string is empty. Notes_1
            // is tested against null rather than with HasValue, so even an empty string adds a
            // LIKE clause; its value is wrapped in '%' on both sides to match anywhere in Notes.
            string sqlWhere = 
                    (EntryID_1.HasValue ? "\nAND (EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) + ")" : "") +
                    (EntryID_2.HasValue ? "\nAND (EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) + ")" : "") +
                    (PayGradeEntitlementFK_1.HasValue ? "\nAND (PayGradeEntitlementFK >= " + Utils.valNull(PayGradeEntitlementFK_1.ToString(), true) + ")" : "") +
                    (PayGradeEntitlementFK_2.HasValue ? "\nAND (PayGradeEntitlementFK <= " + Utils.valNull(PayGradeEntitlementFK_2.ToString(), true) + ")" : "") +
                    (EmployeeFK_1.HasValue ? "\nAND (EmployeeFK >= " + Utils.valNull(EmployeeFK_1.ToString(), true) + ")" : "") +
                    (EmployeeFK_2.HasValue ? "\nAND (EmployeeFK <= " + Utils.valNull(EmployeeFK_2.ToString(), true) + ")" : "") +
                    (AmountUtilised_1.HasValue ? "\nAND (AmountUtilised >= " + Utils.valNull(AmountUtilised_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ")" : "") +
                    (AmountUtilised_2.HasValue ? "\nAND (AmountUtilised <= " + Utils.valNull(AmountUtilised_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ")" : "") +
                    (DateUtilised_1.HasValue ? "\nAND (DateUtilised >= " + Utils.valNull(Utils.ToDateString(DateUtilised_1)) + ")" : "") +
                    (DateUtilised_2.HasValue ? "\nAND (DateUtilised <= " + Utils.valNull(Utils.ToDateString(DateUtilised_2)) + ")" : "") +
                    (PostingChartFK_1.HasValue ? "\nAND (PostingChartFK >= " + Utils.valNull(PostingChartFK_1.ToString(), true) + ")" : "") +
                    (PostingChartFK_2.HasValue ? "\nAND (PostingChartFK <= " + Utils.valNull(PostingChartFK_2.ToString(), true) + ")" : "") +
                    (Notes_1 != null ? "\nAND (Notes LIKE '%' + " + Utils.valNull(Notes_1, false) + " + '%')" : "")
                ;


            // The session values go in as named parameters on their own lines, with "NULL" as the
            // GetSessionValue fallback. sqlWhere is appended last, unchanged, so its leading
            // newlines start each AND clause on a new line.
            return "EXEC " + SysDataSP +
                    "\n@UserLoggedIn = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                    "\n@SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                    sqlWhere;
            
        }

    }


}
