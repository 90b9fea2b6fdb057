/*
 * Entity model for one hearing attachment row, mapped to dbo.tbCaseHearingAttachment, with
 * validation and display attributes. ToStringUrlParameters is the core serializer, and ToString,
 * ToStringJson and ToStringUrl each post-process its output. Two navigation properties load the
 * parent hearing and the attachment type on first read and cache them in private fields. Static
 * methods build exec text for paging and row navigation against one shared procedure name that can
 * be replaced.
 */
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{    
	[System.ComponentModel.DataAnnotations.Schema.Table("tbCaseHearingAttachment", Schema = "dbo")]
    public class CaseHearingAttachment
	{	
    	[System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        [Key]
    	[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
    		      	
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
    					
        /// <summary>
        /// The ForeignKey names the navigation property CaseHearingCaseHearingFK; the serializer
        /// and that getter treat values below 1 as having no parent.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Case Hearing")]
        [ForeignKey("CaseHearingCaseHearingFK")]
        [System.ComponentModel.DataAnnotations.Required]
        	
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CaseHearingFK { get; set; }
    				[System.ComponentModel.DataAnnotations.Required]
        				
    [System.ComponentModel.DataAnnotations.MaxLength(250)]
    [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.MultilineText)]

		[System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
        				
        public string Filename { get; set; }
    					
        [System.ComponentModel.DataAnnotations.Display(Name = "File Size")]
        	
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }
    				[System.ComponentModel.DataAnnotations.Display(Name = "Mime Type")]
        				
    [System.ComponentModel.DataAnnotations.MaxLength(150)]

        public string MimeType { get; set; }
    				[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        				
    [System.ComponentModel.DataAnnotations.MaxLength(150)]

        public string Notes { get; set; }
    					
        [System.ComponentModel.DataAnnotations.Display(Name = "Attachment Type")]
        	
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }
    					
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        	
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
    				[System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        				
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? CreatedOn { get; set; }
    					
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        	
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
    				[System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        				
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? UpdatedOn { get; set; }
    				[System.ComponentModel.DataAnnotations.Required]
    			[System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
    				
        public bool IsDeleted { get; set; }
    					/// <summary>
    					/// Rendered as a hidden form field; the serializer always writes it, even
    					/// when it is zero.
    					/// </summary>
    					[System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        	
        public long SysRowVersion { get; set; }
    			[System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        				
    [System.ComponentModel.DataAnnotations.MaxLength(150)]

        public string SysRef { get; set; }
    			/// <summary>
    			/// None of the text forms below include this value.
    			/// </summary>
    			public string Base64Data { get; set; }
    	/// <summary>
    	/// Constant names returned regardless of instance state; both give the same text.
    	/// </summary>
    	public string _ModelName { get { return "CaseHearingAttachment"; } }

		public string _TableName { get { return "CaseHearingAttachment"; } }

        public string _SelectSQL
        {
            get
            {
                return "exec [pcCaseHearingAttachment_SEL] @EntryID";
            }
        }

		
		/// <summary>
		/// Escapes single quotes, turns &amp; into %26 and removes every backslash-quote pair; for
		/// example, Notes "A&amp;B" becomes "Notes=A%26B" followed by a backslash.
		/// </summary>
		override public string ToString()
        {
            return ToStringUrlParameters(false).Replace("'", "\\'").Replace("&", "%26").Replace("\\\"", "");
        }

		/// <summary>
		/// Parents are included by default, so nested objects appear as "Name":{...}; double quotes
		/// and carriage returns are escaped, and line feeds become spaces so the result stays on
		/// one line.
		/// </summary>
		public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("'", "\\'").Replace("&", "%26").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", " ");
        }
		
		/// <summary>
		/// The output always starts with the literal "entryId=". Each present field is then
		/// appended as Name=value with a trailing backslash, and null, empty or below-1 fields are
		/// skipped. IsDeleted and sysRowVersion are always written, and a final backslash closes
		/// the text. For example, EntryID 7, CaseHearingFK 3, IsDeleted false, SysRowVersion 0 and
		/// everything else null gives
		/// "entryId=EntryID=7\CaseHearingFK=3\IsDeleted=False\sysRowVersion=0\\". Dates use the
		/// current culture's default DateTime format, not dd-MMM-yyyy. When withParents is true,
		/// each parent is read through its navigation property, which may run a query.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
        {
            return
                 "entryId=" + (EntryID < 1 ? "" : "EntryID=" + this.EntryID + "\\")
                 + (this.CaseHearingFK < 1 ? "" : (!withParents ? "CaseHearingFK=" + this.CaseHearingFK + "\\" : "\"CaseHearingCaseHearingFK\":{" + this.CaseHearingCaseHearingFK.ToStringUrlParameters(withParents) + "}"))
                 + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "\\")
                 + (FileSize == null ? "" : "FileSize=" + FileSize + "\\")
                 + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "\\")
                 + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "\\")
                 + (this.AttachmentType == null ? "" : (withParents? "\"CaseHearingAttachmentTypeAttachmentType\":{" + CaseHearingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}": "AttachmentType=" + this.AttachmentType + "\\"))
                 + (this.CreatedBy == null ? ""        : "CreatedBy=" + this.CreatedBy + "\\")
                 + (this.CreatedOn == null ? ""        : "CreatedOn=" + this.CreatedOn + "\\")
                 + (this.UpdatedBy == null ? ""        : "UpdatedBy=" + this.UpdatedBy + "\\")
                 + (this.UpdatedOn == null ? ""        : "UpdatedOn=" + this.UpdatedOn + "\\")
                 + ("IsDeleted=" +this.IsDeleted + "\\")
                 + ("sysRowVersion=" +this.SysRowVersion + "\\")
                 + (string.IsNullOrEmpty(SysRef) ? ""        : "SysRef=" + SysRef + "\\")
                 + "\\"
            ;
        }         
		
        /// <summary>
        /// Strips the "entryId=" prefix, every backslash and every ampersand; the example above
        /// becomes "EntryID=7CaseHearingFK=3IsDeleted=FalsesysRowVersion=0".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("entryId=", "").Replace("\\", "").Replace("&", "");
        }

        /// <summary>
        /// Lazy-load caches for the two navigation properties; nothing clears them, so a changed
        /// key keeps returning the object loaded first.
        /// </summary>
        private ErpWeb.Services.Models.CaseHearing _CaseHearingFK;
        private ErpWeb.Services.Models.CaseHearingAttachmentType _AttachmentType;
           
		[ForeignKey("CaseHearingFK")]
        [InverseProperty("CaseHearingAttachmentCaseHearingFKs")]
        public virtual ErpWeb.Services.Models.CaseHearing CaseHearingCaseHearingFK
         {
            get
            {
                // On first read this runs DTO.CaseHearing_X with a select by EntryID and keeps the
                // first row. If nothing is found, null is stored, so every later read queries
                // again.
                return CaseHearingFK < 1 ? null : (_CaseHearingFK ?? (_CaseHearingFK = ErpWeb.Services.Models.DTO.CaseHearing_X("SELECT * FROM tbCaseHearing WHERE EntryID=" + this.CaseHearingFK).FirstOrDefault()));
            }
        }

		[ForeignKey("AttachmentType")]
        [InverseProperty("CaseHearingAttachmentAttachmentTypes")]
        public virtual ErpWeb.Services.Models.CaseHearingAttachmentType CaseHearingAttachmentTypeAttachmentType
         {
            get
            {
                // Works like the hearing getter, but is keyed on the nullable AttachmentType; null
                // means no query at all.
                return AttachmentType == null ? null : (_AttachmentType ?? (_AttachmentType = ErpWeb.Services.Models.DTO.CaseHearingAttachmentType_X("SELECT * FROM tbCaseHearingAttachmentType WHERE EntryID=" + this.AttachmentType).FirstOrDefault()));
            }
        }
               	
    	/// <summary>
    	/// Static, so one name is shared by every instance and every caller in the process;
    	/// assigning it changes all later ALL and Row* calls.
    	/// </summary>
    	static string _SysDataSP = "[caseHearingAttachmentGet]";
        public static string SysDataSP 
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }
        /// <summary>
        /// Builds the paged list call; pageNo and pageSize are formatted with the invariant
        /// culture, so the digits never pick up culture-specific separators.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + @" @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))                 + @", @search = " + Utils.valNull(search) + @", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)				;
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))                 + @", @search = " + Utils.valNull(search) + @", @entryId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))                 + @", @search = " + Utils.valNull(search) + @", @last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))                 + @", @search = " + Utils.valNull(search) + @", @previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))                 + @", @search = " + Utils.valNull(search) + @", @next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
		
    }
}
