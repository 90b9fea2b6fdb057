/*
 * Holds range criteria for searching bank payment batches and turns them into a stored-procedure
 * call. Each criterion has a start property ending in _1 and an end property ending in _2. For the
 * numeric and date pairs, the end property carries a GenericCompare rule that requires it to be at
 * least the start. Search reads the current user and session from the session store and appends a
 * named parameter only for criteria that have a value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Security.AccessControl;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BankPaymentBatch_Search
    {
        #region Start/end properties

        /// <summary>
        /// Start bounds. When one is null, Search leaves out the matching parameter entirely.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "BatchName")]
        [MaxLength(150)]
        public string BatchName_1 { get; set; }

        [Display(Name = "BankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_1 { get; set; }

        [Display(Name = "ReviewDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? ReviewDate_1 { get; set; }

        [Display(Name = "ReviewedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReviewedBy_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }
        #endregion
        #region Ending properties
        /// <summary>
        /// End bounds. During model validation this rule checks EntryID_2 against EntryID_1, so a
        /// range such as 10 to 5 fails before any search text is built.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "BatchName")]
        [MaxLength(150)]
        public string BatchName_2 { get; set; }

        [Display(Name = "BankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankAccountFK_2 { get; set; }

        /// <summary>
        /// Checked as a date against ReviewDate_1. Search formats both bounds with
        /// Utils.ToDateString before passing them.
        /// </summary>
        [Display(Name = "ReviewDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ReviewDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ReviewDate_2 { get; set; }

        [Display(Name = "ReviewedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReviewedBy_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }
        #endregion
        /// <summary>
        /// Default procedure name. The class-level Bind attribute stops model binding from filling
        /// SysDataSP, so only code can point Search at another procedure.
        /// </summary>
        string sysDataParam = "sp_BankPaymentBatch_Search";
        /// <summary>
        /// The getter is private, so only code inside the class reads the name; Search uses it as
        /// the first token of the command.
        /// </summary>
        public string SysDataSP { private get { return sysDataParam; } set { sysDataParam = value; } }

        /// <summary>
        /// Builds the command text but does not run it.
        /// </summary>
        public string Search()
        {
            // UserID and SessionID always come first and fall back to NULL when the session has no
            // value. Every later parameter starts with its own comma, so skipped criteria leave no
            // gap. For example, EntryID_1 = 5 with all else null gives the procedure name,
            // @UserID=…, @SessionID=…, then ",@EntryID1=" followed by Utils.valNull of "5". An
            // empty BatchName_1 is not null, so it still adds @BatchName1.
            return
                    $"{this.SysDataSP}"
                    + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))

                    + ((EntryID_1 == null) != true ? ",@EntryID1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                    + ((EntryID_2 == null) != true ? ",@EntryID2=" + Utils.valNull(EntryID_2.ToString(), true) : "")

                    + (BatchName_1 != null ? ",@BatchName1=" + Utils.valNull(BatchName_1, false) : "")

                    + ((BankAccountFK_1 == null) != true ? ",@BankAccountFK1=" + Utils.valNull(BankAccountFK_1.ToString(), true) : "")
                    + ((BankAccountFK_2 == null) != true ? ",@BankAccountFK2=" + Utils.valNull(BankAccountFK_2.ToString(), true) : "")

                    + ((ReviewDate_1 == null) != true ? ",@ReviewDate1=" + Utils.valNull(Utils.ToDateString(ReviewDate_1)) : "")
                    + ((ReviewDate_2 == null) != true ? ",@ReviewDate2=" + Utils.valNull(Utils.ToDateString(ReviewDate_2)) : "")

                    + ((ReviewedBy_1 == null) != true ? ",@ReviewedBy1=" + Utils.valNull(ReviewedBy_1.ToString(), true) : "")
                    + ((ReviewedBy_2 == null) != true ? ",@ReviewedBy2=" + Utils.valNull(ReviewedBy_2.ToString(), true) : "")

                    + (Notes_1 != null ? ",@Notes1=" + Utils.valNull(Notes_1, false) : "")

                    ;

        }
    }
}
