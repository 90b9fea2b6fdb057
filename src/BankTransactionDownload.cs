/*
 * Maps one row of the bank transaction download table for Entity Framework and MVC views, with
 * validation and display attributes on each column. Two navigation properties fetch the linked
 * customer bank accounts on first read through DTO.CustomerBankAccount_X and keep them in private
 * fields. ToStringUrlParameters renders the fields as query-string-like text, and the other
 * ToString methods derive their formats from it by text replacement. Static methods build EXEC
 * command texts for a data stored procedure whose name sits in one static field, passing the
 * session user and session id on every call.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
  [Table("tbBankTransactionDownload", Schema="dbo")]
  public class BankTransactionDownload {
   		
    public BankTransactionDownload()
    {
    }

		
    /// <summary>
    /// Static, so a name set through SysDataSP changes the procedure used by every later ALL and
    /// Row call in the process, not just one instance; the two private account fields below are
    /// per-instance caches that stay null until their navigation property is first read.
    /// </summary>
    private static string _SysDataSP = "spVendorDocs_Data"; // DATA ACCESS SP
    //BankTransactionDownloadCustomerBankAccountFK Access::
    private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
    //BankTransactionDownloadTransPartyBankAccountFK Access::
    private CustomerBankAccount _CustomerBankAccountTransPartyBankAccountFK;
	
    /// <summary>
    /// Values below 1 are treated as unset: ToStringUrlParameters then writes an empty "EntryID="
    /// pair.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Id")]
    public int EntryID { get; set; }
		
    /// <summary>
    /// Values below 1 mean no account, so the navigation property returns null without querying,
    /// and the stringify methods omit the field.
    /// </summary>
    [Required]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [ForeignKey("CustomerBankAccountCustomerBankAccountFK")]
    [Display(Name = "Customer Bank Account")]
    public int CustomerBankAccountFK { get; set; }
    
    /// <summary>
    /// Non-nullable, so it is always written by ToStringUrlParameters, formatted with the current
    /// culture because DateTime is concatenated directly.
    /// </summary>
    [Required]
		[DataType(DataType.Date)]
                                      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "Trans Date")]
    public DateTime TransDate { get; set; }
    
    
    [DataType(DataType.Date)]
                                      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "Value Date")]
    public DateTime? ValueDate { get; set; }
    
    [DataType(DataType.Currency)]
                          [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [Display(Name = "Debit Amount")]
    public decimal? DebitAmount { get; set; }
    
    
    [DataType(DataType.Currency)]
                          [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [Display(Name = "Credit Amount")]
    public decimal? CreditAmount { get; set; }
    
    
    [DataType(DataType.Currency)]
                          [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [Display(Name = "Debit Balance")]
    public decimal? DebitBalance { get; set; }
    
    
    [DataType(DataType.Currency)]
                          [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [Display(Name = "Credit Balance")]
    public decimal? CreditBalance { get; set; }
    
    [Required]
    [MaxLength(500)]
		[DataType(DataType.MultilineText)]
    [Display(Name = "Bank Narration")]
    public string BankNarration { get; set; }
    
    
    [DataType(DataType.Date)]
                                          [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "Download Date")]
    public DateTime? DownloadDate { get; set; }
    
    
    [MaxLength(250)]
		[DataType(DataType.MultilineText)]
    [Display(Name = "Notes")]
    public string Notes { get; set; }
    
    
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Created By")]
    public int? CreatedBy { get; set; }
    
    
    [DataType(DataType.Date)]
                                          [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "Created On")]
    public DateTime? CreatedOn { get; set; }
    
    
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Updated By")]
    public int? UpdatedBy { get; set; }
    
    
    [DataType(DataType.Date)]
                                          [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "Updated On")]
    public DateTime? UpdatedOn { get; set; }
    
    /// <summary>
    /// _SelectSQL keeps only rows where this is 0 (false).
    /// </summary>
    [Required]
    [Display(Name = "Deleted?")]
    public Boolean IsDeleted { get; set; }
    
    /// <summary>
    /// Always written by ToStringUrlParameters, even when it is 0.
    /// </summary>
    [HiddenInput]
    [Display(Name = "Sys Row Version")]
    public Int64 SysRowVersion { get; set; }
    
    [MaxLength(150)]
    [Display(Name = "Sys Ref")]
    public string SysRef { get; set; }
    
    [MaxLength(100)]
    [Display(Name = "Trans Reference")]
    public string TransReference { get; set; }
    
    [MaxLength(100)]
    [Display(Name = "Bank Unique ID")]
    public string BankUniqueID { get; set; }
    
    /// <summary>
    /// Null means no party account; unlike CustomerBankAccountFK this is tested for null rather
    /// than below 1, so a value of 0 still triggers a lookup and is written out.
    /// </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Trans Party Bank Account")]
    public int? TransPartyBankAccountFK { get; set; }
    public string _ModelName { get { return "BankTransactionDownload"; } }
    public string _TableName { get { return "dbo.tbBankTransactionDownload"; } }
    /// <summary>
    /// Rows flagged IsDeleted are filtered out here rather than removed from the table.
    /// </summary>
    public string _SelectSQL { get { return "SELECT * FROM dbo.tbBankTransactionDownload WHERE IsDeleted = 0"; } }

    //=====================
    //Stringify methods here
    public override string ToString()
    {
      // Removing every "&" joins the pairs with no separator, e.g. "EntryID=5&IsDeleted=False&"
      // becomes "Id=5IsDeleted=False", and the closing "true" marker is kept.
      return this.ToStringUrlParameters().Replace("BankTransactionDownload?","").Replace("EntryID=","Id=").Replace("&", "");
	}    
	
    
    public string ToStringJson(bool withParents = true)
    {
      // Defaults to withParents true, so linked accounts are nested in braces. Trace:
      // "EntryID=5&IsDeleted=False&" becomes "Id : 5, IsDeleted : False, ". A nested "{...}"
      // becomes " { ... } ". The replacements also hit any "=", "&" or brace inside field values.
      return this.ToStringUrlParameters(withParents).Replace("BankTransactionDownload?", "").Replace("EntryID=", "Id=").Replace("&", ", ").Replace("=", " : ").Replace("{", " { ").Replace("}", " } ");
    }
    
    public string ToStringUrlParameters(bool withParents = false)
    {
      // Nullable fields are skipped when null, and strings when null or empty, so their keys
      // vanish rather than appearing empty. With withParents, each foreign key is replaced by the
      // linked account's own parameter text in braces, which reads the navigation property and may
      // query the database. Every present pair ends in "&", and the literal "true" closes the
      // text.
      return  (
        "BankTransactionDownload?" +
          "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" + 
    (CustomerBankAccountFK < 1 ? "" : withParents ? "CustomerBankAccountCustomerBankAccountFK={" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "}&" : "CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "&" ) + 
          "TransDate=" + TransDate + "&" +
          (!ValueDate.HasValue ? "" : "ValueDate=" + ValueDate + "&") +
          (!DebitAmount.HasValue ? "" : "DebitAmount=" + DebitAmount + "&") +
          (!CreditAmount.HasValue ? "" : "CreditAmount=" + CreditAmount + "&") +
          (!DebitBalance.HasValue ? "" : "DebitBalance=" + DebitBalance + "&") +
          (!CreditBalance.HasValue ? "" : "CreditBalance=" + CreditBalance + "&") +
          (String.IsNullOrEmpty(BankNarration) ? "" : "BankNarration=" + BankNarration + "&") +
          (!DownloadDate.HasValue ? "" : "DownloadDate=" + DownloadDate + "&") +
          (String.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
          (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
          (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
          (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
          (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
          "IsDeleted=" + IsDeleted + "&" +
          "SysRowVersion=" + SysRowVersion + "&" +
          (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
          (string.IsNullOrEmpty(TransReference) ? "" : "TransReference=" + TransReference + "&") +
          (string.IsNullOrEmpty(BankUniqueID) ? "" : "BankUniqueID=" + BankUniqueID + "&") +
    (!TransPartyBankAccountFK.HasValue ? "" : withParents ? "CustomerBankAccountTransPartyBankAccountFK={" + CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + "}&" : "TransPartyBankAccountFK=" + TransPartyBankAccountFK.ToString() + "&" ) + 
"true");
    }
    
    
    public string ToStringUrl()
    {
      // Uses no parent expansion, then strips the prefix, the closing "true" and every "&".
      // Booleans render as "True" or "False", so the case-sensitive "true" replacement leaves
      // IsDeleted intact.
      return this.ToStringUrlParameters(false).Replace("BankTransactionDownload?","").Replace("true","").Replace("&","");
    }
                

    //===================================================
    //For Access (External Sources), Select below (DTO.cs - CustomerBankAccount_X)
		
    [ForeignKey("CustomerBankAccountFK")]
    [InverseProperty("BankTransactionDownloadCustomerBankAccountFKs")]
	  public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
	  {
	    get 
		{ 
		  // Returns null for keys below 1. Otherwise the first read runs the SELECT, takes the
		  // first row and stores it in the cache field, and later reads return the cached object.
		  // If no row matches, FirstOrDefault gives null, so the next read queries again.
		  return CustomerBankAccountFK < 1 ? null : _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = 
	       DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.CustomerBankAccountFK.ToString()).FirstOrDefault()); 
		}
	  }
    
    //===================================================
    //For Access (External Sources), Select below (DTO.cs - CustomerBankAccount_X)
		
    [ForeignKey("TransPartyBankAccountFK")]
    [InverseProperty("BankTransactionDownloadTransPartyBankAccountFKs")]
	  public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
	  {
	    get 
		{ 
		  // Same caching as the customer account, but keyed on TransPartyBankAccountFK being
		  // non-null rather than above 0.
		  return TransPartyBankAccountFK == null ? null : _CustomerBankAccountTransPartyBankAccountFK ?? (_CustomerBankAccountTransPartyBankAccountFK = 
	       DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.TransPartyBankAccountFK.ToString()).FirstOrDefault()); 
		}
	  }
    
    

    //===================================================
    //Data Access Engine
    public static string SysDataSP
    {
      // The getter is private, so outside code can replace the procedure name but only this
      // class's command builders read it.
      private get { return _SysDataSP; }
      set { _SysDataSP = value; }
    }
	//=====================================================	
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // Builds a paged list call with mode 'ALL', the session user id, the quoted session id, the
      // model name, a data name, the search text passed through Utils.valNull, then page number
      // and page size. For example, ALL("", 2, 25) ends with "2, 25". Invariant culture keeps the
      // number text independent of the current culture.
      return "EXEC " + SysDataSP + " 'ALL', " +
	             Utils.GetSessionValue(Sessions.UserEntryID) + "," +
				 Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
		         "'BankTransactionDownload', " +
	             "'BankTransactionDownload_Data', " +
	             Utils.valNull(search) + ", " +
	             pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
	             pageSize.ToString(CultureInfo.InvariantCulture);
    }
    
    public static string RowFirst(int id, string search = "")
    {
      // Single-row navigation uses mode 'ROW' with the same leading arguments, then a direction
      // code and the current id; this one sends 0.
      return "EXEC " + SysDataSP + " 'ROW', " +
	             Utils.GetSessionValue(Sessions.UserEntryID) + "," +
				 Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
		         "'BankTransactionDownload', " +
	             "'BankTransactionDownload_Data', " +
      	       Utils.valNull(search) + ", " +
      	       "0, " +
	             id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      // Same as RowFirst but sends direction code 1.
      return "EXEC " + SysDataSP + " 'ROW', " +
	             Utils.GetSessionValue(Sessions.UserEntryID) + "," +
				 Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
		         "'BankTransactionDownload', " +
	             "'BankTransactionDownload_Data', " +
      	       Utils.valNull(search) + ", " +
      	       "1, " +
	             id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      // Same as RowFirst but sends direction code 2.
      return "EXEC " + SysDataSP + " 'ROW', " +
	             Utils.GetSessionValue(Sessions.UserEntryID) + "," +
				 Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
		         "'BankTransactionDownload', " +
	             "'BankTransactionDownload_Data', " +
      	       Utils.valNull(search) + ", " +
      	       "2, " +
	             id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
      // Same as RowFirst but sends direction code 3.
      return "EXEC " + SysDataSP + " 'ROW', " +
	             Utils.GetSessionValue(Sessions.UserEntryID) + "," +
				 Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
		         "'BankTransactionDownload', " +
	             "'BankTransactionDownload_Data', " +
      	       Utils.valNull(search) + ", " +
      	       "3, " +
	             id.ToString(CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// These properties carry no column attributes, and none of the ToString methods include them,
    /// so they never appear in the stringified forms.
    /// </summary>
    public int? AppUserId { get; set; }
    public string BankName { get; set; }
    public string Description { get; set; }
    public DateTime? DownloadDateTime { get; set; }
    public string Location { get; set; }
    public DateTime? PostingDate { get; set; }
    public decimal? TransactionAmount { get; set; }
    public string TransactionReference { get; set; }
    public string TransactionType { get; set; }
    public int? BankAccountNo { get; set; }
    public decimal? TransactionBalance { get; set; }
    public string Source { get; set; }
  }
}
