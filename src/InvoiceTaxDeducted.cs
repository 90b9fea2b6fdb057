/*
 * Maps one row of dbo.tbInvoiceTaxDeducted, holding an amount, notes, audit fields and keys to
 * four parent tables. Each parent property loads its row on first read by running a select through
 * DTO, then keeps it in a private field. ToString, ToStringJson and ToStringUrl all reshape the
 * query-string built by ToStringUrlParameters using plain text replacement. The static members
 * build exec statements for one stored procedure, taking the user and session ids from session
 * state.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbInvoiceTaxDeducted", Schema = "dbo")]
    public class InvoiceTaxDeducted
    {
        /// <summary>
        /// Caches behind the four parent properties. Each stays null until its property is read
        /// with a usable key, and none is cleared when that key is changed afterwards, so a later
        /// read returns the earlier parent.
        /// </summary>
        private Invoice _invoiceInvoiceFK;
        private TaxType _taxTypeTaxTypeFK;
        private CustomerTaxAuthority _customerTaxAuthorityCustomerTaxAuthorityFK;
        private PostingChart _postingChartPostingChartFK;

        /// <summary>
        /// Strips the query-string markers from the default output, which has no parents. For
        /// example,
        /// "?&amp;EntryID=5&amp;InvoiceFK=3&amp;IsDeleted=False&amp;SysRowVersion=0&amp;v=1'"
        /// becomes ", 5, InvoiceFK=3, IsDeleted=False, SysRowVersion=0, v=1'".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("&", ", ")
                .Replace("EntryID=", "");
        }

        /// <summary>
        /// Unlike ToString, this defaults to including parents, so each parent with a key of 1 or
        /// more is loaded and nested. The same replacements as ToString are then applied, followed
        /// by two more that insert quotes around values.
        /// </summary>
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("?", "")
                .Replace("&", ", ")
                .Replace("EntryID=", "")
                .Replace(" = ", ": \"")
                .Replace(", ", "\",");
        }

        /// <summary>
        /// Skips an int key below 1, a null PostingChartFK, a zero Amount, empty strings and null
        /// audit fields. IsDeleted and SysRowVersion are always written, and the text always ends
        /// with "&amp;v=1'". With withParents, each parent's own string is nested and followed by a
        /// quote, and reading the parent runs its select if it is not yet cached.
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            // Example without parents: EntryID 5, InvoiceFK 3, Amount 0 and Notes "x" give
            // "?&EntryID=5&InvoiceFK=3&Notes=x&IsDeleted=False&SysRowVersion=0&v=1'". Notes is
            // appended as it is, with no escaping of & or =.
            string URLstring = "?"
                + (this.EntryID < 1 ? "" : "&EntryID=" + this.EntryID.ToString())
                + (this.InvoiceFK < 1 ? "" : withParents ? "&Invoice=" + this.InvoiceInvoiceFK.ToStringUrlParameters(withParents) + "'" : "&InvoiceFK=" + this.InvoiceFK.ToString())
                + (this.Amount == 0 ? "" : "&Amount=" + this.Amount.ToString())
                + (this.TaxTypeFK < 1 ? "" : withParents ? "&TaxType=" + this.TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + "'" : "&TaxTypeFK=" + this.TaxTypeFK.ToString())
                + (this.CustomerTaxAuthorityFK < 1 ? "" : withParents ? "&CustomerTaxAuthority=" + this.CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "'" : "&CustomerTaxAuthorityFK=" + this.CustomerTaxAuthorityFK.ToString())
                + (this.PostingChartFK == null ? "" : withParents ? "&PostingChart=" + this.PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "'" : "&PostingChartFK=" + this.PostingChartFK.ToString())
                + (String.IsNullOrEmpty(this.Notes) ? String.Empty : "&Notes=" + this.Notes)
                + (this.CreatedBy == null ? String.Empty : "&CreatedBy=" + this.CreatedBy.ToString())
                + (this.CreatedOn == null ? String.Empty : "&CreatedOn=" + this.CreatedOn.ToString())
                + (this.UpdatedBy == null ? String.Empty : "&UpdatedBy=" + this.UpdatedBy.ToString())
                + (this.UpdatedOn == null ? String.Empty : "&UpdatedOn=" + this.UpdatedOn.ToString())
                + "&IsDeleted=" + this.IsDeleted.ToString()
                + "&SysRowVersion=" + this.SysRowVersion.ToString()
                + (String.IsNullOrEmpty(this.SysRef) ? String.Empty : "&SysRef=" + this.SysRef)
                + "&v=1'";

            return URLstring;
        }

        /// <summary>
        /// Drops the leading "?" and the closing "&amp;v=1'", so the result starts with "&amp;", as
        /// in "&amp;EntryID=5&amp;InvoiceFK=3&amp;IsDeleted=False&amp;SysRowVersion=0".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("&v=1'", "")
                + "";
        }

        /// <summary>
        /// The identity key is set by the database, and 0 means not yet saved, which is why
        /// ToStringUrlParameters omits it below 1.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Invoice")]
        [Required]
        [ForeignKey("InvoiceInvoiceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int InvoiceFK { get; set; }
        /// <summary>
        /// Read-only navigation to the invoice. The ForeignKey and InverseProperty pair it with
        /// InvoiceFK and with the collection on Invoice.
        /// </summary>
        [ForeignKey("InvoiceFK")]
        [InverseProperty("InvoiceTaxDeductedInvoiceFKs")]
        public virtual Invoice InvoiceInvoiceFK
        {
            get
            {
                // Keys of 0 or less are treated as no parent and return null without querying.
                if (this.InvoiceFK >= 1)
                {
                    // FirstOrDefault yields null when no tbInvoice row matches. The field then
                    // stays null, so every later read queries again.
                    if (_invoiceInvoiceFK == null)
                    {
                        // The key is an int formatted into the SQL text, so only digits, or a
                        // leading minus, can reach the statement.
                        _invoiceInvoiceFK = DTO.Invoice_X("select * from tbInvoice where EntryID=" + this.InvoiceFK.ToString()).FirstOrDefault();
                    }
                    return _invoiceInvoiceFK;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Shown and edited with two decimals, for example 12.5 displays as 12.50.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [Required]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal Amount { get; set; }

        [Display(Name = "Tax Type")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int TaxTypeFK { get; set; }
        [ForeignKey("TaxTypeFK")]
        [InverseProperty("InvoiceTaxDeductedTaxTypeFKs")]
        public virtual TaxType TaxTypeTaxTypeFK
        {
            // Same lazy pattern as InvoiceInvoiceFK: query once when TaxTypeFK is 1 or more, cache
            // a found row, and return null otherwise.
            get
            {
                if (this.TaxTypeFK >= 1)
                {
                    if (_taxTypeTaxTypeFK == null)
                    {
                        _taxTypeTaxTypeFK = DTO.TaxType_X("select * from tbTaxType where EntryID=" + this.TaxTypeFK.ToString()).FirstOrDefault();
                    }
                    return _taxTypeTaxTypeFK;
                }
                else
                {
                    return null;
                }
            }
        }

        [Display(Name = "Customer Tax Authority")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CustomerTaxAuthorityFK { get; set; }
        [ForeignKey("CustomerTaxAuthorityFK")]
        [InverseProperty("InvoiceTaxDeductedCustomerTaxAuthorityFKs")]
        public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK
        {
            // Same lazy pattern, keyed on CustomerTaxAuthorityFK being 1 or more.
            get
            {
                if (this.CustomerTaxAuthorityFK >= 1)
                {
                    if (_customerTaxAuthorityCustomerTaxAuthorityFK == null)
                    {
                        _customerTaxAuthorityCustomerTaxAuthorityFK = DTO.CustomerTaxAuthority_X("select * from tbCustomerTaxAuthority where EntryID=" + this.CustomerTaxAuthorityFK.ToString()).FirstOrDefault();
                    }
                    return _customerTaxAuthorityCustomerTaxAuthorityFK;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The only optional link: there is no Required attribute, and null means no posting chart.
        /// </summary>
        [Display(Name = "Posting Chart")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK { get; set; }
        [ForeignKey("PostingChartFK")]
        [InverseProperty("InvoiceTaxDeductedPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                // The test is only for null, so a value of 0 or a negative value still runs the
                // select, unlike the other three links.
                if (this.PostingChartFK != null)
                {
                    if (_postingChartPostingChartFK == null)
                    {
                        _postingChartPostingChartFK = DTO.PostingChart_X("select * from tbPostingChart where EntryID=" + this.PostingChartFK.ToString()).FirstOrDefault();
                    }
                    return _postingChartPostingChartFK;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Limited to 250 characters by validation. SysRef below is limited to 150.
        /// </summary>
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden field so it travels with a form post. It is written into every
        /// ToStringUrlParameters result.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Static with a private getter, so assigning it changes the procedure used by every ALL
        /// and Row call in the app domain.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spGetInvoiceTaxDeducteds";

        /// <summary>
        /// A null result from valNull becomes an empty string. Otherwise each single quote is
        /// doubled so the text can sit inside a SQL quoted literal, for example O'Brien becomes
        /// O''Brien.
        /// </summary>
        private static string SearchLiteral(string search)
        {
            string value = Convert.ToString(MyCode.Utils.valNull(search));
            return value == null ? String.Empty : value.Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string IsValid =
            "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID =" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Search = '" + SearchLiteral(search) + "', " + "@PageNo='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "', @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return IsValid;
        }

        public static string RowFirst(int id, string search = "")
        {
            string IsValid =
            "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID =" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Search = '" + SearchLiteral(search) + "', @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return IsValid;
        }

        public static string RowLast(int id, string search = "")
        {
            string IsValid =
            "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID =" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Search = '" + SearchLiteral(search) + "', @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return IsValid;
        }

        public static string RowPrevious(int id, string search = "")
        {
            string IsValid =
            "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID =" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Search = '" + SearchLiteral(search) + "', @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return IsValid;
        }

        public static string RowNext(int id, string search = "")
        {
            string IsValid =
            "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID =" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Search = '" + SearchLiteral(search) + "', @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return IsValid;
        }

        /// <summary>
        /// Fixed names of the model, its table and its base select, matching the Table attribute on
        /// the class.
        /// </summary>
        public string _ModelName { get { return "InvoiceTaxDeducted"; } }
        public string _TableName { get { return "tbInvoiceTaxDeducted"; } }
        public string _SelectSQL { get { return "select * from tbInvoiceTaxDeducted"; } }
    }
}
