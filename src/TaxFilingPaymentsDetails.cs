/*
 * Describes one row of the tbTaxFilingPaymentsDetails table. Each row links a TaxFilingPayments
 * row to a TaxFilingDetails row through two integer keys and records a reconciled amount, audit
 * fields and a row version. Besides the mapped columns, the class serialises itself into
 * query-string and quote-separated text. It loads each parent row the first time it is read and
 * builds exec command strings for a stored procedure. The procedure name comes from the shared
 * SysDataSP setting. TaxFilingPaymentsDetails_Search carries optional start and end values for
 * four columns and builds the search command from them.
 */
using System.Linq;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode; 
using System; 
using System.Globalization;
using System.Web.Mvc; 
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{  
    /// <summary>
    /// The Table attribute maps this class to dbo.tbTaxFilingPaymentsDetails; _TableName and
    /// _SelectSQL return the same table name as plain text.
    /// </summary>
    [Table("tbTaxFilingPaymentsDetails", Schema = "dbo")]
     
    public class TaxFilingPaymentsDetails
    {
        /// <summary>
        /// These fields cache the parent rows loaded by the navigation properties further down, so
        /// each parent is queried at most once per instance once it has been found.
        /// </summary>
        private TaxFilingPayments _TaxFilingPaymentsTaxFilingPaymentsFK;
        private TaxFilingDetails _TaxFilingDetailsTaxFilingDetailsFK;

        public TaxFilingPaymentsDetails()
        {
        } 
        
        /// <summary>
        /// Static, so every instance and every caller of ALL and the Row methods shares one value.
        /// It holds the placeholder text until SysDataSP is assigned, and the command strings embed
        /// whatever it holds at that moment.
        /// </summary>
        static string _SysDataSP = "{{SysDataSP}}"; 
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [Key]
                [Display(Name = "Id")]
            public int EntryID { get; set; }
        /// <summary>
        /// The ForeignKey attribute names the navigation property below, which resolves this key to
        /// its TaxFilingPayments row.
        /// </summary>
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [ForeignKey("TaxFilingPaymentsTaxFilingPaymentsFK")]
                    [Display(Name = "Tax Filing Payments")]
            public int TaxFilingPaymentsFK { get; set; }
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                    [Display(Name = "Tax Filing Details")]
            public int TaxFilingDetailsFK { get; set; }
        /// <summary>
        /// Required, and shown with two decimals in both display and edit mode; a value of 0 is
        /// left out of ToStringUrlParameters.
        /// </summary>
        [Required]                [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]        [DataType(DataType.Currency)]
                    [Display(Name = "Reconciled Amount")]
            public decimal ReconciledAmount { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                    [Display(Name = "Created By")]
            public int? CreatedBy { get; set; }
        [DataType(DataType.Date)]        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
                [Display(Name = "Created On")]
            public DateTime? CreatedOn { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                [Display(Name = "Updated By")]
            public int? UpdatedBy { get; set; }
        [DataType(DataType.Date)]        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
                [Display(Name = "Updated On")]
            public DateTime? UpdatedOn { get; set; }
        [Required]
                    [Display(Name = "Deleted?")]
            public bool IsDeleted { get; set; }
        /// <summary>
        /// HiddenInput keeps the row version in edit forms so it is posted back with the other
        /// values.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
            public long SysRowVersion { get; set; }
        [MaxLength(150)]
                [Display(Name = "Sys Ref")]
            public string SysRef { get; set; }

        public string _ModelName
        {
            get
            {
                return "TaxFilingPaymentsDetails";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbTaxFilingPaymentsDetails";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "tbTaxFilingPaymentsDetails";
            }
        }
                /// <summary>
                /// Builds on ToStringUrlParameters without parent objects, then fills empty values
                /// with null and strips the ampersand separators.
                /// </summary>
                public override string ToString()
        {
            string s = ToStringUrlParameters();
            return s.Replace("=&", "=null&").Replace("?&", "?").Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so each nonzero foreign key pulls in its parent's own
        /// parameter string. That in turn reads the lazy navigation property and may run a database
        /// query. Separators become quote-comma-quote and each = becomes quote-colon-quote.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            string s = ToStringUrlParameters(withParents);
            return s.Replace("=&", "=null&").Replace("?&", "?").Replace("&", "', '").Replace("=", "':'").Replace("&amp;", "");
        } 
                
        /// <summary>
        /// Appends key=value&amp; for each set field and always ends with "&amp;amp;". EntryID and
        /// both keys need a value of at least 1, and ReconciledAmount must be nonzero; nullables
        /// need a value and SysRef must be non-empty. IsDeleted and SysRowVersion are always
        /// written. For EntryID 5, keys 3 and 7, amount 12.50 and the rest unset, it gives
        /// "?EntryID=5&amp;TaxFilingPaymentsFK=3&amp;TaxFilingDetailsFK=7&amp;ReconciledAmount=12.50&amp;IsDeleted=False&amp;SysRowVersion=0&amp;&amp;amp;".
        /// Values use the current culture's formatting.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
               ((EntryID >= 1) ? "EntryID=" + EntryID.ToString() + "&" : "") +
               ((TaxFilingPaymentsFK < 1) ? "" : withParents ? "TaxFilingPayments=" + TaxFilingPaymentsTaxFilingPaymentsFK.ToStringUrlParameters(withParents) + "&" : "TaxFilingPaymentsFK=" + TaxFilingPaymentsFK.ToString() + "&") +
               ((TaxFilingDetailsFK < 1) ? "" : withParents ? "TaxFilingDetails=" + TaxFilingDetailsTaxFilingDetailsFK.ToStringUrlParameters(withParents) + "&" : "TaxFilingDetailsFK=" + TaxFilingDetailsFK.ToString() + "&") +
               ((ReconciledAmount == 0) ? "" : "ReconciledAmount=" + ReconciledAmount.ToString() + "&") +
               ((!CreatedBy.HasValue) ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
               ((!CreatedOn.HasValue) ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
               ((!UpdatedBy.HasValue) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
               ((!UpdatedOn.HasValue) ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + ((string.IsNullOrEmpty(SysRef)) ? "" : "SysRef=" + SysRef + "&") + "&amp;";
        } 

        /// <summary>
        /// Removes the ?, the trailing "&amp;amp;" and then every &amp;, so the earlier example
        /// becomes
        /// "EntryID=5TaxFilingPaymentsFK=3TaxFilingDetailsFK=7ReconciledAmount=12.50IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "").Replace("&", ""); ;
        }
                        [ForeignKey("TaxFilingPaymentsFK")]
        [InverseProperty("TaxFilingPaymentsDetailsTaxFilingPaymentsFKs")]
        public virtual TaxFilingPayments TaxFilingPaymentsTaxFilingPaymentsFK { 
            get 
            {  
                // A key below 1 returns null without a query. Otherwise the first row from
                // DTO.TaxFilingPayments_X is stored and returned on later reads. When no row is
                // found, null is returned and not cached, so the next read queries again.
                return TaxFilingPaymentsFK < 1 ? null : (_TaxFilingPaymentsTaxFilingPaymentsFK ?? (_TaxFilingPaymentsTaxFilingPaymentsFK = DTO.TaxFilingPayments_X("SELECT * FROM tbTaxFilingPayments WHERE EntryID=" + TaxFilingPaymentsFK.ToString()).FirstOrDefault()));
            } 
        }  
                        [ForeignKey("TaxFilingDetailsFK")]
        [InverseProperty("TaxFilingPaymentsDetailsTaxFilingDetailsFKs")]
        public virtual TaxFilingDetails TaxFilingDetailsTaxFilingDetailsFK { 
            get 
            {  
                // Same lazy pattern as the payments parent, using TaxFilingDetailsFK and
                // DTO.TaxFilingDetails_X against tbTaxFilingDetails.
                return TaxFilingDetailsFK < 1 ? null : (_TaxFilingDetailsTaxFilingDetailsFK ?? (_TaxFilingDetailsTaxFilingDetailsFK = DTO.TaxFilingDetails_X("SELECT * FROM tbTaxFilingDetails WHERE EntryID=" + TaxFilingDetailsFK.ToString()).FirstOrDefault()));
            } 
        }  
 
        /// <summary>
        /// Write-only from outside; assigning it changes the procedure name for all later commands
        /// built by this class.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// The arguments are the model name, the session user id, the session id, the search text,
        /// then the page number and page size in invariant culture. For example, ALL("", 2, 25)
        /// ends with ", 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + "  'TaxFilingPaymentsDetails', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " +
             pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);  
        } 

        /// <summary>
        /// Same command as ALL, but the page-number slot carries 1 and the page-size slot carries
        /// id. RowLast, RowPrevious and RowNext differ only in that code: -1, -2 and 2.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + "  'TaxFilingPaymentsDetails', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 1, " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + "  'TaxFilingPaymentsDetails', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", -1, " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + "  'TaxFilingPaymentsDetails', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", -2, " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + "  'TaxFilingPaymentsDetails', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 2, " + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Bind Exclude stops MVC model binding from filling SysDataSP from request values. The
    /// procedure name can only be set in code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TaxFilingPaymentsDetails_Search
    {
        /// <summary>
        /// The _1 properties hold range starts and the _2 properties hold range ends; any of them
        /// may be left null.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]        [Display(Name = "TaxFilingPaymentsFK")]
        public int? TaxFilingPaymentsFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]        [Display(Name = "TaxFilingDetailsFK")]
        public int? TaxFilingDetailsFK_1 { get; set; } 

        [DataType(DataType.Currency)]        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]        [Display(Name = "ReconciledAmount")]
        public decimal? ReconciledAmount_1 { get; set; }

        /// <summary>
        /// GenericCompare rejects an end value smaller than its start value. The same rule applies
        /// to the other three _2 properties.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxFilingPaymentsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]        [Display(Name = "TaxFilingPaymentsFK")]
        public int? TaxFilingPaymentsFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxFilingDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]        [Display(Name = "TaxFilingDetailsFK")]
        public int? TaxFilingDetailsFK_2 { get; set; } 

        [DataType(DataType.Currency)]        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]        [GenericCompare(CompareToPropertyName = "ReconciledAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]        [Display(Name = "ReconciledAmount")]
        public decimal? ReconciledAmount_2 { get; set; }
        /// <summary>
        /// Unlike the entity's field, this one is per instance, so each search object starts from
        /// the placeholder until SysDataSP is assigned.
        /// </summary>
        string _SysDataSP = "{{SysDataSP}}";

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Emits the session user id and session id, then eight values in a fixed order. The order
        /// is EntryID start and end, payments key start and end, details key start and end, then
        /// amount start and end. Each unset value is written as a literal null. With only EntryID_1
        /// = 4 set, the tail is Utils.valNull("4", true) followed by seven ", null".
        /// </summary>
        public string Search()
        {
            // The amounts are formatted in invariant culture so the decimal separator is a point
            // whatever the thread culture is.
            return  "exec " + SysDataSP + "  'TaxFilingPaymentsDetails', " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
             ((EntryID_1.HasValue) ? (", " + Utils.valNull(EntryID_1.ToString(), true)) : ", null") +
             ((!EntryID_2.HasValue) ? ", null" : ", " + Utils.valNull(EntryID_2.ToString(), true)) +
             ((!TaxFilingPaymentsFK_1.HasValue) ? ", null" : ", " + Utils.valNull(TaxFilingPaymentsFK_1.ToString(), true)) +
             ((!TaxFilingPaymentsFK_2.HasValue) ? ", null" : ", " + Utils.valNull(TaxFilingPaymentsFK_2.ToString(), true)) +
             ((!TaxFilingDetailsFK_1.HasValue) ? ", null" : ", " + Utils.valNull(TaxFilingDetailsFK_1.ToString(), true)) +
             ((!TaxFilingDetailsFK_2.HasValue) ? ", null" : ", " + Utils.valNull(TaxFilingDetailsFK_2.ToString(), true)) +
             ((!ReconciledAmount_1.HasValue) ? ", null" : ", " + Utils.valNull(ReconciledAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
             ((!ReconciledAmount_2.HasValue) ? ", null" : ", " + Utils.valNull(ReconciledAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ""; 
        } 
    }
}
