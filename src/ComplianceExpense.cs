/*
 * Models one expense row of a compliance visit, mapped to tbComplianceExpense, with data
 * annotations that drive validation, display formats and foreign-key mapping. The visit, cash flow
 * and posting chart rows behind the foreign keys are loaded on first access through DTO queries
 * and kept in private fields. ToStringUrlParameters builds a "?name=value&" text from the current
 * values, and ToString, ToStringJson and ToStringUrl rewrite that text by character replacement.
 * Static methods only compose exec statements for a stored procedure whose name is held in a
 * static field shared by every instance.
 */
using System;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Web.UI;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbComplianceExpense", Schema = "dbo")]
    public class ComplianceExpense
    {
        /// <summary>
        /// Caches for the lazily loaded parents, filled by the matching navigation property;
        /// nothing in this class clears them, so a parent loaded before its foreign key changes
        /// keeps being returned.
        /// </summary>
        private ComplianceVisit _ComplianceVisitComplianceVisitFK;
        private CashFlow _CashFlowCashFlowFK;
        private PostingChart _PostingChartPostingChartFK;

        public ComplianceExpense()
        {
        }

        /// <summary>
        /// Static, so changing it through SysDataSP changes the procedure named by every later ALL
        /// and Row* call in the process.
        /// </summary>
        static string _SysDataSP = "SP_R_ComplianceExpense";



        /// <summary>
        /// Assigned by the database; while it is below 1 the row counts as unsaved and
        /// ToStringUrlParameters leaves it out.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// A value below 1 makes ComplianceVisitComplianceVisitFK return null without querying and
        /// drops the key from the parameter string.
        /// </summary>
        [Required]
        [ForeignKey("ComplianceVisitComplianceVisitFK")]
        [Display(Name = "Compliance Visit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int ComplianceVisitFK { get; set; }

        [Display(Name = "Expense Date")]
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime ExpenseDate { get; set; }

        /// <summary>
        /// Zero is treated as unset by ToStringUrlParameters and omitted.
        /// </summary>
        [Required]
        [Display(Name = "Expense Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal ExpenseAmount { get; set; }

        [Display(Name = "Purpose")]
        [MaxLength(150)]
        [Required]
        public string Purpose { get; set; }

        [Display(Name = "Cash Flow")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CashFlowFK { get; set; }

        [Display(Name = "Posting Chart")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Always written by ToStringUrlParameters, even when zero.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// These return fixed names; reads go through the vwComplianceExpenses view while writes
        /// name the table.
        /// </summary>
        public string _ModelName { get { return "ComplianceExpense"; } }
        public string _TableName { get { return "tbComplianceExpense"; } }
        public string _SelectSQL { get { return "select * from [dbo].[vwComplianceExpenses]"; } }

        /// <summary>
        /// Turns the flat parameter string into brace-and-comma text without parent expansion:
        /// "?EntryID=7&amp;" becomes "{EntryID7,", since every "=" is removed and no closing brace
        /// is added.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?", "{").Replace("&", ",").Replace("=", "");
        }

        /// <summary>
        /// The replacements run over the whole text, including any nested parent strings embedded
        /// when withParents is true.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ",").Replace(",DateTime,", "").Replace(",Parent,", ",parent.").Replace(",Children,", ",children.");
        }

        /// <summary>
        /// Values that are null, empty, zero or below 1 are skipped, while ExpenseDate, IsDeleted
        /// and SysRowVersion are always written; with withParents, each present foreign key is
        /// replaced by its parent's own parameter string, which triggers the lazy database lookups.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string _S = "";
            _S = "?";
            _S = _S + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&");
            // When withParents is true and no visit row matches the key, the navigation property
            // returns null and the nested ToStringUrlParameters call throws
            // NullReferenceException.
            _S = _S + (ComplianceVisitFK < 1 ? "" : (!withParents ? "ComplianceVisitFK=" + ComplianceVisitFK.ToString() + "&" : "ComplianceVisitComplianceVisitFK" + "=" + ComplianceVisitComplianceVisitFK.ToStringUrlParameters(withParents) + "&"));
            _S = _S + "&ExpenseDate=" + ExpenseDate.ToString() + "&";
            _S = _S + (ExpenseAmount == 0 ? "" : "ExpenseAmount=" + ExpenseAmount.ToString() + "&");
            _S = _S + (String.IsNullOrEmpty(Purpose) ? "" : "Purpose=" + Purpose + "&");
            // The "?? 0" fallback is reached only after HasValue is true, so the key's actual
            // value is always what gets written.
            _S = _S + (!CashFlowFK.HasValue ? "" : (withParents ? "CashFlowCashFlowFK" + "=" + CashFlowCashFlowFK.ToStringUrlParameters(withParents) + "&" : "CashFlowFK=" + (CashFlowFK ?? 0).ToString() + "&"));
            _S = _S + (!PostingChartFK.HasValue ? "" : (withParents ? "PostingChartPostingChartFK" + "=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&" : "PostingChartFK=" + (PostingChartFK ?? 0).ToString() + "&"));
            _S = _S + (!CreatedBy.HasValue ? "" : "CreatedBy=" + (CreatedBy ?? 0).ToString() + "&");
            _S = _S + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&");
            _S = _S + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + (UpdatedBy ?? 0).ToString() + "&");
            _S = _S + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&");
            // bool.ToString writes "True" or "False".
            _S = _S + "&IsDeleted=" + IsDeleted.ToString();
            _S = _S + "&SysRowVersion=" + SysRowVersion.ToString() + "&";
            _S = _S + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&");
            _S = _S + "&";
            return (_S);
        }

        /// <summary>
        /// Removes "?" and "&amp;" outright, so pairs run together, for example
        /// "EntryID=7ExpenseDate=...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }


        [InverseProperty("ComplianceExpenseComplianceVisitFKs")]
        [ForeignKey("ComplianceVisitFK")]
        public virtual ComplianceVisit ComplianceVisitComplianceVisitFK
        {
            get
            {
                // Returns the cached parent when present; otherwise runs the query and caches the
                // first row, and because a missing row yields null, which "??" treats as uncached,
                // the query runs again on each access.
                return (ComplianceVisitFK < 1 ? null : _ComplianceVisitComplianceVisitFK ?? (_ComplianceVisitComplianceVisitFK = DTO.ComplianceVisit_X("SELECT * FROM tbComplianceVisit WHERE EntryID = " + ComplianceVisitFK.ToString()).FirstOrDefault()));
            }
        }

        [InverseProperty("ComplianceExpenseCashFlowFKs")]
        [ForeignKey("CashFlowFK")]
        public virtual CashFlow CashFlowCashFlowFK
        {
            get
            {
                // Same pattern as the visit lookup, but keyed on a nullable foreign key, so no
                // value means null without a query.
                return (!CashFlowFK.HasValue ? null : _CashFlowCashFlowFK ?? (_CashFlowCashFlowFK = DTO.CashFlow_X("SELECT * FROM tbCashFlow WHERE EntryID = " + (CashFlowFK ?? 0).ToString()).FirstOrDefault()));
            }
        }

        [InverseProperty("ComplianceExpensePostingChartFKs")]
        [ForeignKey("PostingChartFK")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                return (!PostingChartFK.HasValue ? null : _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + (PostingChartFK ?? 0).ToString()).FirstOrDefault()));
            }
        }



        /// <summary>
        /// Outside code can replace the procedure name but only this class can read it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + _SysDataSP + " @SysOp='ALL'" + ", @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + _SysDataSP + " @SysOp='ALL'" + ", @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @CurrentRowId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + _SysDataSP + " @SysOp='ALL'" + ", @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @RowIdLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + _SysDataSP + " @SysOp='ALL'" + ", @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @CurrentRowId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + _SysDataSP + " @SysOp='ALL'" + ", @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @CurrentRowId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }
}
