/*
 * Maps one row of dbo.tbTaxPaymentFromAudit and builds the exec strings that list and page its
 * rows through a stored procedure. The static builders all call the procedure named in SysDataSP
 * and pass the current session's user and session IDs, so those session values must be set first.
 * Instance members hold the column values and turn them into ampersand-joined Name=value strings.
 * Three parent rows are loaded lazily by foreign key through DTO query helpers, and each is cached
 * in a private field.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxPaymentFromAudit", Schema = "dbo")]
    public class TaxPaymentFromAudit
    {
        public TaxPaymentFromAudit () // Constructor !
        {
        }

        // Self Fields

        public static string SysDataSP { private get; set; } = "sp_TaxPaymentFromAudit_Data01";

        /// <summary>
        /// Get Data Table TaxPaymentFromAudit + Filter + Pagination
        /// </summary>
        public static string ALL (string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Returns one page of rows. pageNo and pageSize are formatted with the invariant
            // culture so they reach SQL as plain digits whatever the thread culture is. The
            // session ID is quoted as a string, while the user ID and search go in unquoted, as
            // Utils returns them.
            return $"exec { SysDataSP } @xUserEntryID = { Utils.GetSessionValue(Sessions.UserEntryID) }, @xSessionID = '{ Utils.GetSessionValue(Sessions.SessionID) }', @xSearch = { Utils.valNull(search) }, @xPageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}, @xPageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext differ from ALL, and from each other, only in
        /// the single navigation parameter sent with id in place of the paging pair. Which row
        /// comes back is decided by the procedure.
        /// </summary>
        public static string RowFirst (int id, string search = "")
        {
            return $"exec { SysDataSP } @xUserEntryID = { Utils.GetSessionValue(Sessions.UserEntryID) }, @xSessionID = '{ Utils.GetSessionValue(Sessions.SessionID) }', @xSearch = { Utils.valNull(search) }, @xFirstID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast (int id, string search = "")
        {
            return $"exec { SysDataSP } @xUserEntryID = { Utils.GetSessionValue(Sessions.UserEntryID) }, @xSessionID = '{ Utils.GetSessionValue(Sessions.SessionID) }', @xSearch = { Utils.valNull(search) }, @xLastID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious (int id, string search = "")
        {
            return $"exec { SysDataSP } @xUserEntryID = { Utils.GetSessionValue(Sessions.UserEntryID) }, @xSessionID = '{ Utils.GetSessionValue(Sessions.SessionID) }', @xSearch = { Utils.valNull(search) }, @xPreviousID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext (int id, string search = "")
        {
            return $"exec { SysDataSP } @xUserEntryID = { Utils.GetSessionValue(Sessions.UserEntryID) }, @xSessionID = '{ Utils.GetSessionValue(Sessions.SessionID) }', @xSearch = { Utils.valNull(search) }, @xNextID = {id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Database-assigned identity; 0 marks an unsaved row. ToStringUrlParameters then writes an
        /// empty EntryID= with no trailing separator.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display (Name="Id")]
        public int EntryID { get; set; } = 0;

        // Foreign Keys

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display (Name="Customer Tax Authority")]
        [ForeignKey("CustomerTaxAuthorityCustomerTaxAuthorityFK")]
        public int CustomerTaxAuthorityFK { get; set; } = 0;

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display (Name="Tax Type")]
        public int TaxTypeFK { get; set; } = 0;

        /// <summary>
        /// Required but defaults to 0. ToStringUrlParameters writes any value below 1 as the fixed
        /// 1990 rather than leaving it empty.
        /// </summary>
        [Required]
        [Display (Name="Assessment Year")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int AssessmentYear { get; set; } = 0;

        /// <summary>
        /// Nullable. ToStringUrlParameters writes null as AssessmentMonth=2.
        /// </summary>
        [Display (Name="Assessment Month")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AssessmentMonth { get; set; } = null;

        [DataType (DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display (Name="Normal Remittance")]
        public decimal? NormalRemittance { get; set; } = null;

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display (Name="Tax Audit")]
        public int TaxAuditFK { get; set; } = 0;

        /// <summary>
        /// Required and non-nullable, so zero is a real value here. The parameter string writes
        /// zero as 0 with no trailing separator.
        /// </summary>
        [Required]
        [DataType (DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display (Name="Tax Audit Liability")]
        public decimal TaxAuditLiability { get; set; } = 0;

        [DataType (DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display (Name="Tax Audit Remittance")]
        public decimal? TaxAuditRemittance { get; set; } = null;

        [MaxLength(800)]
        [DataType (DataType.MultilineText)]
        [Display (Name="Notes")]
        public string Notes { get; set; }

        /// <summary>
        /// Has no empty case, so ToStringUrlParameters always writes it using DateTime's
        /// current-culture format. The date-only display format applies only to views.
        /// </summary>
        [Required]
        [DataType (DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display (Name="Last Refresh Date")]
        public DateTime LastRefreshDate { get; set; }

        // System Columns

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display (Name="Created By")]
        public int? CreatedBy { get; set; } = null;

        [DataType (DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display (Name="Created On")]
        public DateTime? CreatedOn { get; set; } = null;

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display (Name="Updated By")]
        public int? UpdatedBy { get; set; } = null;

        [DataType (DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display (Name="Updated On")]
        public DateTime? UpdatedOn { get; set; } = null;

        [Required]
        [Display (Name="Deleted?")]
        public bool IsDeleted { get; set; } = false;

        /// <summary>
        /// Hidden in forms so it round-trips with the posted model. It is always written into the
        /// parameter string.
        /// </summary>
        [Display (Name="Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; } = 0;

        [MaxLength(150)]
        [Display (Name="Sys Ref")]
        public string SysRef { get; set; } = null;

        /// <summary>
        /// _ModelName, _TableName and _SelectSQL are fixed strings. _SelectSQL does not follow a
        /// changed SysDataSP.
        /// </summary>
        public string _ModelName => "TaxPaymentFromAudit";
        public string _TableName => "tbTaxPaymentFromAudit";
        public string _SelectSQL => "sp_TaxPaymentFromAudit_Data01";

        // Methods

        public override string ToString () => ToStringUrlParameters().Replace(" = ", "=").Replace(" And ", "&").Replace(", ", "");
        /// <summary>
        /// Unlike ToString, this keeps the ", " separators and defaults withParents to true. It
        /// escapes double quotes, carriage returns and line feeds so the text can sit inside a JSON
        /// string literal.
        /// </summary>
        public string ToStringJson (bool withParents = true) => ToStringUrlParameters(withParents).Replace(" = ", "=").Replace(" And ", "&").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n");

        /// <summary>
        /// Every set value is written as &amp;Name=value followed by ", ", which ToString later
        /// strips. For example, EntryID 5 and TaxTypeFK 3 without parents give "&amp;EntryID=5,
        /// &amp;TaxTypeFK=3, …", which ToString turns into "&amp;EntryID=5&amp;TaxTypeFK=3…".
        /// Foreign keys below 1 are left out entirely. With withParents, each set key is replaced
        /// by the parent's own parameter string, read through the lazy properties below.
        /// </summary>
        public string ToStringUrlParameters (bool withParents = false) // URL Parameters
        {
            return
                "&" +
                $"{(EntryID < 1 ? "EntryID=" : $"EntryID={EntryID.ToString()}, ")}" +
                $"{(CustomerTaxAuthorityFK < 1 ? "" : (withParents ? "&CustomerTaxAuthorityCustomerTaxAuthorityFK=" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) : $"&CustomerTaxAuthorityFK={CustomerTaxAuthorityFK.ToString()}, "))}" +
                $"{(TaxTypeFK < 1 ? "" : (withParents ? "&TaxTypeTaxTypeFK=" + TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) : $"&TaxTypeFK={TaxTypeFK.ToString()}, "))}" +
                $"{(AssessmentYear < 1 ? "&AssessmentYear=1990" : $"&AssessmentYear={AssessmentYear.ToString()}, ")}" +
                $"{(AssessmentMonth == null ? "&AssessmentMonth=2" : $"&AssessmentMonth={AssessmentMonth.ToString()}, ")}" +
                $"{(NormalRemittance == null ? "&NormalRemittance=0" : $"&NormalRemittance={NormalRemittance.ToString()}, ")}" +
                $"{(TaxAuditFK < 1 ? "" : (withParents ? "&TaxAuditTaxAuditFK=" + TaxAuditTaxAuditFK.ToStringUrlParameters(withParents) : $"&TaxAuditFK={TaxAuditFK.ToString()}, "))}" +
                $"{(TaxAuditLiability == 0 ? "&TaxAuditLiability=0" : $"&TaxAuditLiability={TaxAuditLiability.ToString()}, ")}" +
                $"{(TaxAuditRemittance == null ? "&TaxAuditRemittance=0" : $"&TaxAuditRemittance={TaxAuditRemittance.ToString()}, ")}" +
                $"{(string.IsNullOrEmpty(Notes) ? "&Notes=" : $"&Notes={Notes}, ")}" +
                $"&LastRefreshDate={LastRefreshDate}, " +
                $"{(CreatedBy == null ? "&CreatedBy=" : $"&CreatedBy={CreatedBy.ToString()}, ")}" +
                $"{(CreatedOn == null ? "&CreatedOn=" : $"&CreatedOn={CreatedOn.ToString()}, ")}" +
                $"{(UpdatedBy == null ? "&UpdatedBy=" : $"&UpdatedBy={UpdatedBy.ToString()}, ")}" +
                $"{(UpdatedOn == null ? "&UpdatedOn=" : $"&UpdatedOn={UpdatedOn.ToString()}, ")}" +
                $"&IsDeleted={IsDeleted.ToString()}" +
                $"&SysRowVersion={SysRowVersion.ToString()}, " +
                $"{(string.IsNullOrEmpty(SysRef) ? "&SysRef=" : $"&SysRef={SysRef}, ")}" +
                $"&"
            ;
        }
        /// <summary>
        /// Drops every ampersand and ", " so the pairs run together with no separator. For example,
        /// EntryID 5, no keys and AssessmentYear 2024 start as "EntryID=5AssessmentYear=2024".
        /// </summary>
        public string ToStringUrl () => ToStringUrlParameters().Replace("&","").Replace("&","").Replace(", ","");

        // Parent Objects

        private CustomerTaxAuthority _customerTaxAuthorityCustomerTaxAuthorityFK;
        /// <summary>
        /// These fields cache the parent rows. Each stays null until its property getter finds a
        /// row.
        /// </summary>
        private TaxType _taxTypeTaxTypeFK;
        private TaxAudit _taxAuditTaxAuditFK;

        /// <summary>
        /// Bound to CustomerTaxAuthorityFK, with the matching collection named on the parent side.
        /// </summary>
        [InverseProperty("TaxPaymentFromAuditCustomerTaxAuthorityFKs")]
        [ForeignKey("CustomerTaxAuthorityFK")]
        public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK
        {
            get
            {
                // A key below 1 means there is no parent, so null is returned and no query is
                // made.
                if (CustomerTaxAuthorityFK < 1) return null;
                // Queries by key and keeps the first row. A found row is cached, so later reads
                // skip the query. A miss leaves the cache null, so the next read queries again.
                return _customerTaxAuthorityCustomerTaxAuthorityFK ?? (_customerTaxAuthorityCustomerTaxAuthorityFK = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID = " + CustomerTaxAuthorityFK.ToString()).FirstOrDefault());
            }
        }

        [InverseProperty("TaxPaymentFromAuditTaxTypeFKs")]
        [ForeignKey("TaxTypeFK")]
        public virtual TaxType TaxTypeTaxTypeFK
        {
            get
            {
                // As with the customer tax authority, a key below 1 returns null without a query.
                if (TaxTypeFK < 1) return null;
                // Same lookup-and-cache rule: the first matching tbTaxType row is kept, and a miss
                // is retried on the next read.
                return _taxTypeTaxTypeFK ?? (_taxTypeTaxTypeFK = DTO.TaxType_X("SELECT * FROM tbTaxType WHERE EntryID = " + TaxTypeFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("TaxAuditFK")]
        [InverseProperty("TaxPaymentFromAuditTaxAuditFKs")]
        public virtual TaxAudit TaxAuditTaxAuditFK
        {
            get
            {
                // A key below 1 returns null without touching tbTaxAudit.
                if (TaxAuditFK < 1) return null;
                // Caches the first matching tbTaxAudit row. A nested parameter string with
                // withParents also reads through here.
                return _taxAuditTaxAuditFK ?? (_taxAuditTaxAuditFK = DTO.TaxAudit_X("SELECT * FROM tbTaxAudit WHERE EntryID = " + TaxAuditFK.ToString()).FirstOrDefault());
            }
        }
    }
}
