using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps to dbo.tbTaxAuditAttachment. The parent links below are loaded lazily through DTO
    /// calls, not through the entity graph.
    /// </summary>
    [Table("tbTaxAuditAttachment", Schema = "dbo")]
    public partial class TaxAuditAttachment
    {
        public TaxAuditAttachment()
        {
        }

        /// <summary>
        /// This is static, so one value is shared by every instance and every request. Assigning
        /// SysDataSP changes the procedure used by all later ALL and Row* URLs.
        /// </summary>
        private static string _SysDataSP = "sp_tbTaxAuditAttachment_Data";

        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public Int32 EntryID { get; set; }

        [ForeignKey("TaxAuditTaxAuditFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Tax Audit")]
        [Required]
        public Int32 TaxAuditFK { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Required]
        public String Filename { get; set; }
        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? FileSize { get; set; }
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public String MimeType { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public String Notes { get; set; }
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? AttachmentType { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public String SysRef { get; set; }

        public string _ModelName { get { return "TaxAuditAttachment"; } }
        public string _TableName { get { return "tbTaxAuditAttachment"; } }
        public string _SelectSQL { get { return "select * from [tbTaxAuditAttachment]"; } }
        public override string ToString()
        {
            // The leading "&" becomes "%26" and any "?" is dropped. For example,
            // "&EntryID=5&IsDeleted=False&SysRowVersion=0&" becomes
            // "%26EntryID=5%26IsDeleted=False%26SysRowVersion=0%26".
            return ToStringUrlParameters(false).Replace(" ", "%20").Replace("&", "%26").Replace("?", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // This defaults to withParents = true, so calling it loads both parents with a query
            // each. "\n" is replaced before "\r" is removed, so "\r\n" comes out as one "%0D%0A".
            return ToStringUrlParameters(withParents).Replace(" ", "%20").Replace("&", "%26").Replace("\"", "\\\"").Replace("\n", "%0D%0A").Replace("\r", "");
        }
        /// <summary>
        /// The output always starts with "&amp;" and every emitted field ends with "&amp;".
        /// IsDeleted and SysRowVersion are always present. EntryID and TaxAuditFK below 1 are
        /// omitted, and so are null or empty values. Dates use the current culture. With
        /// withParents, the parent's own string is nested in place of the key.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
            "&" +
            (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") +
                (this.TaxAuditFK < 1 ? "" : !withParents ? "TaxAuditFK=" + this.TaxAuditFK.ToString() + "&" : "TaxAuditTaxAuditFK=" + TaxAuditTaxAuditFK.ToStringUrlParameters(withParents) + "&") +
                (string.IsNullOrEmpty(this.Filename) ? "" : "Filename=" + this.Filename + "&") +
                (!this.FileSize.HasValue ? "" : "FileSize=" + this.FileSize.ToString() + "&") +
                (string.IsNullOrEmpty(this.MimeType) ? "" : "MimeType=" + this.MimeType + "&") +
                (string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&") +
                (!this.AttachmentType.HasValue ? "" : !withParents ? "AttachmentType=" + this.AttachmentType.ToString() + "&" : "TaxAuditAttachmentTypeAttachmentType=" + TaxAuditAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&") +
                (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
                (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
                (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
                "IsDeleted=" +
                this.IsDeleted +
                "&" +
                "SysRowVersion=" + this.SysRowVersion + "&" +
                (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") +
                ""
                ;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("?", "");
        }

        // Records -----------------------------
        #if REPEAT // built in TaxAuditAttachment.cs
        [ForeignKey("TaxAuditFK")]
        [InverseProperty("TaxAuditAttachmentTaxAuditFKs")]
        public virtual TaxAudit TaxAuditTaxAuditFK { get { return this.TaxAuditFK < 1 ? null : this._AsTaxAudit ?? (this._AsTaxAudit = DTO.TaxAudit_X("SELECT * FROM tbTaxAudit WHERE EntryID =" + this.TaxAuditFK).FirstOrDefault()); } }
        #endif
        /// <summary>
        /// The first read runs DTO.TaxAudit_X with "EntryID =" plus the key and keeps element [0].
        /// A key below 1 returns null without a query. After that the cached parent is returned,
        /// even if TaxAuditFK is changed later.
        /// </summary>
        private TaxAudit _AsTaxAudit;

        /// <summary>
        /// Only null skips the lookup here. Unlike TaxAuditFK, a value of 0 or less still queries.
        /// </summary>
        #if REPEAT // built in TaxAuditAttachment.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("TaxAuditAttachmentAttachmentTypes")]
        public virtual TaxAuditAttachmentType TaxAuditAttachmentTypeAttachmentType { get { return this.AttachmentType == null ? null : this._AsTaxAuditAttachmentType ?? (this._AsTaxAuditAttachmentType = DTO.TaxAuditAttachmentType_X("SELECT * FROM tbTaxAuditAttachmentType WHERE EntryID =" + this.AttachmentType).FirstOrDefault()); } }
        #endif
        private TaxAuditAttachmentType _AsTaxAuditAttachmentType;

        public string Base64Data { get; set; }

        /// <summary>
        /// The setter is public but the getter is private, so callers can redirect the procedure
        /// but cannot read it back.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// The user and session come from the current session. Paging numbers use the invariant
        /// culture, and the default is page 1 of 25. Row* sends navRow first, last, previous or
        /// next relative to the given id.
        /// </summary>
        #if REPEAT // built in TaxAuditAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "/api/data?sp=" + SysDataSP + "&userLogin=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sessionId=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); } public static string RowFirst(int id, string search = "") { return "/api/data?sp=" + SysDataSP + "&userLogin=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sessionId=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&navRow=first&ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); } public static string RowLast(int id, string search = "") { return "/api/data?sp=" + SysDataSP + "&userLogin=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sessionId=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&navRow=last&ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); } public static string RowPrevious(int id, string search = "") { return "/api/data?sp=" + SysDataSP + "&userLogin=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sessionId=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&navRow=previous&ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); } public static string RowNext(int id, string search = "") { return "/api/data?sp=" + SysDataSP + "&userLogin=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sessionId=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&navRow=next&ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif


    }
}
