/*
 * Maps one row of the monthly tax-payment trend table and builds the text forms and
 * stored-procedure calls that read it. Instances carry the row's columns. Two read-only navigation
 * properties load the parent customer tax authority and tax type on first access and keep them in
 * private fields. ToStringUrlParameters is the base serializer; ToString, ToStringJson and
 * ToStringUrl only post-process its output. The static methods return EXEC strings rather than
 * running them, all aimed at the procedure held in the shared static SysDataSP.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxPaymentTrendMonthly", Schema = "dbo")]
    public class TaxPaymentTrendMonthly
    {
        /// <summary>
        /// Cache for the CustomerTaxAuthorityCustomerTaxAuthorityFK getter; it stays null until
        /// that getter finds a row.
        /// </summary>
        private CustomerTaxAuthority customerTaxAuthority;
        private TaxType taxType;

        public TaxPaymentTrendMonthly() { }

        /// <summary>
        /// Static, so one value is shared by every instance and every caller of ALL and the Row
        /// methods.
        /// </summary>
        private static string sysDataSP = "api_spRep_TaxPaymentTrendMonthly";

        public static string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it back.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }


        [Required]
        [ForeignKey("CustomerTaxAuthorityCustomerTaxAuthorityFK")]
        [Display(Name = "Customer Tax Authority")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CustomerTaxAuthorityFK { get; set; }

        [Required]
        [Display(Name = "Tax Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int TaxTypeFK { get; set; }

        [Required]
        [Display(Name = "p Year")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int16 pYear { get; set; }

        [Required]
        [Display(Name = "p Month")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte pMonth { get; set; }

        [Required]
        [Display(Name = "Total Paid")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal TotalPaid { get; set; }

        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public String Notes { get; set; }

        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Last Refresh Date")]
        public DateTime LastRefreshDate { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public String SysRef { get; set; }

        public String _ModelName { get { return "TaxPaymentTrendMonthly"; } }
        public String _TableName { get { return "tbTaxPaymentTrendMonthly"; } }
        /// <summary>
        /// Names a different procedure from the one held in SysDataSP, which ALL and the Row
        /// methods call.
        /// </summary>
        public String _SelectSQL { get { return "api_spRep_TaxPaymentTrendMonthly_Get"; } }

        /// <summary>
        /// Turns &amp; into &amp;amp; and ? into &amp;quest;, and drops every = so each key runs
        /// straight into its value.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("&", "&amp;")
                .Replace("?", "&quest;")
                .Replace("=", "");
        }
        /// <summary>
        /// Defaults to withParents true, so parent rows are nested inline. Spaces are removed last,
        /// which also strips the space placed after each nested parent string.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&", "&amp;")
                .Replace("?", "&quest;")
                .Replace("=", ":")
                .Replace("&", ", ")
                .Replace(" ", "");
        }
        /// <summary>
        /// Only EntryID has no leading &amp;, so if EntryID is below 1 the text starts "?&amp;".
        /// Numeric fields below 1 and a zero TotalPaid are left out, while null or empty optional
        /// fields appear as N/A. For example, with EntryID 7, CustomerTaxAuthorityFK 3, TaxTypeFK 0
        /// and withParents false, the text starts "?EntryID=7&amp;CustomerTaxAuthorityFK=3", and
        /// the next key is Year. The key names Year and Month differ from the property names pYear
        /// and pMonth.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?"
                + (EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "")
                + (CustomerTaxAuthorityFK < 1 ? "" : withParents ? "&CustomerTaxAuthorityCustomerTaxAuthorityFK=" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + " " : "&CustomerTaxAuthorityFK=" + this.CustomerTaxAuthorityFK.ToString() + "")
                + (TaxTypeFK < 1 ? "" : withParents ? "&TaxTypeTaxTypeFK=" + TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + " " : "&TaxTypeFK=" + this.TaxTypeFK.ToString() + "")
                + (pYear < 1 ? "" : "&Year=" + this.pYear.ToString() + "")
                + (pMonth < 1 ? "" : "&Month=" + this.pMonth.ToString() + "")
                + (TotalPaid == 0M ? "" : "&TotalPaid=" + this.TotalPaid.ToString() + "")
                + (string.IsNullOrEmpty(Notes) ? "&Notes=N/A" : "&Notes=" + Notes + "")
                + "&LastRefreshDate=" + this.LastRefreshDate.ToString() + ""
                + (CreatedBy == null ? "&CreatedBy=N/A" : "&CreatedBy=" + this.CreatedBy.ToString() + "")
                + (CreatedOn == null ? "&CreatedOn=N/A" : "&CreatedOn=" + this.CreatedOn.ToString() + "")
                + (UpdatedBy == null ? "&UpdatedBy=N/A" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "")
                + (UpdatedOn == null ? "&UpdatedOn=N/A" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "")
                + "&IsDeleted="
                + this.IsDeleted.ToString()
                + "&SysRowVersion="
                + this.SysRowVersion.ToString()
                + ""
                + (string.IsNullOrEmpty(SysRef) ? "&SysRef=N/A" : "&SysRef=" + SysRef + "")
                + "";
        }
        /// <summary>
        /// Strips every ? and &amp; but keeps the = signs, so the pairs run together, as in
        /// "EntryID=7CustomerTaxAuthorityFK=3".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("&", "");
        }
        [ForeignKey("CustomerTaxAuthorityFK")]
        [InverseProperty("TaxPaymentTrendMonthlyCustomerTaxAuthorityFKs")]
        public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK
        {
            // Returns null without a query when the key is below 1. Once a row is cached, it is
            // returned even if CustomerTaxAuthorityFK changes later.
            get{
                if (CustomerTaxAuthorityFK < 1) return null;
                // The id is an int formatted with ToString, so the WHERE clause holds only digits
                // and an optional minus sign. If FirstOrDefault finds no row, the cache stays null
                // and the query runs again on the next access.
                return customerTaxAuthority ?? (customerTaxAuthority = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID = " + CustomerTaxAuthorityFK.ToString()).FirstOrDefault());
            }
        }
        
        [InverseProperty("TaxPaymentTrendMonthlyTaxTypeFKs")]
        [ForeignKey("TaxTypeFK")]
        public virtual TaxType TaxTypeTaxTypeFK
        {
            // Follows the same pattern as CustomerTaxAuthorityCustomerTaxAuthorityFK: null for
            // keys below 1, otherwise the first matching row, cached in taxType.
            get{
                if (TaxTypeFK < 1) return null;
                return taxType ?? (taxType = DTO.TaxType_X("SELECT * FROM tbTaxType WHERE EntryID = " + TaxTypeFK.ToString()).FirstOrDefault());
            }
        }

        private static string SqlSearch(string search)
        {
            return ("" + search).Replace("'", "''");
        }
        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ""
                + "EXEC "
                + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionGUID='" + Utils.GetSessionValue(Sessions.SessionID)
                + "', @Search='" + SqlSearch(search)
                + "', @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowFirst(int id, string search = "")
        {
            return ""
                + "EXEC "
                + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionGUID='" + Utils.GetSessionValue(Sessions.SessionID)
                + "', @Search='" + SqlSearch(search)
                + "', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Builds exactly the same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return ""
                + "EXEC "
                + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionGUID='" + Utils.GetSessionValue(Sessions.SessionID)
                + "', @Search='" + SqlSearch(search)
                + "', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Builds exactly the same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return ""
                + "EXEC "
                + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionGUID='" + Utils.GetSessionValue(Sessions.SessionID)
                + "', @Search='" + SqlSearch(search)
                + "', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Builds exactly the same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return ""
                + "EXEC "
                + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionGUID='" + Utils.GetSessionValue(Sessions.SessionID)
                + "', @Search='" + SqlSearch(search)
                + "', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
