/*
 * Represents one row of dbo.tbBankReconciliation, builds the exec statements that page and step
 * through records via the procedure named by SysDataSP, and serializes a record to URL-parameter
 * or JSON-like text. The navigation builders all send the session user and session id plus a
 * quote-doubled search string, and differ only in the paging or row-id parameter they append.
 * Parent records (bank account balance and the two employees) load on first read through DTO and
 * are cached in private fields. Child reconciling items are queried fresh on every call by
 * extending the child's _SelectSQL.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.Mvc;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models 
{
    /// <summary>
    /// table dbo.tbBankReconciliation.    
    /// </summary>
    [Table("tbBankReconciliation",Schema="dbo")]
    public  class BankReconciliation
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? bank_account_balance_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string bank_account_balance_name { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? bank_reconciliation_id => EntryID;
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string bank_reconciliation_name { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? gl_account_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string gl_account_name { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.DateTime? reconciliation_date { get; set; }

        /// <summary>
        /// Caches for the lazy parent getters below; each stays null until its getter first finds a
        /// row.
        /// </summary>
        private BankAccountBalance _bankAccountBalance;
        private Employee _employeeReconciledBy;
        private Employee _employeeReviewedBy;

    	public BankReconciliation() {}

        /// <summary>
        /// Only the setter is public, so other code can redirect every builder below to another
        /// procedure but cannot read the name back.
        /// </summary>
        public static string SysDataSP {  private get; set; } = "spDTO_BankReconciliation_X";

        private static string SqlText(object value) {
            // Formats with the invariant culture and doubles each single quote so the value stays
            // inside the quoted @SearchString literal; a null value gives an empty string.
            return Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''");
        }

        /// <summary> 
		/// builds the exec statement of the data procedure for one page of the list
		/// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25 ) { 
             // Example: search "O'Brien", pageNo 2, pageSize 25 ends the statement with
             // ",@SearchString='O''Brien',@PageNo=2,@PageSize=25". Session values go through Utils
             // with "0" as the fallback argument.
             return        "exec " +SysDataSP+ " @SessionUserEntryID=" +Utils.GetSessionValue(Sessions.UserEntryID, "0")+ ",@SessionID=" +Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                         + ",@SearchString='" + SqlText(search) + "'"
                         + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); 
        } 

        public static string RowFirst(int id , string search = "")  { 
             return        "exec " +SysDataSP+ " @SessionUserEntryID=" +Utils.GetSessionValue(Sessions.UserEntryID, "0")+ ",@SessionID=" +Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                         + ",@SearchString='" + SqlText(search) + "'"
                         + ",@RowFirstID=" + id.ToString(CultureInfo.InvariantCulture); 
        }

        public static string RowLast (int id , string search = "")  {  
             return        "exec " +SysDataSP+ " @SessionUserEntryID=" +Utils.GetSessionValue(Sessions.UserEntryID, "0")+ ",@SessionID=" +Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                         + ",@SearchString='" + SqlText(search) + "'"
                         + ",@RowLastID=" + id.ToString(CultureInfo.InvariantCulture);                        
        }


        public static string RowPrevious (int id , string search = "")  {     
             return        "exec " +SysDataSP+ " @SessionUserEntryID=" +Utils.GetSessionValue(Sessions.UserEntryID, "0")+ ",@SessionID=" +Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                         + ",@SearchString='" + SqlText(search) + "'"
                         + ",@RowPreviousID=" + id.ToString(CultureInfo.InvariantCulture); 
        }  

        public static string RowNext (int id , string search = "")  {  
             return         "exec " +SysDataSP+ " @SessionUserEntryID=" +Utils.GetSessionValue(Sessions.UserEntryID, "0")+ ",@SessionID=" +Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                         + ",@SearchString='" + SqlText(search) + "'"
                         + ",@RowNextID=" + id.ToString(CultureInfo.InvariantCulture);
        }  

	    #region fields ===============================================
        /// <summary>
        /// Identity key assigned by the database; a value below 1 is treated as "not yet saved" by
        /// ToStringUrlParameters.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// Required parent key; values below 1 make the parent getter return null and drop the pair
        /// from serialization.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("BankAccountBalanceBankAccountBalanceFK")]
        [Display(Name = "Bank Account Balance")]
        [Required]
        public int BankAccountBalanceFK { get; set; }


        /// <summary>
        /// Non-nullable and required, so serialization always writes it.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name = "Reconciliation Date")]
        [Required]
        public DateTime ReconciliationDate { get; set; }


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name = "Date Completed")]
        public DateTime? DateCompleted { get; set; }

        /// <summary>
        /// Nullable; when null, EmployeeReconciledBy returns null and the ReconciledBy pair is left
        /// out of the URL parameters.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Reconciled By")]
        public int? ReconciledBy { get; set; }

        /// <summary>
        /// Nullable; drives EmployeeReviewedBy the same way as ReconciledBy.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Reviewed By")]
        public int? ReviewedBy { get; set; }


        [DataType(DataType.MultilineText)]
        [MaxLength(400)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Carried as a hidden form value so it goes back with a posted edit.
        /// </summary>
        [HiddenInput][Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }


        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        public string _ModelName            { get { return  "BankReconciliation"; }     }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        public string _TableName            { get { return "tbBankReconciliation"; }    }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        public string _SelectSQL { get { return "SELECT "
            + "[EntryID],[BankAccountBalanceFK],[ReconciliationDate],[DateCompleted],[ReconciledBy],[ReviewedBy],[Notes],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef]"
            + "FROM [dbo].[tbBankReconciliation]"
            + " WHERE IsDeleted!=1 "; 
        } }
        #endregion fields

        #region ToStrings
        /// <summary>
		///  record serialized as url parameters     
		/// </summary>
        public override string ToString() {
            // Drops the "?EntryID=" prefix and every "&", so the id is followed directly by the
            // remaining name=value text.
            return ToStringUrlParameters().Replace("?EntryID=","").Replace(",BankAccountBalanceFK=","/").Replace("&","");
        }
        public string ToStringJson(bool withParents = true) {
            // withParents defaults to true here, so parent records are nested; "&" becomes ", "
            // and square brackets become parentheses.
            return ToStringUrlParameters(withParents).Replace("?EntryID=","").Replace(",BankAccountBalanceFK=","/").Replace("&", ", ").Replace("[", "(").Replace("]", ")");
        }
        public string ToStringUrlParameters(bool withParents = false) {
            // Each pair ends with "&" and the next starts with "&", so pairs are separated by
            // "&&". EntryID below 1 leaves the id empty; BankAccountBalanceFK below 1 and null
            // ReconciledBy or ReviewedBy omit their pairs entirely, while other null fields still
            // emit "name=". With withParents, the parent's own ToStringUrlParameters output
            // replaces the key, and that call passes withParents on again. Dates use the current
            // culture's default format.
            return "?EntryID=" + (EntryID<1 ? "" : EntryID.ToString() + "&")
                    + (BankAccountBalanceFK<1 ? "" : withParents ? ("&BankAccountBalanceFK=" + BankAccountBalanceBankAccountBalanceFK.ToStringUrlParameters(withParents) + "&") : ("&BankAccountBalanceFK=" + BankAccountBalanceFK.ToString() + "&"))
                    + "&ReconciliationDate=" + ReconciliationDate.ToString() + "&"
                    + (!DateCompleted.HasValue ? ("&DateCompleted=&") :  ("&DateCompleted=" + DateCompleted.ToString() + "&"))
                    + (!ReconciledBy.HasValue ? "" : withParents ? "&ReconciledBy=" + EmployeeReconciledBy.ToStringUrlParameters(withParents) + "&" : "&ReconciledBy=" + ReconciledBy.ToString() + "&")
                    + (!ReviewedBy.HasValue ? "" : withParents ? "&ReviewedBy=" + EmployeeReviewedBy.ToStringUrlParameters(withParents) + "&" : "&ReviewedBy=" + ReviewedBy.ToString() + "&")
                    + (string.IsNullOrEmpty(Notes) ? ("&Notes=&") : ("&Notes=" + Notes + "&"))
                    + (!CreatedBy.HasValue ? ("&CreatedBy=&") :  ("&CreatedBy=" + CreatedBy.ToString() + "&"))
                    + (!CreatedOn.HasValue ? ("&CreatedOn=&") :  ("&CreatedOn=" + CreatedOn.ToString() + "&"))
                    + (!UpdatedBy.HasValue ? ("&UpdatedBy=&") :  ("&UpdatedBy=" + UpdatedBy.ToString() + "&"))
                    + (!UpdatedOn.HasValue ? ("&UpdatedOn=&") :  ("&UpdatedOn=" + UpdatedOn.ToString() + "&"))
                    + "&IsDeleted="+IsDeleted.ToString()
                    + "&SysRowVersion="+SysRowVersion.ToString() + "&"
                    + (string.IsNullOrEmpty(SysRef) ? ("&SysRef=&") : ("&SysRef=" + SysRef + "&"))
                    + "";
        }

        /// <summary>
		/// ToString url parameters - redirect to page         
		/// </summary>
        public string ToStringUrl() {
            // Like ToString but without parent expansion applied by default; removes the prefix
            // and all ampersands.
            return ToStringUrlParameters().Replace("?EntryID=","").Replace("&","");
        }
        #endregion ToStrings

        #region ChildTables ===============================================
        /// <summary>
        /// Virtual navigation to corresponding items of child object DTO.BankReconcilingItems
        /// </summary>
        public virtual async Task<ICollection<BankReconcilingItems>> BankReconcilingItemsBankReconciliationFKs(string sqlFilter="") { 
            // Runs a new query on every call with no caching; sqlFilter is appended as-is after
            // the key condition, so it must begin with " AND " or be empty.
            return  await DTO.BankReconcilingItems(new BankReconcilingItems()._SelectSQL +" AND BankReconciliationFK=" + EntryID + sqlFilter); 
        }
        #endregion children

        #region Parent Tables ===============================================
        [ForeignKey("BankAccountBalanceFK")]
        [InverseProperty("BankReconciliationBankAccountBalanceFKs")]
        public virtual BankAccountBalance BankAccountBalanceBankAccountBalanceFK 
        { get {    
            // A key below 1 means no parent, so no query is run.
            if (BankAccountBalanceFK<1) {return null;}      
            // Queries only while the cache is null; if no row matches, FirstOrDefault yields null
            // and the next read queries again.
            if (_bankAccountBalance == null) { _bankAccountBalance = DTO.BankAccountBalance_X("SELECT * FROM tbBankAccountBalance WHERE EntryID=" + BankAccountBalanceFK).FirstOrDefault(); }
            // Later reads reuse the cached object without another query.
            return _bankAccountBalance;
        } }

        [ForeignKey("ReconciledBy")]
        [InverseProperty("BankReconciliationReconciledBys")]
        public virtual Employee EmployeeReconciledBy
        { get {    
            // Without a ReconciledBy value, no employee lookup is attempted.
            if (!ReconciledBy.HasValue ) {return null;}      
            // Loads once into _employeeReconciledBy; a missing row leaves the cache null, so the
            // lookup repeats on the next read.
            if (_employeeReconciledBy == null) { _employeeReconciledBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ReconciledBy).FirstOrDefault(); }
            return _employeeReconciledBy;
        } }

        [ForeignKey("ReviewedBy")]
        [InverseProperty("BankReconciliationReviewedBys")]
        public virtual Employee EmployeeReviewedBy
        { get {    
            // Without a ReviewedBy value, no employee lookup is attempted.
            if (!ReviewedBy.HasValue ) {return null;}      
            // Same load-once rule as EmployeeReconciledBy, cached in _employeeReviewedBy.
            if (_employeeReviewedBy == null) { _employeeReviewedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ReviewedBy).FirstOrDefault(); }
            return _employeeReviewedBy;
        } }

        #endregion Parents
        /// <summary>
        /// These properties are not listed in _SelectSQL and are not written by
        /// ToStringUrlParameters; unlike the lookup fields at the top, they carry no NotMapped
        /// attribute.
        /// </summary>
        public int? BankAccountFK { get; set; }
        public DateTime? CompletionDate { get; set; }
        public DateTime? DateResolved { get; set; }
        public DateTime? EmailedOn { get; set; }
        public bool? IsCompleted { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public DateTime? PrintedOn { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? StatementEndDate { get; set; }
        public string EmailedBy { get; set; }
        public string PrintedBy { get; set; }
        public string RecStatus { get; set; }
        /// <summary>
        /// Nullable decimal, so an absent statement balance stays null rather than zero.
        /// </summary>
        public decimal? StatementBalance { get; set; }
        /// <summary>
        /// Held as text, like the total fields below, rather than as a number.
        /// </summary>
        public string AccountBalanceUnresolved { get; set; }
        public string AccountsBalanceBefore { get; set; }
        public string Oid { get; set; }
        public string TotalCreditItems { get; set; }
        public string TotalDebitItems { get; set; }
    }//Model

}//Namespace
