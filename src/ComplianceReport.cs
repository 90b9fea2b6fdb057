/*
 * Maps one row of tbComplianceReport and adds validation attributes for MVC forms. The model turns
 * its fields into a query-string-like text, and three other string forms are derived from that
 * text. The parent Corporate, AddressLocation and Frequency rows are loaded through DTO queries on
 * first read and kept in private fields, while attachments are queried on every call. Static
 * helpers only build stored-procedure call text from the shared SysDataSP prefix, the session user
 * and the session id; they run nothing themselves.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    // ############ ComplianceReport MODEL ############

    [Table("tbComplianceReport", Schema="dbo")]
    public class ComplianceReport
    {
        
        /// <summary>
        /// The prefix is static, so a change made through SysDataSP affects every later call from
        /// every instance; with "ALL_P" appended it gives "dbo.ComplianceReport_ALL_P".
        /// </summary>
        private static string SP = "dbo.ComplianceReport_";

        /// <summary>
        /// These caches back the navigation getters and are filled on the first read that finds a
        /// row. Nothing in this class resets them, so a parent object stays cached for the life of
        /// the instance even if its key changes.
        /// </summary>
        private Corporate _CorporateRequestingAuthority;
        private AddressLocation _AddressLocationSubmissionAddressFK;
        private Frequency _FrequencyFrequencyFK;
        
        
        #region JSON-Methods

        /// <summary>
        /// The database generates the value, and values below 1 are treated as unsaved, so
        /// ToStringUrlParameters leaves the key out.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        
        public int EntryID { get; set; }


        
        /// <summary>
        /// A value below 1 means no parent: CorporateRequestingAuthority returns null and the
        /// serialized text omits this key.
        /// </summary>
        [ForeignKey("CorporateRequestingAuthority")]
        [Required]
        [Display(Name = "Requesting Authority")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int RequestingAuthority { get; set; }
        
        [Required]
        [Display(Name = "Compliance Report Name")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string ComplianceReportName { get; set; }
        
        [MaxLength(50)]
        [Display(Name = "Report Format")]
        public string ReportFormat { get; set; }
        
        /// <summary>
        /// EmailAddressAttribute accepts null and empty values, so this field may be left blank.
        /// </summary>
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [MaxLength(500)]
        [Display(Name = "Submission Address Emails")]
        [DataType(DataType.EmailAddress)]
        public string SubmissionAddressEmails { get; set; }
        
        [Display(Name = "Submission Address Url")]
        [MaxLength(250)]
        [DataType(DataType.Url)]
        public string SubmissionAddressUrl { get; set; }
        
        /// <summary>
        /// Only null means no address; any non-null value, 0 included, triggers the lookup and is
        /// serialized.
        /// </summary>
        [Display(Name = "Submission Address")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SubmissionAddressFK { get; set; }
        
        /// <summary>
        /// The dd-MMM-yyyy format applies only to display and editing, while ToStringUrlParameters
        /// uses the culture-dependent DateTime.ToString() instead.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Reporting Start Date")]
        [DataType(DataType.Date)]
        public DateTime? ReportingStartDate { get; set; }
        
        /// <summary>
        /// As with RequestingAuthority, a value below 1 makes the parent getter return null and is
        /// left out of the serialized text.
        /// </summary>
        [Required]
        [Display(Name = "Frequency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int FrequencyFK { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        
        /// <summary>
        /// This flag is always written by ToStringUrlParameters, even when it is false.
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput makes MVC render the value as a hidden form field so it survives the round
        /// trip; it is always serialized.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        
        [Required]
        [Display(Name = "Report Template Attached?")]
        public bool IsReportTemplateAttached { get; set; }
        
        public string _ModelName { get { return "ComplianceReport"; } }
        public string _TableName { get { return "tbComplianceReport"; } }
        /// <summary>
        /// The literal '#0' argument is left as it stands; nothing in this class replaces it.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbComplianceReport_F]('#0')"; } }
        
        /// <summary>
        /// Uses the flat form with no parents, so "?EntryID=5&amp;IsDeleted=False&amp;" becomes
        /// "{EntryID=5}{IsDeleted=False}". Any '?' or '&amp;' inside a field value is rewritten as
        /// well.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "{").Replace("&", "}").Replace("[]", "");
        }
        
        /// <summary>
        /// Parents are included by default, so the first call can run up to three DTO queries. For
        /// example "?EntryID=5&amp;" becomes "{EntryID*5}", and double quotes in values become
        /// single quotes.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", "}").Replace("=", "*").Replace("\"", "'");
        }
        /// <summary>
        /// The text starts with "?" and each field adds "Key=value&amp;", with values not
        /// URL-encoded. Int keys below 1 and null or empty strings are omitted, null nullable
        /// fields are written as "Key=&amp;", and the bools and SysRowVersion are always written.
        /// With withParents set, each set key requires its parent row to exist, because a null
        /// parent would throw.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // With withParents set, RequestingAuthority 3 is written as
            // "RequestingAuthority[?EntryID=3&...]&", nesting the parent's own output instead of
            // the number.
            return "?" + 
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") + 
                (RequestingAuthority < 1 ? "" : withParents ? "RequestingAuthority[" + CorporateRequestingAuthority.ToStringUrlParameters(withParents) + "]&" : "RequestingAuthority=" + RequestingAuthority.ToString() + "&") + 
                (string.IsNullOrEmpty(ComplianceReportName) ? "" : "ComplianceReportName=" + ComplianceReportName + "&") + 
                (string.IsNullOrEmpty(ReportFormat) ? "" : "ReportFormat=" + ReportFormat + "&") + 
                (string.IsNullOrEmpty(SubmissionAddressEmails) ? "" : "SubmissionAddressEmails=" + SubmissionAddressEmails + "&") + 
                (string.IsNullOrEmpty(SubmissionAddressUrl) ? "" : "SubmissionAddressUrl=" + SubmissionAddressUrl + "&") + 
                (!SubmissionAddressFK.HasValue ? "" : withParents ? "SubmissionAddressFK[" + AddressLocationSubmissionAddressFK.ToStringUrlParameters(withParents) + "]&" : "SubmissionAddressFK=" + SubmissionAddressFK.ToString() + "&") + 
                (!ReportingStartDate.HasValue ? "ReportingStartDate=&" : "ReportingStartDate=" + ReportingStartDate.ToString() + "&") + 
                (FrequencyFK < 1 ? "" : withParents ? "FrequencyFK[" + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "]&" : "FrequencyFK=" + FrequencyFK.ToString() + "&") + 
                (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") + 
                (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") + 
                (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + 
                (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + 
                "IsDeleted=" + IsDeleted.ToString() + "&" + 
                "SysRowVersion=" + SysRowVersion.ToString() + "&" + 
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + 
                "IsReportTemplateAttached=" + IsReportTemplateAttached.ToString() + "&";
        }
        
        /// <summary>
        /// Removing '?', '/' and '&amp;' runs the pairs together, so
        /// "?EntryID=5&amp;IsDeleted=False&amp;" becomes "EntryID=5IsDeleted=False". Slashes are
        /// also dropped from values such as SubmissionAddressUrl.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("/", "").Replace("&", "");
        }
        
        [ForeignKey("RequestingAuthority"), InverseProperty("ComplianceReportRequestingAuthoritys")]
        public virtual Corporate CorporateRequestingAuthority
        {
            get
            {
                // FirstOrDefault yields null when no row matches, and because ?? does not store
                // that null, every later read repeats the query.
                return RequestingAuthority < 1 ? null :
                    _CorporateRequestingAuthority ?? (_CorporateRequestingAuthority = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + RequestingAuthority.ToString()).FirstOrDefault());
            }
        }
        
        [ForeignKey("SubmissionAddressFK"), InverseProperty("ComplianceReportSubmissionAddressFKs")]
        public virtual AddressLocation AddressLocationSubmissionAddressFK
        {
            get
            {
                // The null check on the nullable key replaces the below-1 test used by the two int
                // keys.
                return SubmissionAddressFK == null ? null :
                    _AddressLocationSubmissionAddressFK ?? (_AddressLocationSubmissionAddressFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + SubmissionAddressFK.ToString()).FirstOrDefault());
            }
        }
        
        [ForeignKey("FrequencyFK"), InverseProperty("ComplianceReportFrequencyFKs")]
        public virtual Frequency FrequencyFrequencyFK
        {
            get
            {
                // Follows the same lazy pattern: the first hit is cached and a miss is queried
                // again on each read.
                return FrequencyFK < 1 ? null :
                    _FrequencyFrequencyFK ?? (_FrequencyFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + FrequencyFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Gets a List of <see cref="ComplianceReportAttachment"/> via <see cref="ComplianceReportAttachment.ComplianceReportFK"/>
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ComplianceReportAttachment>> ComplianceReportAttachmentComplianceReportFKs(string sqlFilter = "")
        {
            // Nothing is cached, so every call queries again. sqlFilter is appended after a space,
            // so it must continue the statement; for example "ORDER BY A.ComplianceReportFK" with
            // EntryID 7 gives "... WHERE A.ComplianceReportFK = 7 ORDER BY A.ComplianceReportFK".
            System.Collections.Generic.ICollection<ComplianceReportAttachment> value = null;
            if (value == null)
                value = await DTO.ComplianceReportAttachment(@"SELECT A.* FROM [dbo].[tbComplianceReportAttachment] A WHERE A.ComplianceReportFK = " + this.EntryID.ToString() + " " + sqlFilter);
            return value;
        }
        
        #endregion
        
        #region DBMethods

        public static string SysDataSP
        {
            // The getter is private and the setter public, so outside code can redirect the prefix
            // but cannot read it back.
            private get { return SP; }
            set { SP = value; }
        }
        
        /// <summary>
        /// Doubling single quotes lets the value sit inside a '...' literal, so O'Brien becomes
        /// O''Brien. A null value passes through, and the concatenation then turns it into an empty
        /// literal ''.
        /// </summary>
        private static string SqlText(string value)
        {
            string text = value;
            return text == null ? text : text.Replace("'", "''");
        }
        
        /// <summary>
        /// Produces text such as "dbo.ComplianceReport_ALL_P '12', 'abc', '', 1, 25". Missing
        /// session values fall back to "0", and the invariant culture keeps the numbers free of
        /// group separators.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
        {
            return SysDataSP + "ALL_P '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', '" + SqlText(search) + "', " + 
        pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// This method and the three after it share the argument layout of ALL but end with id
        /// instead of paging, and they differ only in the procedure suffix appended to the prefix.
        /// </summary>
        public static string RowFirst(int id, string search = "") 
        {
            return SysDataSP + "Row_First_P '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', '" + SqlText(search) + "', " +
        id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowLast(int id, string search = "") 
        {
            return SysDataSP + "Row_Last_P '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', '" + SqlText(search) + "', " +
        id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowPrevious(int id, string search = "") 
        {
            return SysDataSP + "Row_Previous_P '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', '" + SqlText(search) + "', " +
        id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowNext(int id, string search = "") 
        {
            return SysDataSP + "Row_Next_P '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', '" + SqlText(search) + "', " +
        id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        /// <summary>
        /// This field is not written by ToStringUrlParameters, so it is absent from every string
        /// form of the model.
        /// </summary>
        public string Attachment { get; set; }
    }
}
