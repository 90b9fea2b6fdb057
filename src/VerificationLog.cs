/*
 * Describes one row of the tbVerificationLog table, which records that a resource was verified, by
 * whom and when, with optional location, transaction, bill and posting-chart links. Plain
 * properties hold the columns, and their attributes drive entity mapping, MVC validation and
 * display. Getter-only navigation properties load each linked row on first read by running a
 * SELECT through the DTO helpers, then keep it. Static methods build "exec" strings for the paged
 * list procedure using values from the session. A family of ToString methods flattens the row into
 * query-string, text and JSON-like forms.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Mapped to dbo.tbVerificationLog. The same table name is also hard-coded in _TableName and
	/// _SelectSQL, so a rename must change all three.
	/// </summary>
	[Table("tbVerificationLog", Schema = "dbo")]
    public class VerificationLog
    {
        /// <summary>
        /// Leaves every field at its default: the int keys are 0, VerificationDate is
        /// DateTime.MinValue and the nullable fields are null. Until the keys are set to 1 or more,
        /// the key-guarded navigation getters return null without querying.
        /// </summary>
        public VerificationLog()
        {
        }


        #region FIELDS

        /// <summary>
        /// Each plain field backs the property of the same name. The accessors do no checks, so the
        /// attribute rules only apply when model binding or a validator runs.
        /// </summary>
        private int entryID;

        private int verifyResourceFK;

        private int verificationAuthorisationFK;

        private int resourceID;

        private int verifiedBy;

        private DateTime verificationDate;

        private int? verificationLocationFK;

        private int? relatedTransactionTypeFK;

        private decimal? transactionAmount;

        private string notes;

        private int? billDetailsFK;

        private decimal? usageCharge;

        private decimal? serviceCharge;

        private int? postingChartUsageFK;

        private int? postingServiceChartFK;

        private int? createdBy;

        private DateTime? createdOn;

        private int? updatedBy;

        private DateTime? updatedOn;

        private Boolean isDeleted;

        private long sysRowVersion;

        private string sysRef;

        #endregion // FIELDS


        #region EXTENDED PROPERTIES
        
        /// <summary>
        /// Caches for the navigation properties. Only their getters write these, and nothing clears
        /// them when a key property is later changed.
        /// </summary>
        private VerifyResource verifyResourceVerifyResourceFK;

        private VerificationAuthorisation verificationAuthorisationVerificationAuthorisationFK;

        private Noncorporate noncorporateVerifiedBy;

        private AddressLocation addressLocationVerificationLocationFK;

        private RelatedTransactionType relatedTransactionTypeRelatedTransactionTypeFK;

        private BillDetails billDetailsBillDetailsFK;

        private PostingChart postingChartPostingChartUsageFK;

        private PostingChart postingChartPostingServiceChartFK;
        #endregion // EXTENDED PROPERTIES

        #region PROPERTIES
        
        // COLUMNS        
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID 
        {
            get
            {
                return entryID;
            }
            set
            {
                entryID = value;
            }
        }
        /// <summary>
        /// Pairs this key with the VerifyResourceVerifyResourceFK navigation property. That
        /// property names this key back in its own ForeignKey attribute.
        /// </summary>
        [ForeignKey("VerifyResourceVerifyResourceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Verify Resource")]
        [Required]
        public int VerifyResourceFK 
        {
            get
            {
                return verifyResourceFK;
            }
            set
            {
                verifyResourceFK = value;
            }
        }
        /// <summary>
        /// RegularExpression checks the value's text form during MVC validation, so only digits
        /// pass. A negative number fails, while 0 passes.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Verification Authorisation")]
        [Required]
        public int VerificationAuthorisationFK 
        {
            get
            {
                return verificationAuthorisationFK;
            }
            set
            {
                verificationAuthorisationFK = value;
            }
        }
        [Display(Name = "Resource ID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int ResourceID 
        {
            get
            {
                return resourceID;
            }
            set
            {
                resourceID = value;
            }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Verified By")]
        [Required]
        public int VerifiedBy 
        {
            get
            {
                return verifiedBy;
            }
            set
            {
                verifiedBy = value;
            }
        }
        /// <summary>
        /// Dates show as day, short month name and four-digit year, in edit mode too.
        /// </summary>
        [Display(Name = "Verification Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public DateTime VerificationDate 
        {
            get
            {
                return verificationDate;
            }
            set
            {
                verificationDate = value;
            }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Verification Location")]
        public int? VerificationLocationFK 
        {
            get
            {
                return verificationLocationFK;
            }
            set
            {
                verificationLocationFK = value;
            }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Related Transaction Type")]
        public int? RelatedTransactionTypeFK 
        {
            get
            {
                return relatedTransactionTypeFK;
            }
            set
            {
                relatedTransactionTypeFK = value;
            }
        }
        /// <summary>
        /// "{0:0.00}" always shows two decimals in display and edit, so 12.5 appears as 12.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Transaction Amount")]
        public decimal? TransactionAmount 
        {
            get
            {
                return transactionAmount;
            }
            set
            {
                transactionAmount = value;
            }
        }
        /// <summary>
        /// Limits Notes to 250 characters when the attribute is checked. A null or empty value is
        /// left out of ToStringUrlParameters.
        /// </summary>
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes 
        {
            get
            {
                return notes;
            }
            set
            {
                notes = value;
            }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Bill Details")]
        public int? BillDetailsFK 
        {
            get
            {
                return billDetailsFK;
            }
            set
            {
                billDetailsFK = value;
            }
        }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Usage Charge")]
        public decimal? UsageCharge 
        {
            get
            {
                return usageCharge;
            }
            set
            {
                usageCharge = value;
            }
        }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Service Charge")]
        public decimal? ServiceCharge 
        {
            get
            {
                return serviceCharge;
            }
            set
            {
                serviceCharge = value;
            }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Posting Chart Usage")]
        public int? PostingChartUsageFK 
        {
            get
            {
                return postingChartUsageFK;
            }
            set
            {
                postingChartUsageFK = value;
            }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Posting Service Chart")]
        public int? PostingServiceChartFK 
        {
            get
            {
                return postingServiceChartFK;
            }
            set
            {
                postingServiceChartFK = value;
            }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy 
        {
            get
            {
                return createdBy;
            }
            set
            {
                createdBy = value;
            }
        }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn 
        {
            get
            {
                return createdOn;
            }
            set
            {
                createdOn = value;
            }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy 
        {
            get
            {
                return updatedBy;
            }
            set
            {
                updatedBy = value;
            }
        }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn 
        {
            get
            {
                return updatedOn;
            }
            set
            {
                updatedOn = value;
            }
        }
        /// <summary>
        /// [Required] on a non-nullable bool always has a value. The flag is always written into
        /// ToStringUrlParameters, whether true or false.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted 
        {
            get
            {
                return isDeleted;
            }
            set
            {
                isDeleted = value;
            }
        }
        /// <summary>
        /// Rendered as a hidden input so the value is posted back with an edited form.
        /// ToStringUrlParameters always writes it, even when it is 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInputAttribute]
        public long SysRowVersion 
        {
            get
            {
                return sysRowVersion;
            }
            set
            {
                sysRowVersion = value;
            }
        }
        /// <summary>
        /// Limits SysRef to 150 characters when the attribute is checked.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef 
        {
            get
            {
                return sysRef;
            }
            set
            {
                sysRef = value;
            }
        }

        // EXTENDED PROPERTIES
        [InverseProperty("VerificationLogVerifyResourceFKs")]
        [ForeignKey("VerifyResourceFK")]
        public virtual VerifyResource VerifyResourceVerifyResourceFK 
        {
            get
            {
                // The row is queried only when the key is 1 or more, and the result is then stored
                // in the cache field. For example, VerifyResourceFK = 7 runs "SELECT * FROM
                // tbVerifyResource WHERE EntryID=7" once. If no row is found, FirstOrDefault gives
                // null, which is not stored, so each later read queries again.
                if (VerifyResourceFK >= 1)
                    return verifyResourceVerifyResourceFK ?? (verifyResourceVerifyResourceFK = DTO.VerifyResource_X("SELECT * FROM tbVerifyResource WHERE EntryID=" + VerifyResourceFK).FirstOrDefault());
                
                return null;
            }
        }
        [InverseProperty("VerificationLogVerificationAuthorisationFKs")]
        [ForeignKey("VerificationAuthorisationFK")]
        public virtual VerificationAuthorisation VerificationAuthorisationVerificationAuthorisationFK 
        {
            get
            {
                // Follows the same rule as VerifyResourceVerifyResourceFK: a key below 1 returns
                // null without a query, and a found row is cached.
                if (VerificationAuthorisationFK >= 1)
                    return verificationAuthorisationVerificationAuthorisationFK ?? (verificationAuthorisationVerificationAuthorisationFK = DTO.VerificationAuthorisation_X("SELECT * FROM tbVerificationAuthorisation WHERE EntryID=" + VerificationAuthorisationFK).FirstOrDefault());
                
                return null;
            }
        }
        [InverseProperty("VerificationLogVerifiedBys")]
        [ForeignKey("VerifiedBy")]
        public virtual Noncorporate NoncorporateVerifiedBy 
        {
            get
            {
                // Loads the Noncorporate row whose EntryID equals VerifiedBy. Unlike the other
                // lookups, the SQL has spaces around "=", which the query does not need.
                if (VerifiedBy >= 1)
                    return noncorporateVerifiedBy ?? (noncorporateVerifiedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + VerifiedBy).FirstOrDefault());
                
                return null;
            }
        }
        [InverseProperty("VerificationLogVerificationLocationFKs")]
        [ForeignKey("VerificationLocationFK")]
        public virtual AddressLocation AddressLocationVerificationLocationFK 
        {
            get
            {
                // This nullable key is guarded only by HasValue, so a stored 0 or negative value
                // still runs a query. The int? is written into the SQL as its digits.
                if (VerificationLocationFK.HasValue)
                    return addressLocationVerificationLocationFK ?? (addressLocationVerificationLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + VerificationLocationFK).FirstOrDefault());
                
                return null;
            }
        }
        [InverseProperty("VerificationLogRelatedTransactionTypeFKs")]
        [ForeignKey("RelatedTransactionTypeFK")]
        public virtual RelatedTransactionType RelatedTransactionTypeRelatedTransactionTypeFK 
        {
            get
            {
                // Uses the same HasValue guard and the same cache-on-hit rule as the location
                // lookup above.
                if (RelatedTransactionTypeFK.HasValue)
                    return relatedTransactionTypeRelatedTransactionTypeFK ?? (relatedTransactionTypeRelatedTransactionTypeFK = DTO.RelatedTransactionType_X("SELECT * FROM tbRelatedTransactionType WHERE EntryID=" + RelatedTransactionTypeFK).FirstOrDefault());
                
                return null;
            }
        }
        [InverseProperty("VerificationLogBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK 
        {
            get
            {
                // Uses the same HasValue guard and cache-on-hit rule. The BillDetails row is
                // loaded only on first read.
                if (BillDetailsFK.HasValue)
                    return billDetailsBillDetailsFK ?? (billDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK).FirstOrDefault());
                
                return null;
            }
        }
        [InverseProperty("VerificationLogPostingChartUsageFKs")]
        [ForeignKey("PostingChartUsageFK")]
        public virtual PostingChart PostingChartPostingChartUsageFK 
        {
            get
            {
                // Both PostingChart links use the same table and helper but separate cache fields,
                // so the usage chart and the service chart never overwrite each other.
                if (PostingChartUsageFK.HasValue)
                    return postingChartPostingChartUsageFK ?? (postingChartPostingChartUsageFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartUsageFK).FirstOrDefault());
                
                return null;
            }
        }
        [InverseProperty("VerificationLogPostingServiceChartFKs")]
        [ForeignKey("PostingServiceChartFK")]
        public virtual PostingChart PostingChartPostingServiceChartFK 
        {
            get
            {
                // Loads the service chart from PostingServiceChartFK into its own cache,
                // independent of PostingChartPostingChartUsageFK.
                if (PostingServiceChartFK.HasValue)
                    return postingChartPostingServiceChartFK ?? (postingChartPostingServiceChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingServiceChartFK).FirstOrDefault());
                
                return null;
            }
        }
        #endregion // PROPERTIES


        #region METHODS

        #region Class Data Source

        // SYS DATA - SP
        static string _SysDataSP = "spVerificationLog_";
        /// <summary>
        /// The getter is private, so only this class reads the procedure-name prefix. Any caller
        /// can replace it, and the change affects every instance because the field is static.
        /// </summary>
        public static string SysDataSP {
            private get { return _SysDataSP; } 
            set { _SysDataSP = value; }
        }

        // ALL
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds, for example, "exec spVerificationLog_LIST_Page
            // @UserEntryID=…,@Session_SessionID=…,@search=…,@pageNo=1,@pageSize=25". The user and
            // session values are read from the session on every call. pageNo and pageSize are
            // formatted with InvariantCulture so their digits do not depend on the server culture.
            // Nothing is run here; the caller executes the returned string.
            return "exec " + VerificationLog.SysDataSP + "LIST_Page @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@Session_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + VerificationLog.SysDataSP + "LIST_Page @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@Session_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@FirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + VerificationLog.SysDataSP + "LIST_Page @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@Session_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + VerificationLog.SysDataSP + "LIST_Page @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@Session_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + VerificationLog.SysDataSP + "LIST_Page @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@Session_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion // Class Data Source

        #region Object Identifiers
        
        // MODEL NAME
        public string _ModelName 
        {
            // Returns a fixed model name that does not depend on the instance's data.
            get 
            { 
                // MODEL NAME            
                return "VerificationLog"; 
            }            
        }
                
        // TABLE NAME
        public string _TableName 
        {
            get 
            { 
                // TABLE NAME                    
                return "tbVerificationLog"; 
            }         
        }

        // SELECT SQL
        public string _SelectSQL 
        {
            // Returns an unfiltered select over the whole table. Any WHERE clause must be added by
            // the caller.
            get 
            { 
                // SELECT SQL                
                return "SELECT * FROM tbVerificationLog"; 
            }
        }
        #endregion // Object Identifiers


        #region Class Data Display


        public override string ToString()
        {
            // Turns the query-string form into text. For example, "?EntryID=5&IsDeleted=False&"
            // becomes "EntryID:5&amp;IsDeleted:False&amp;". The "&" is replaced before "=" so that
            // the inserted "&amp;" is not changed again. Any comma in a value, such as in Notes,
            // becomes a line break.
            return ToStringUrlParameters().Replace("?","").Replace("&","&amp;").Replace("=", ":").Replace("}, ", System.Environment.NewLine).Replace(",", System.Environment.NewLine);
        }

        // ToStringJson
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so every linked row that is set is loaded and its
            // fields are nested in. For example, "?EntryID=5&IsDeleted=False&" becomes
            // "{EntryID:'5', IsDeleted:'False', }", with the trailing separator left before "}".
            // Values are not escaped, so a quote in Notes passes through unchanged.
            return ToStringUrlParameters(withParents).Replace("?","{").Replace("&amp;", "").Replace("=", ":'").Replace("&", "', ") + "}";
        }
               
        // ToStringUrlParameters
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Output always starts with "?" and every included pair ends with "&", so the string
            // always has a trailing "&".
            String _delimiter = "?"; // Starting "?" Else: "&"

            // Integer keys below 1, null nullables and empty strings are skipped.
            // VerificationDate, IsDeleted and SysRowVersion are always written. Dates and decimals
            // use the current culture's ToString, and values are not encoded, so an "&" or "=" in
            // Notes looks the same as a separator. With withParents set, each linked object's own
            // parameters replace its key, and each key that is set must find a row because the
            // loaded object is used directly.
            return
            _delimiter +
            // Primary key
            (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&") +
            (this.VerifyResourceFK < 1 ? "" : withParents ? VerifyResourceVerifyResourceFK.ToStringUrlParameters(withParents) + "&" : "VerifyResourceFK=" + this.VerifyResourceFK + "&") +
            (this.VerificationAuthorisationFK < 1 ? "" : withParents ? VerificationAuthorisationVerificationAuthorisationFK.ToStringUrlParameters(withParents) + "&" : "VerificationAuthorisationFK=" + this.VerificationAuthorisationFK + "&") +
            (this.ResourceID < 1 ? "" : "ResourceID=" + this.ResourceID + "&") +
            (this.VerifiedBy < 1 ? "" : withParents ? NoncorporateVerifiedBy.ToStringUrlParameters(withParents) + "&" : "VerifiedBy=" + this.VerifiedBy + "&") +
            "VerificationDate=" + VerificationDate + "&" +
            (!VerificationLocationFK.HasValue ? "" : withParents ? AddressLocationVerificationLocationFK.ToStringUrlParameters(withParents) + "&" : "VerificationLocationFK=" + this.VerificationLocationFK + "&") +
            (!RelatedTransactionTypeFK.HasValue ? "" : withParents ? RelatedTransactionTypeRelatedTransactionTypeFK.ToStringUrlParameters(withParents) + "&" : "RelatedTransactionTypeFK=" + this.RelatedTransactionTypeFK + "&") +
            (!TransactionAmount.HasValue ? "" : "TransactionAmount=" + this.TransactionAmount + "&") +
            (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
            (!BillDetailsFK.HasValue ? "" : withParents ? BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + this.BillDetailsFK + "&") +
            (!UsageCharge.HasValue ? "" : "UsageCharge=" + this.UsageCharge + "&") +
            (!ServiceCharge.HasValue ? "" : "ServiceCharge=" + this.ServiceCharge + "&") +
            (!PostingChartUsageFK.HasValue ? "" : withParents ? PostingChartPostingChartUsageFK.ToStringUrlParameters(withParents) + "&" : "PostingChartUsageFK=" + this.PostingChartUsageFK + "&") +
            (!PostingServiceChartFK.HasValue ? "" : withParents ? PostingChartPostingServiceChartFK.ToStringUrlParameters(withParents) + "&" : "PostingServiceChartFK=" + this.PostingServiceChartFK + "&") +
            (!CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy + "&") +
            (!CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn + "&") +
            (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy + "&") +
            (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn + "&") +
            "IsDeleted=" + IsDeleted + "&" +
            "SysRowVersion=" + this.SysRowVersion + "&" +
            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
            "";
        }

        // ToStringUrl
        public string ToStringUrl()
        {
            // Removes "?" and every "&" without adding any separator. For example,
            // "?EntryID=5&IsDeleted=False&" becomes "EntryID=5IsDeleted=False".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endregion // Class Data Display
        #endregion // METHODS
        // Columns BusinessLogic.TaxClearanceProcessingAction-VerificationLog.cs reads on VerificationLog.
        public string CorporateVerifiedByDisplay { get; set; }
        /// <summary>
        /// These auto-properties have no validation or display attributes and are not written by
        /// any ToString method, so their values never appear in the URL, text or JSON forms.
        /// </summary>
        public DateTime DateEnquired { get; set; }
        public string DepartmentFK { get; set; }
        public string EnquiryResourceFK { get; set; }
        public string NoncorporateVerifiedByDisplay { get; set; }
        public string QualifiedResource { get; set; }
        public string Remarks { get; set; }
        public string Successful { get; set; }
        public string VerificationMethodFK { get; set; }
    }
}
