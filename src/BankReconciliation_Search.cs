/*
 * Holds the filter values from a bank reconciliation search form and turns them into one command
 * string that calls the sp_BankReconciliation_Search stored procedure. Each filterable column has
 * a start property ending in _1 and an end property ending in _2. Attributes on these properties
 * drive MVC display formatting and validation before Search is called. Search reads the current
 * user and session values from Sessions first, then appends named parameters for the filters that
 * were filled in.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Keeps model binding from filling SysDataSP from request values, so the procedure name keeps
    /// its default unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BankReconciliation_Search
    {
        public BankReconciliation_Search() { }


        /// <summary>
        /// Properties ending in _1 are the start of a range and those ending in _2 the end. A
        /// property left null adds no parameter to the text Search builds.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "BankAccountBalanceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountBalanceFK_1 { get; set; }

        /// <summary>
        /// The dd-MMM-yyyy format also applies in edit mode, so a redisplayed form shows dates in
        /// the same day-month-year pattern.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ReconciliationDate")]
        public DateTime? ReconciliationDate_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateCompleted")]
        public DateTime? DateCompleted_1 { get; set; }

        [Display(Name = "ReconciledBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReconciledBy_1 { get; set; }

        [Display(Name = "ReviewedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReviewedBy_1 { get; set; }

        /// <summary>
        /// MaxLength makes model validation reject notes filters longer than 400 characters.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(400)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// GenericCompare checks this end value against EntryID_1 with GreaterThanOrEqual. For
        /// example, start 10 with end 7 fails with the range message. The same pairing applies to
        /// each _2 property below that carries the attribute.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "BankAccountBalanceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankAccountBalanceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankAccountBalanceFK_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ReconciliationDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [Display(Name = "ReconciliationDate")]
        public DateTime? ReconciliationDate_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [Display(Name = "DateCompleted")]
        public DateTime? DateCompleted_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReconciledBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ReconciledBy")]
        public int? ReconciledBy_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReviewedBy")]
        [GenericCompare(CompareToPropertyName = "ReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReviewedBy_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(400)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// The setter is public but the getter private, so outside code can swap the procedure name
        /// while only Search reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = "sp_BankReconciliation_Search";
        /// <summary>
        /// Returns the command text only and does not run the query itself.
        /// </summary>
        public string Search()
        {
            // The user and session values go first as positional arguments. After them, each
            // non-null filter appends ", @Name = value" in a fixed order, from EntryID through
            // ReviewedBy and then Notes_1. With only EntryID_1 = 5 and ReviewedBy_2 = 9 set, the
            // text is the procedure name, the two session values, ", @EntryID_1 = " plus valNull
            // of "5", and ", @ReviewedBy_2 = " plus valNull of "9". Numbers use valNull(true),
            // dates go through ToDateString then valNull(), and Notes_1 uses valNull(false).
            return SysDataSP + " " + Sessions.UserEntryID.GetSessionValue("-1") + ", " + Sessions.SessionID.GetSessionValue("-1") + (EntryID_1 == null ? "" : ", @EntryID_1 = " + EntryID_1.ToString().valNull(true)) + (EntryID_2 == null ? "" : ", @EntryID_2 = " + EntryID_2.ToString().valNull(true)) + (BankAccountBalanceFK_1 == null ? "" : ", @BankAccountBalanceFK_1 = " + BankAccountBalanceFK_1.ToString().valNull(true)) + (BankAccountBalanceFK_2 == null ? "" : ", @BankAccountBalanceFK_2 = " + BankAccountBalanceFK_2.ToString().valNull(true)) + (ReconciliationDate_1 == null ? "" : ", @ReconciliationDate_1 = " + ReconciliationDate_1.ToDateString().valNull()) + (ReconciliationDate_2 == null ? "" : ", @ReconciliationDate_2 = " + ReconciliationDate_2.ToDateString().valNull()) + (DateCompleted_1 == null ? "" : ", @DateCompleted_1 = " + DateCompleted_1.ToDateString().valNull()) + (DateCompleted_2 == null ? "" : ", @DateCompleted_2 = " + DateCompleted_2.ToDateString().valNull()) + (ReconciledBy_1 == null ? "" : ", @ReconciledBy_1 = " + ReconciledBy_1.ToString().valNull(true)) + (ReconciledBy_2 == null ? "" : ", @ReconciledBy_2 = " + ReconciledBy_2.ToString().valNull(true)) + (ReviewedBy_1 == null ? "" : ", @ReviewedBy_1 = " + ReviewedBy_1.ToString().valNull(true)) + (ReviewedBy_2 == null ? "" : ", @ReviewedBy_2 = " + ReviewedBy_2.ToString().valNull(true)) + (Notes_1 == null ? "" : ", @Notes_1 = " + Notes_1.valNull(false));
        }
    }
}
