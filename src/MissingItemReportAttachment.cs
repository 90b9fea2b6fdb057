/*
 * Maps one row of dbo.tbMissingItemReportAttachment to an entity whose data-annotation attributes
 * drive validation and display. ToStringUrlParameters is the only serializer: ToString,
 * ToStringJson and ToStringUrl all run character replacements over its output, so changing its
 * separators changes all three. The two navigation properties load their parent rows through DTO
 * queries keyed by the foreign-key values on first read, then cache them in private fields. The
 * static methods only build EXEC statements for the stored procedure named by SysDataSP, taking
 * the user and session identifiers from the session; they run nothing themselves.
 */
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{  
    using System;
    
    [Table("tbMissingItemReportAttachment", Schema = "dbo")]
    public class MissingItemReportAttachment
    {
        /// <summary>
        /// Caches for the lazily loaded parents. They start null, are filled on the first read of
        /// the matching navigation property, and are then reused for this instance's lifetime, even
        /// if the key property changes later.
        /// </summary>
        private MissingItemReport _missingItemReport;
        private MissingItemReportAttachmentType _attachmentType;

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute names the navigation property
        /// MissingItemReportMissingItemReportFK. A value below 1 means "no parent" to both the
        /// serializer and that property.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("MissingItemReportMissingItemReportFK")]
        [Display(Name = "Missing Item Report")]
        [Required]
        public int MissingItemReportFK { get; set; }

        [Display(Name = "Filename")]
        [Required]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// Base64Data is not in _SelectSQL and ToStringUrlParameters never emits it, so it holds a
        /// value only when code sets it directly.
        /// </summary>
        public string Base64Data { get; set; }

        public string _ModelName
        {
            get { return "MissingItemReportAttachment_SQLBulider"; }
        }
        
        public string _TableName
        {
            get { return "tbMissingItemReportAttachment"; }
        }
        
        /// <summary>
        /// Selects every mapped column except SysRowVersion, SysRef and Base64Data.
        /// </summary>
        public string _SelectSQL
        {
            get { return @"SELECT     EntryID, MissingItemReportFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, 
                         IsDeleted
FROM            dbo.tbMissingItemReportAttachment"; }
        }               
        /// <summary>
        /// Drops the leading '?', turns each '&amp;' into '/' and removes '=', so
        /// "&amp;EntryID=5&amp;" becomes "/EntryID5/". The trailing ']' stays, and empty fields
        /// leave runs of slashes.
        /// </summary>
        public override string ToString()
        {            
            return ToStringUrlParameters().Replace("?", "")
                .Replace("&", "/")
                .Replace("=", "");
        }
          
        /// <summary>
        /// Unlike ToStringUrlParameters, this defaults withParents to true, so parent rows are
        /// loaded and embedded as bracketed blocks before the replacements run.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {                      
            return ToStringUrlParameters(withParents).Replace("?", "")
                .Replace("&", "/")
                .Replace("][", ",") // to account for nested json objects
                .Replace("[&", "[") // to remove starting ampersand where it is also the first param
                .Replace("&]", "]"); // to remove closing ampersand where it is also the last param
        }
        
        /// <summary>
        /// Each field adds a fixed segment: "&amp;Name=value&amp;" when set, or a lone '&amp;' when
        /// empty, so the output keeps a stable shape with doubled separators. The two foreign keys
        /// differ: when unset they add nothing, and with withParents true they embed the parent's
        /// own parameter string inside '[...]', which loads the parent through the navigation
        /// property. The closing ']' is always appended, so a nested block ends correctly.
        /// IsDeleted is written as "True" or "False".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return 
                "?" +
                (EntryID < 1 ? "&" : "&EntryID=" + EntryID + "&") +
                (MissingItemReportFK < 1 ? "" : withParents 
                    ? "&MissingItemReportMissingItemReportFK=[" + MissingItemReportMissingItemReportFK.ToStringUrlParameters(withParents) + "]" 
                    : "&MissingItemReportFK=" + MissingItemReportFK+ "&" ) +
                (string.IsNullOrEmpty(Filename) ? "&" : "&Filename=" + Filename+ "&" ) +
                (!FileSize.HasValue ? "&" : "&FileSize=" + FileSize+ "&" ) +
                (string.IsNullOrEmpty(MimeType) ? "&" : "&MimeType=" + MimeType+ "&" ) +
                (string.IsNullOrEmpty(Notes) ? "&" : "&Notes=" + Notes+ "&" ) +
                (!AttachmentType.HasValue ? "" : withParents 
                    ? "&MissingItemReportAttachmentTypeAttachmentType=[" + MissingItemReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "]" 
                    : "&AttachmentType=" + AttachmentType+ "&" ) +
                (!CreatedBy.HasValue ? "&" : "&CreatedBy=" + CreatedBy+ "&" ) +
                (!CreatedOn.HasValue ? "&" : "&CreatedOn=" + CreatedOn+ "&" ) +
                (!UpdatedBy.HasValue ? "&" : "&UpdatedBy=" + UpdatedBy+ "&" ) +
                (!UpdatedOn.HasValue ? "&" : "&UpdatedOn=" + UpdatedOn+ "&" ) +
                "&IsDeleted=" + IsDeleted +
                "&SysRowVersion=" + SysRowVersion +
                "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "]"; 
        }   
        
        /// <summary>
        /// Strips '?', ']' and every '&amp;', leaving name=value pairs run together. For example,
        /// EntryID 5, MissingItemReportFK 0, Filename "a.pdf", no nullable values, IsDeleted false
        /// and SysRowVersion 7 give "EntryID=5Filename=a.pdfIsDeleted=FalseSysRowVersion=7".
        /// </summary>
        public string ToStringUrl()
        {           
            return ToStringUrlParameters().Replace("?", "")
                .Replace("]", "")
                .Replace("&", "");
        }         

        /// <summary>
        /// Returns null without querying when MissingItemReportFK is below 1; otherwise it looks
        /// the parent up by EntryID on first read and caches it. If no row matches, FirstOrDefault
        /// yields null, nothing is cached, and every later read queries again.
        /// </summary>
        [ForeignKey("MissingItemReportFK")]
        [InverseProperty("MissingItemReportAttachmentMissingItemReportFKs")]
        public virtual MissingItemReport MissingItemReportMissingItemReportFK
        {
            get
            {
                return (MissingItemReportFK < 1 ? null :
                     _missingItemReport ?? (_missingItemReport = DTO.MissingItemReport_X("SELECT * FROM tbMissingItemReport WHERE EntryID=" + MissingItemReportFK).FirstOrDefault()));
            }
        }

        /// <summary>
        /// Uses the same lazy pattern as the report parent, keyed on AttachmentType: null when it
        /// has no value, otherwise loaded once and kept in _attachmentType.
        /// </summary>
        [ForeignKey("AttachmentType")]
        [InverseProperty("MissingItemReportAttachmentAttachmentTypes")]
        public virtual MissingItemReportAttachmentType MissingItemReportAttachmentTypeAttachmentType
        {
            get
            {
                return (!AttachmentType.HasValue ? null :
                     _attachmentType ?? (_attachmentType = DTO.MissingItemReportAttachmentType_X("SELECT * FROM tbMissingItemReportAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault()));
            }
        }

        /// <summary>
        /// Static with a private getter, so assigning it sends every later ALL and Row call in the
        /// process to another procedure name, while outside code cannot read it back.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        private static string _SysDataSP = "dsp_MissingItemReportAttachment";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " 'ALL'," +
                 Utils.GetSessionValue(Sessions.UserEntryID) + ", " +  
                 Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +  
                 "@Search=" + Utils.valNull(search) + ", " +  
                 "@PageNo='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "', " +  
                 "@PageSize='" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ROWFIRST'," +
                 Utils.GetSessionValue(Sessions.UserEntryID) + ", " +  
                 Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +  
                 "@Search=" + Utils.valNull(search) + ", " +  
                 "@ID='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
                
        /// <summary>
        /// Mode 'ROWLAST'; the arguments match RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ROWLAST'," +
                 Utils.GetSessionValue(Sessions.UserEntryID) + ", " +  
                 Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +  
                 "@Search=" + Utils.valNull(search) + ", " +   
                 "@ID='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
                
        /// <summary>
        /// Mode 'ROWPREVIOUS'; id is the record to step back from.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ROWPREVIOUS'," +
                 Utils.GetSessionValue(Sessions.UserEntryID) + ", " +  
                 Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +  
                 "@Search=" + Utils.valNull(search) + ", " +  
                  "@ID='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// Mode 'ROWNEXT'; id is the record to step forward from.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ROWNEXT'," +
                 Utils.GetSessionValue(Sessions.UserEntryID) + ", " +  
                 Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +  
                 "@Search=" + Utils.valNull(search) + ", " +  
                  "@ID='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
    }
}
