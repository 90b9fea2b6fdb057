/*
 * Maps a row of tbComplianceReported to an entity whose attributes drive validation and display.
 * It also serializes its fields into a query-string-like text, and ToString, ToStringJson and
 * ToStringUrl rewrite that text by replacing characters. The three parent records are loaded
 * through DTO query methods on first access and then cached in private fields. Passing withParents
 * nests each parent's own serialization and triggers those loads. Static methods build exec
 * command strings for the procedure named in SysDataSP, taking the user id and session id from
 * session state through Utils.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbComplianceReported", Schema = "dbo")]
    public class ComplianceReported
    {
        // Auto-implemented properties.

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute names the navigation property below. A value of 0 means no
        /// parent: the getter returns null and serialization leaves the pair out.
        /// </summary>
        [Required]
        [Display(Name = "Compliance Reporting")]
        [ForeignKey("ComplianceReportingComplianceReportingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ComplianceReportingFK { get; set; }

        [Required]
        [Display(Name = "Report Submitted By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ReportSubmittedBy { get; set; }

        /// <summary>
        /// Presence is tested with HasValue rather than "&lt; 1", so a stored 0 is still serialized
        /// and looked up.
        /// </summary>
        [Display(Name = "Report Confirmed By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReportConfirmedBy { get; set; }

        /// <summary>
        /// The dd-MMM-yyyy format applies only to display and editing; serialization calls
        /// DateTime.ToString() and so follows the current culture.
        /// </summary>
        [Required]
        [Display(Name = "Date Submitted")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime DateSubmitted { get; set; }

        /// <summary>
        /// A null or empty value is serialized as the marker "Notes=~" rather than being left out.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput keeps the value in a hidden form field, so it survives a round trip through
        /// an edit form.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        // Parameterless constructor.

        public ComplianceReported()
        {
        }

        // Other functions.

        public string _ModelName
        {
            get { return "ComplianceReported"; }
        }

        public string _TableName
        {
            get { return "tbComplianceReported"; }
        }

        /// <summary>
        /// The text ends with "EntryID = ", so callers must append the id, e.g. "...where EntryID =
        /// 7".
        /// </summary>
        public string _SelectSQL
        {
            get { return "Select * from vwComplianceReported where EntryID = "; }
        }

        public override string ToString()
        {
            // Turns "?" into "{" and "&" into "}", then drops pairs of double quotes. Example:
            // "?id=5&IsDeleted=False&#" becomes "{id=5}IsDeleted=False}#".
            return ToStringUrlParameters().Replace("?", "{").Replace("&", "}").Replace("\"\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so parents are nested. The order matters: "TXT~"
            // and "ISO~" are replaced before the lone "~", otherwise their tilde would be consumed
            // first. A null marker such as "Notes=~" ends as "Notes=\".
            return ToStringUrlParameters(withParents).Replace("?", "{")
                                                     .Replace("&", "}")
                                                     .Replace("TXT~", "")
                                                     .Replace("ISO~", "\\")
                                                     .Replace("~", "\\");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every emitted pair ends with "&" and the whole text ends with "#". An EntryID below
            // 1 leaves out the id pair. Parent keys are left out when absent; with withParents, a
            // present parent key is replaced by that parent's complete serialization, nested
            // "?...#" included.
            return "?"
                 + (EntryID < 1 ? "" : "id=" + EntryID.ToString() + "&")
                 + (ComplianceReportingFK < 1 ? "" : withParents ? "ComplianceReportingComplianceReportingFK=" + ComplianceReportingComplianceReportingFK.ToStringUrlParameters(withParents) + "&" : "ComplianceReportingFK=" + ComplianceReportingFK.ToString() + "&")
                 + (ReportSubmittedBy < 1 ? "" : withParents ? "NoncorporateReportSubmittedBy=" + NoncorporateReportSubmittedBy.ToStringUrlParameters(withParents) + "&" : "ReportSubmittedBy=" + ReportSubmittedBy.ToString() + "&")
                 + (!ReportConfirmedBy.HasValue ? "" : withParents ? "NoncorporateReportConfirmedBy=" + NoncorporateReportConfirmedBy.ToStringUrlParameters(withParents) + "&" : "ReportConfirmedBy=" + ReportConfirmedBy.ToString() + "&")
                 + "DateSubmitted=" + DateSubmitted.ToString() + "&"
                 + (string.IsNullOrEmpty(Notes) ? "Notes=~&" : "Notes=" + Notes + "&")
                 + (!CreatedBy.HasValue ? "CreatedBy=~&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                 + (!CreatedOn.HasValue ? "CreatedOn=~&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                 + (!UpdatedBy.HasValue ? "UpdatedBy=~&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                 + (!UpdatedOn.HasValue ? "UpdatedOn=~&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                 + "IsDeleted=" + IsDeleted.ToString() + "&"
                 + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                 + (string.IsNullOrEmpty(SysRef) ? "SysRef=~&" : "SysRef=" + SysRef + "&")
                 + "#";
        }

        public string ToStringUrl()
        {
            // Removes only the separators, so pairs run together: "id=5&Notes=~&" becomes
            // "id=5Notes=~".
            return ToStringUrlParameters().Replace("?", "")
                                          .Replace("#", "")
                                          .Replace("&", "");
        }

        /// <summary>
        /// The condition " and EntryID = &lt;id&gt;" is appended to the caller's filter, so the
        /// filter is placed in front of it. The collection is computed synchronously before the
        /// task is returned.
        /// </summary>
        public virtual async Task<ICollection<ComplianceReportedAttachment>> ComplianceReportedAttachmentComplianceReportedFKs(string sqlFilter = "")
        {
            // 1:M

            return DTO.ComplianceReportedAttachment_X(sqlFilter + " and EntryID = " + EntryID.ToString());
        }

        // Parent properties (belongs_to).

        [ForeignKey("ComplianceReportingFK")]
        [InverseProperty("ComplianceReportedComplianceReportingFKs")]
        public virtual ComplianceReporting ComplianceReportingComplianceReportingFK
        {
            // The query runs only when the key is at least 1, and the first matching row is
            // cached. If no row matches, null is stored, so the next access queries again because
            // "??" sees null.
            get { return ComplianceReportingFK >= 1 ? (_ComplianceReportingComplianceReportingFK ?? (_ComplianceReportingComplianceReportingFK = DTO.ComplianceReporting_X("SELECT * FROM tbComplianceReporting WHERE EntryID = " + ComplianceReportingFK.ToString()).FirstOrDefault())) : null; }
        }

        /// <summary>
        /// Backing cache for the parent; the getter fills it on first use.
        /// </summary>
        private ComplianceReporting _ComplianceReportingComplianceReportingFK;

        [ForeignKey("ReportSubmittedBy")]
        [InverseProperty("ComplianceReportedReportSubmittedBys")]
        public virtual Noncorporate NoncorporateReportSubmittedBy
        {
            // Same lazy load and cache as the compliance reporting parent, keyed on
            // ReportSubmittedBy.
            get { return ReportSubmittedBy >= 1 ? (_NoncorporateReportSubmittedBy ?? (_NoncorporateReportSubmittedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + ReportSubmittedBy.ToString()).FirstOrDefault())) : null; }
        }

        private Noncorporate _NoncorporateReportSubmittedBy;

        [ForeignKey("ReportConfirmedBy")]
        [InverseProperty("ComplianceReportedReportConfirmedBys")]
        public virtual Noncorporate NoncorporateReportConfirmedBy
        {
            // Keyed on HasValue, so a ReportConfirmedBy of 0 still issues a lookup.
            get { return ReportConfirmedBy.HasValue ? (_NoncorporateReportConfirmedBy ?? (_NoncorporateReportConfirmedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + ReportConfirmedBy.ToString()).FirstOrDefault())) : null; }
        }

        private Noncorporate _NoncorporateReportConfirmedBy;

        // Section - GetALL_WithPaging

        private static string _SysDataSP = "spComplianceReported_X";

        /// <summary>
        /// Static, so a value set here changes the procedure used by every later ALL and Row call
        /// in the process. Outside code can set it but not read it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The arguments are user id, session id, search, page number and page size. Example:
            // user 12, page 2, size 25 gives "exec spComplianceReported_X
            // 12,<session>,<search>,2,25". The invariant culture keeps the numbers free of
            // culture-specific formatting.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Passes no paging arguments and appends a filter on EntryID less than or equal to the
            // given id.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.GetSessionValue(Sessions.SessionID, "0") + "," + Utils.valNull(search) + " where EntryID <= " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Same call as RowFirst, but the filter is EntryID greater than or equal to the given
            // id.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.GetSessionValue(Sessions.SessionID, "0") + "," + Utils.valNull(search) + " where EntryID >= " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Filters on EntryID equal to the id given, so the caller passes the id of the row
            // wanted.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.GetSessionValue(Sessions.SessionID, "0") + "," + Utils.valNull(search) + " where EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Builds the same text as RowPrevious for the same arguments; the id passed selects
            // the row.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.GetSessionValue(Sessions.SessionID, "0") + "," + Utils.valNull(search) + " where EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Has no mapping or display attributes and is left out of every serialization method
        /// above.
        /// </summary>
        public string ResponsibleBody { get; set; }
    }
}
