/*
 * Describes one tax line attached to an invoice, with validation and display attributes for MVC
 * forms and table mapping for Entity Framework. On first access, the invoice, tax type, customer
 * tax authority and posting chart rows are fetched by building a SELECT for the stored key, and
 * the first row returned is cached. ToStringUrlParameters builds a delimited key/value text of the
 * fields that are set, and ToString, ToStringJson and ToStringUrl reshape that text by replacing
 * characters. The static query builders return exec text for one shared stored procedure name,
 * filling in the user and session from the current session; they never run it.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;
    using ErpWeb.Services;

    /// <summary>
    /// Maps the class to tbInvoiceTaxIncluded in the dbo schema, the same name _TableName returns.
    /// </summary>
    [Table("tbInvoiceTaxIncluded", Schema = "dbo")]
    public class InvoiceTaxIncluded
    {
        public InvoiceTaxIncluded()
        {

        }

        /// <summary>
        /// Static, so one value is shared by every instance and every query builder below; it is
        /// changed only through SysDataSP.
        /// </summary>
        private static string sysDataSP = "spInvoiceTaxIncluded";
        /// <summary>
        /// The database assigns this identity value, so an unsaved row has 0 and
        /// ToStringUrlParameters leaves it out while it is below 1.
        /// </summary>
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey names the InvoiceInvoiceFK navigation property; a value below 1 means no
        /// parent is loaded or written.
        /// </summary>
        [Display(Name = "Invoice")]
        [ForeignKey("InvoiceInvoiceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int InvoiceFK { get; set; }

        /// <summary>
        /// Always written by ToStringUrlParameters, even when it is zero, unlike the optional
        /// fields.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Required]
        public decimal Amount { get; set; }

        [Display(Name = "Tax Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int TaxTypeFK { get; set; }

        [Display(Name = "Customer Tax Authority")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int CustomerTaxAuthorityFK { get; set; }

        /// <summary>
        /// Nullable, so absence is tested with null here rather than with the below-1 check used
        /// for the required keys.
        /// </summary>
        [Display(Name = "Posting Chart")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> PostingChartFK { get; set; }

        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get; set; }

        /// <summary>
        /// Always serialized, so the text shows False as well as True.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        #region Not Mapped
        /// <summary>
        /// HiddenInput makes MVC editor templates render this as a hidden field, so it round-trips
        /// through a form without being shown.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName => "InvoiceTaxIncluded";
        public string _TableName => "tbInvoiceTaxIncluded";
        /// <summary>
        /// Reads from the view rather than from the table named above.
        /// </summary>
        public string _SelectSQL => "select * from viewInvoiceTaxIncluded";
        #endregion
        #region methods
        public override string ToString()
        {
            // Maps each "||" separator to "=" and removes the "†" field terminators, so EntryID 5
            // becomes "EntryID=5".
            return ToStringUrlParameters().Replace("|", "|").Replace("||", "=").Replace("†", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Keeps the "†" terminators and, after mapping "||" to "=", inserts the HTML-encoded
            // apostrophe "&#039;" at "=|", ";|" and "=;" boundaries; withParents defaults to true
            // here, so parent rows are loaded and nested.
            return ToStringUrlParameters(withParents).Replace("|", "|").Replace("||", "=").Replace("=|", "=&#039;|").Replace(";|", ";&#039;").Replace("=;", "=&#039;;");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as name, "||", value, "†", and the whole is framed by "†|" and
            // "|". For example, EntryID 5 and Amount 12.50 with every key unset give
            // "†|EntryID||5†Amount||12.50†IsDeleted||False†SysRowVersion||0†|". With withParents,
            // a key is replaced by its parent's own text, which queries the database through the
            // navigation properties.
            return "†" + "|"
                + ((EntryID < 1) ? "" : "EntryID" + "||" + this.EntryID.ToString() + "†")
                + ((InvoiceFK < 1) ? "" : (withParents ? "InvoiceInvoiceFK" + "||" + this.InvoiceInvoiceFK.ToStringUrlParameters(withParents) + "†" : "InvoiceFK" + "||" + this.InvoiceFK.ToString() + "†"))
                + "Amount" + "||" + this.Amount.ToString() + "†"
                + ((TaxTypeFK < 1) ? "" : (withParents ? "TaxTypeTaxTypeFK" + "||" + this.TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + "†" : "TaxTypeFK" + "||" + this.TaxTypeFK.ToString() + "†"))
                + ((CustomerTaxAuthorityFK < 1) ? "" : (withParents ? "CustomerTaxAuthorityCustomerTaxAuthorityFK" + "||" + this.CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "†" : "CustomerTaxAuthorityFK" + "||" + this.CustomerTaxAuthorityFK.ToString() + "†"))
                + ((PostingChartFK == null) ? "" : (withParents ? "PostingChartPostingChartFK" + "||" + this.PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "†" : "PostingChartFK" + "||" + this.PostingChartFK.ToString() + "†"))
                + (String.IsNullOrEmpty(this.Notes) ? "" : "Notes" + "||" + this.Notes + "†")
                + ((CreatedBy == null) ? "" : "CreatedBy" + "||" + this.CreatedBy.ToString() + "†")
                + ((CreatedOn == null) ? "" : "CreatedOn" + "||" + this.CreatedOn.ToString() + "†")
                + ((UpdatedBy == null) ? "" : "UpdatedBy" + "||" + this.UpdatedBy.ToString() + "†")
                + ((UpdatedOn == null) ? "" : "UpdatedOn" + "||" + this.UpdatedOn.ToString() + "†")
                + "IsDeleted" + "||" + this.IsDeleted.ToString() + "†"
                + "SysRowVersion" + "||" + this.SysRowVersion.ToString() + "†"
                + (String.IsNullOrEmpty(this.SysRef) ? "" : "SysRef" + "||" + this.SysRef + "†")
                + "|";
        }
        public string ToStringUrl()
        {
            // Removes every pipe and "†", so the "||" separators between names and values
            // disappear along with the frame.
            return ToStringUrlParameters().Replace("|", "").Replace("|", "").Replace("†", "");
        }
        #endregion
        #region reference
        /// <summary>
        /// Returns null without a query when InvoiceFK is below 1; otherwise it returns the cached
        /// parent or fetches the first matching tbInvoice row. A null result is not cached, so
        /// every later access queries again.
        /// </summary>
        [ForeignKey("InvoiceFK")]
        [InverseProperty("InvoiceTaxIncludedInvoiceFKs")]
        public virtual Invoice InvoiceInvoiceFK => (this.InvoiceFK < 1) ? null : (this.invoiceInvoiceFK??(this.invoiceInvoiceFK=DTO.Invoice_X("SELECT * FROM tbInvoice WHERE (EntryID='" + InvoiceFK.ToString() + "')").FirstOrDefault()));
        /// <summary>
        /// Backing cache for InvoiceInvoiceFK; it is never cleared, so changing InvoiceFK after the
        /// first load still returns the earlier parent.
        /// </summary>
        private Invoice invoiceInvoiceFK;

        /// <summary>
        /// Same load-and-cache pattern as InvoiceInvoiceFK, keyed on TaxTypeFK against tbTaxType.
        /// </summary>
        [InverseProperty("InvoiceTaxIncludedTaxTypeFKs")]
        [ForeignKey("TaxTypeFK")]
        public virtual TaxType TaxTypeTaxTypeFK => (this.TaxTypeFK < 1) ? null : (this.taxTypeTaxTypeFK??(this.taxTypeTaxTypeFK=DTO.TaxType_X("SELECT * FROM tbTaxType WHERE (EntryID='" + TaxTypeFK.ToString() + "')").FirstOrDefault()));
        private TaxType taxTypeTaxTypeFK;

        /// <summary>
        /// Same load-and-cache pattern, keyed on CustomerTaxAuthorityFK against
        /// tbCustomerTaxAuthority.
        /// </summary>
        [InverseProperty("InvoiceTaxIncludedCustomerTaxAuthorityFKs")]
        [ForeignKey("CustomerTaxAuthorityFK")]
        public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK => (this.CustomerTaxAuthorityFK < 1) ? null : (this.customerTaxAuthorityCustomerTaxAuthorityFK??(this.customerTaxAuthorityCustomerTaxAuthorityFK=DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE (EntryID='" + CustomerTaxAuthorityFK.ToString() + "')").FirstOrDefault()));
        private CustomerTaxAuthority customerTaxAuthorityCustomerTaxAuthorityFK;

        /// <summary>
        /// Tests PostingChartFK for null rather than for below 1, so a stored 0 still triggers a
        /// lookup.
        /// </summary>
        [InverseProperty("InvoiceTaxIncludedPostingChartFKs")]
        [ForeignKey("PostingChartFK")]
        public virtual PostingChart PostingChartPostingChartFK => (this.PostingChartFK == null) ? null : (this.postingChartPostingChartFK??(this.postingChartPostingChartFK=DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE (EntryID='" + PostingChartFK.ToString() + "')").FirstOrDefault()));
        private PostingChart postingChartPostingChartFK;

        #endregion
        #region functions

        /// <summary>
        /// Public setter with a private getter: other code can redirect every builder below to
        /// another procedure but cannot read the current name.
        /// </summary>
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + InvoiceTaxIncluded.SysDataSP + " @pRequestTypeFK=257 " + ", @pUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @pSearchPhrase=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pRowNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pPageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + InvoiceTaxIncluded.SysDataSP + " @pRequestTypeFK=258 " + ", @pUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @pSearchPhrase=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + InvoiceTaxIncluded.SysDataSP + " @pRequestTypeFK=259 " + ", @pUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @pSearchPhrase=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + InvoiceTaxIncluded.SysDataSP + " @pRequestTypeFK=260 " + ", @pUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @pSearchPhrase=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + InvoiceTaxIncluded.SysDataSP + " @pRequestTypeFK=261 " + ", @pUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @pSearchPhrase=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

    }
}
