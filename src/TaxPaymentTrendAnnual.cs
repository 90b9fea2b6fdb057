/*
 * Maps one row of the annual tax payment trend table: the amount paid for one customer tax
 * authority and tax type in one year, plus audit and row-version columns, with reads going through
 * the vwTaxPaymentTrendAnnual view. ToStringUrlParameters builds a key=value text that ToString,
 * ToStringJson and ToStringUrl then trim in different ways. The two parent properties load their
 * rows on first access through DTO queries and keep them in private fields. The static builders
 * read the user and session ids from the session and build Exec command text for the procedure
 * held in the shared SysDataSP.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    [Table("tbTaxPaymentTrendAnnual", Schema = "dbo")]
    public class TaxPaymentTrendAnnual
    {
        /// <summary>
        /// Returns fixed text, so derived code or callers can get the model name without
        /// reflection.
        /// </summary>
        public string _ModelName { get { return "TaxPaymentTrendAnnual"; } }
        public string _TableName { get { return "tbTaxPaymentTrendAnnual"; } }
        /// <summary>
        /// Reads go through the view rather than the table, and the trailing alias "a " lets
        /// callers append clauses that refer to a.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[vwTaxPaymentTrendAnnual] a "; } }

        /// <summary>
        /// Removes the prefix and every "&amp;", so the pairs run together: EntryID=5 and pYear=2
        /// give "EntryID=5pYear=2...". The model name is also removed from inside any value, such
        /// as Notes.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("TaxPaymentTrendAnnual?", "").Replace("TaxPaymentTrendAnnual", "").Replace("&", ""); }
        /// <summary>
        /// withParents defaults to true here, so each parent's own parameter text is nested in
        /// place of its key. The result then has the prefix removed, any "{idx}" turned into "idx",
        /// and the quoted SysRef fragments dropped.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("TaxPaymentTrendAnnual?", "").Replace("TaxPaymentTrendAnnual", "").Replace("{idx}", "idx").Replace("\"SysRef\":\"\",", "").Replace("\"SysRef\":",""); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Keys, foreign keys and pYear are left out when below 1, and TotalPaid only when
            // exactly 0, so a negative total is kept. Notes and SysRef are left out when null or
            // empty, and nullable audit fields when null. LastRefreshDate, IsDeleted and
            // SysRowVersion are always written, and every pair ends with "&".
            return "TaxPaymentTrendAnnual?" +
                (EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&" ) +
                (CustomerTaxAuthorityFK < 1 ? "" : withParents ? "CustomerTaxAuthorityCustomerTaxAuthorityFK=" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "&" : "CustomerTaxAuthorityFK=" + CustomerTaxAuthorityFK.ToString() + "&" ) +
                (TaxTypeFK < 1 ? "" : withParents ? "TaxTypeTaxTypeFK=" + TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + "&" : "TaxTypeFK=" + TaxTypeFK.ToString() + "&" ) +
                (pYear < 1 ? "" : "pYear=" + this.pYear.ToString() + "&" ) +
                (TotalPaid == 0 ? "" : "TotalPaid=" + this.TotalPaid.ToString() + "&" ) +
            (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
            "LastRefreshDate=" + this.LastRefreshDate.ToString() + "&" +
                (CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&" ) +
                (CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&" ) +
                (UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&" ) +
                (UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&" ) +
                "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                "SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "";
        }

        public string ToStringUrl()
        {
            // Uses withParents false, so only raw foreign-key numbers appear. Every "{idx}" and
            // "&" is removed.
            return ToStringUrlParameters().Replace("TaxPaymentTrendAnnual?", "").Replace("{idx}", "").Replace("&", "");
        }
        #region Primary key 

        /// <summary>
        /// Id
        /// </summary>
        [Key()]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }


        #endregion
        #region Properties

        /// <summary>
        /// CustomerTaxAuthority
        /// </summary>
        [ForeignKey("CustomerTaxAuthorityCustomerTaxAuthorityFK")]
        [Display(Name = "Customer Tax Authority")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CustomerTaxAuthorityFK { get; set; }

        /// <summary>
        /// This property is read-only and resolves CustomerTaxAuthorityFK through its own query
        /// instead of a setter.
        /// </summary>
        [ForeignKey("CustomerTaxAuthorityFK")]
        [InverseProperty("TaxPaymentTrendAnnualCustomerTaxAuthorityFKs")]
        public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK
        {
            get
            {
                // With FK 0 it returns null without a query. With FK 7 it runs the query for
                // EntryID=7 and caches the first row. Later reads return the cached row even if
                // CustomerTaxAuthorityFK has changed since. If no row matches, the cache stays
                // null and the next read queries again.
                return CustomerTaxAuthorityFK < 1 ? null : this._CustomerTaxAuthorityCustomerTaxAuthorityFK == null ? this._CustomerTaxAuthorityCustomerTaxAuthorityFK = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID=" + CustomerTaxAuthorityFK.ToString()).FirstOrDefault() : this._CustomerTaxAuthorityCustomerTaxAuthorityFK;
            }
        }
        /// <summary>
        /// TaxType
        /// </summary>
        [Display(Name = "Tax Type")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int TaxTypeFK { get; set; }

        [ForeignKey("TaxTypeFK")]
        [InverseProperty("TaxPaymentTrendAnnualTaxTypeFKs")]
        public virtual TaxType TaxTypeTaxTypeFK
        {
            get
            {
                // Uses the same rules as the customer tax authority lookup: null below 1, one
                // query on tbTaxType, and the first row cached in _TaxTypeTaxTypeFK.
                return TaxTypeFK < 1 ? null : this._TaxTypeTaxTypeFK == null ? this._TaxTypeTaxTypeFK = DTO.TaxType_X("SELECT * FROM tbTaxType WHERE EntryID=" + TaxTypeFK.ToString()).FirstOrDefault() : this._TaxTypeTaxTypeFK;
            }
        }
        /// <summary>
        /// pYear
        /// </summary>
        [Display(Name = "p Year")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int16 pYear { get; set; }

        /// <summary>
        /// TotalPaid
        /// </summary>
        [Display(Name = "Total Paid")]
        [Required()]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal TotalPaid { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; }

        /// <summary>
        /// LastRefreshDate
        /// </summary>
        [Display(Name = "Last Refresh Date")]
        [Required()]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime LastRefreshDate { get; set; }

        /// <summary>
        /// CreatedBy
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// CreatedOn
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// UpdatedBy
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// UpdatedOn
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// IsDeleted
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput applies to SysRowVersion, even though it stands above the summary.
        /// </summary>
        [HiddenInput]
        /// <summary>
        /// SysRowVersion
        /// </summary>
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// SysRef
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        #endregion
        #region Navigation Properties

        /// <summary>
        /// Holds the cached parent for CustomerTaxAuthorityCustomerTaxAuthorityFK. Null means the
        /// parent is not loaded yet or no row was found.
        /// </summary>
        private CustomerTaxAuthority _CustomerTaxAuthorityCustomerTaxAuthorityFK;

        /// <summary>
        /// Holds the cached parent for TaxTypeTaxTypeFK, under the same null rule.
        /// </summary>
        private TaxType _TaxTypeTaxTypeFK;

        #endregion

        #region SysDataSPs

        /// <summary>
        /// This field is static, so one value serves every instance and every request.
        /// </summary>
        private static string _SysDataSP = "[dbo].[SP_TaxPaymentTrendAnnual_Data]";

        /// <summary>
        /// The setter is public but the getter is private, so outside code can redirect all five
        /// builders to another procedure but cannot read which one is set.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " @entryid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID , "0") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Builds the same header as ALL but ends with ",@ID=" followed by id instead of the
            // paging arguments. For example, id 42 gives ",@ID=42".
            return "Exec " + SysDataSP + " @entryid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@ID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // The command text is identical to RowFirst for the same id and search.
            return "Exec " + SysDataSP + " @entryid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@ID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // The command text is identical to RowFirst for the same id and search.
            return "Exec " + SysDataSP + " @entryid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@ID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // The command text is identical to RowFirst for the same id and search, so the call
            // name alone does not change what is sent.
            return "Exec " + SysDataSP + " @entryid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@ID=" + id.ToString(CultureInfo.InvariantCulture);
        }


        #endregion

    }
}
