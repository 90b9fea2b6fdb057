/*
 * Maps one row of dbo.tbComplianceReporting to a model that carries validation and display
 * attributes, and builds command text for a stored procedure whose name is held in a static field.
 * The parent properties load the linked ComplianceReport and Corporate through DTO the first time
 * they are read and keep them in private fields. The child ComplianceReported rows are queried
 * again on every call. The ToString methods all start from ToStringUrlParameters and then rewrite
 * its "<br />" separators. A second class turns a form's range bounds into a SEARCH command.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbComplianceReporting", Schema = "dbo")]
    public class ComplianceReporting
    {
        public ComplianceReporting() { }

        /// <summary>
        /// This static field is shared by every instance and request, so the setter changes it for
        /// the whole process. Because the getter is private, outside code can assign the name but
        /// cannot read it back.
        /// </summary>
        private static string _SysDataSP = "Xxx1";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// The command text is only returned, never run. Its arguments are the mode, the session
        /// user and session id, the search text, and the paging values. The numbers are formatted
        /// with the invariant culture, so pageNo 2 and pageSize 25 always end the text as ", 2, 25"
        /// with no culture-specific digits or separators.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "EXEC " + SysDataSP + " 'ALL', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture); }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same text and differ only in the
        /// mode literal. The id is the current row that the procedure moves from.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        { return "EXEC " + SysDataSP + " 'FIRST', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "")
        { return "EXEC " + SysDataSP + " 'LAST', "  + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "")
        { return "EXEC " + SysDataSP + " 'PREV', "  + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "")
        { return "EXEC " + SysDataSP + " 'NEXT', "  + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture); }
                
        // Properties

        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// A value below 1 makes ComplianceReportComplianceReportFK return null without querying,
        /// and ToStringUrlParameters leaves the field out.
        /// </summary>
        [Required]
        [Display(Name = "Compliance Report")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("ComplianceReportComplianceReportFK")]
        public int ComplianceReportFK { get; set; }

        /// <summary>
        /// This follows the same rule as ComplianceReportFK: a value below 1 means there is no
        /// CorporateRequestedFrom and the field is left out of ToStringUrlParameters.
        /// </summary>
        [Required]
        [Display(Name = "Requested From")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int RequestedFrom { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// ToStringUrlParameters always emits SysRowVersion, even when it is zero.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        
        // Tables this table depends on

        [InverseProperty("ComplianceReportingComplianceReportFKs")]
        [ForeignKey("ComplianceReportFK")]
        public virtual ComplianceReport ComplianceReportComplianceReportFK 
		{
			// The ?? returns the cached parent, or else runs the query and stores its first row.
			// If no row matches, FirstOrDefault gives null, nothing is cached, and the next read
			// queries again. Changing ComplianceReportFK after a successful read keeps returning
			// the old cached parent.
			get { return ComplianceReportFK < 1 ? null : _ComplianceReportComplianceReportFK ?? (_ComplianceReportComplianceReportFK = DTO.ComplianceReport_X("SELECT * FROM tbComplianceReport WHERE EntryID=" + ComplianceReportFK).FirstOrDefault()); }
		}
		private ComplianceReport _ComplianceReportComplianceReportFK;

        [InverseProperty("ComplianceReportingRequestedFroms")]
        [ForeignKey("RequestedFrom")]
        public virtual Corporate CorporateRequestedFrom 
		{
			// This uses the same lazy load and cache as the ComplianceReport parent, keyed on
			// RequestedFrom.
			get { return RequestedFrom < 1 ? null : _CorporateRequestedFrom ?? (_CorporateRequestedFrom = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + RequestedFrom).FirstOrDefault()); }
		}
		private Corporate _CorporateRequestedFrom;
        
                
        // Tables dependeing on this table
        
        public virtual async Task<ICollection<ComplianceReported>> ComplianceReportedComplianceReportingFKs(string sqlFilter = "")
		{
			// A non-blank filter is trimmed and added with AND. For example, EntryID 7 with filter
			// "IsDeleted=0" gives "...WHERE ComplianceReportingFK=7 AND IsDeleted=0". A null
			// filter throws at Trim. A null result becomes an empty Collection, so callers can
			// enumerate the return value without a null check.
			return (ICollection<ComplianceReported>)await DTO.ComplianceReported("SELECT * FROM tbComplianceReported WHERE ComplianceReportingFK=" + EntryID + (sqlFilter.Trim().Length == 0 ? "" : " AND " + sqlFilter.Trim())) ?? new Collection<ComplianceReported>();
		}
                

        public string _ModelName => "ComplianceReporting";
        public string _TableName => "tbComplianceReporting";
        /// <summary>
        /// TOP 100 caps the rows, and with no WHERE clause, rows marked IsDeleted are included too.
        /// </summary>
        public string _SelectSQL => "SELECT TOP 100 tbComplianceReporting.EntryID, tbComplianceReporting.ComplianceReportFK, tbComplianceReporting.RequestedFrom, tbComplianceReporting.Notes, tbComplianceReporting.CreatedBy, tbComplianceReporting.CreatedOn, tbComplianceReporting.UpdatedBy, tbComplianceReporting.UpdatedOn, tbComplianceReporting.IsDeleted, tbComplianceReporting.SysRowVersion, tbComplianceReporting.SysRef FROM tbComplianceReporting";

        public override string ToString()
        {
            // Decodes "&amp;", turns each separator into "|" and removes every "null" substring,
            // including any inside Notes or SysRef.
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("<br />", "|").Replace("null", "");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so parent rows are expanded. Existing double
            // quotes are escaped before "<!--quote-->" markers become real quotes, so the marker
            // quotes stay unescaped. For example, Notes=a"b becomes Notes=a\"b|.
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("<br />", "|").Replace("\"", "\\\"").Replace("&", ",").Replace("<!--quote-->", "\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each present field becomes name=value followed by "<br />". With withParents, the
            // parent's own string is nested in place of the key, and a parent that was not found
            // is null, so the call throws. For example, EntryID 5, ComplianceReportFK 3,
            // RequestedFrom 0, no parents gives "EntryID=5<br />ComplianceReportFK=3<br
            // />IsDeleted=False<br />SysRowVersion=...". Dates use the current culture's default
            // format.
            return (EntryID < 1 ? "" : "EntryID=" + EntryID + "<br />") + 
            (ComplianceReportFK < 1 ? "" : (withParents ? "ComplianceReportComplianceReportFK=" + ComplianceReportComplianceReportFK.ToStringUrlParameters(withParents) + "<br />": "ComplianceReportFK=" + ComplianceReportFK + "<br />")) + 
            (RequestedFrom < 1 ? "" : (withParents ? "CorporateRequestedFrom=" + CorporateRequestedFrom.ToStringUrlParameters(withParents) + "<br />": "RequestedFrom=" + RequestedFrom + "<br />")) + 
            (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "<br />") + 
            (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "<br />") + 
            (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "<br />") + 
            (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "<br />") + 
            (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "<br />") + 
            "IsDeleted=" + IsDeleted + "<br />" + 
            "SysRowVersion=" + SysRowVersion + "<br />" + 
            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "<br />") + 
            "";
        }
        
        public string ToStringUrl()
        {
            // The separators are dropped rather than replaced, so the pairs run together, as in
            // "EntryID=5ComplianceReportFK=3...". "&amp;" is removed outright instead of being
            // decoded.
            return ToStringUrlParameters().Replace("|", "").Replace("&amp;", "").Replace("<br />", "");
        }
        
        /// <summary>
        /// Attachment is not part of _SelectSQL or any ToString output.
        /// </summary>
        public string Attachment { get; set; }
    }

    /// <summary>
    /// Excluding SysDataSP from binding stops request values from setting the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ComplianceReporting_Search
    {
        private static string _SysDataSP = "Xxx1";
        /// <summary>
        /// Each instance copies the static default when it is constructed, so a change here affects
        /// only that search object.
        /// </summary>
        public string SysDataSP { private get; set; } = _SysDataSP;

        public string Search()
        {
            // The arguments go in a fixed order, which the procedure's parameters must match:
            // user, session, then lower and upper bounds for EntryID, ComplianceReportFK and
            // RequestedFrom, then Notes_1. An empty bound passes through ?.ToString() as null.
            return 
            "EXEC " + SysDataSP + " 'SEARCH', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
            ", " + Utils.valNull(EntryID_1?.ToString(), true) + 
            ", " + Utils.valNull(EntryID_2?.ToString(), true) + 
            ", " + Utils.valNull(ComplianceReportFK_1?.ToString(), true) + 
            ", " + Utils.valNull(ComplianceReportFK_2?.ToString(), true) + 
            ", " + Utils.valNull(RequestedFrom_1?.ToString(), true) + 
            ", " + Utils.valNull(RequestedFrom_2?.ToString(), true) + 
            ", " + Utils.valNull(Notes_1) + "";
        }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
    
        [Display(Name = "ComplianceReportFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ComplianceReportFK_1 { get; set; }
    
        [Display(Name = "RequestedFrom")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RequestedFrom_1 { get; set; }
    
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }
    
        /// <summary>
        /// This rejects an upper bound below the lower one. For example, EntryID_1 10 with
        /// EntryID_2 5 fails validation before Search builds any text.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
    
        [Display(Name = "ComplianceReportFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ComplianceReportFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ComplianceReportFK_2 { get; set; }
    
        [Display(Name = "RequestedFrom")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "RequestedFrom_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? RequestedFrom_2 { get; set; }
    
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

    }

}
