using System.Linq;
using System;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbBilledPropertyAttachment", Schema = "dbo")]
    public partial class BilledPropertyAttachment
    {
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        /// <summary>
        /// Column name is BilledPropertyFK
        /// Conceptual reference name is BilledPropertyBilledPropertyFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("BilledPropertyBilledPropertyFK")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Billed Property")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int BilledPropertyFK { get; set; }

        /// <summary>
        /// Column name is Filename
        /// Conceptual reference name is Filename
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Filename { get; set; }

        /// <summary>
        /// Column name is FileSize
        /// Conceptual reference name is FileSize
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "File Size")]
        public int? FileSize { get; set; }

        /// <summary>
        /// Column name is MimeType
        /// Conceptual reference name is MimeType
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        /// <summary>
        /// Column name is Notes
        /// Conceptual reference name is Notes
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes { get; set; }

        /// <summary>
        /// Column name is AttachmentType
        /// Conceptual reference name is AttachmentType
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }

        /// <summary>
        /// Column name is CreatedBy
        /// Conceptual reference name is CreatedBy
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Column name is CreatedOn
        /// Conceptual reference name is CreatedOn
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Column name is UpdatedBy
        /// Conceptual reference name is UpdatedBy
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Column name is UpdatedOn
        /// Conceptual reference name is UpdatedOn
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Column name is IsDeleted
        /// Conceptual reference name is IsDeleted
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Column name is SysRowVersion
        /// Conceptual reference name is SysRowVersion
        /// </summary>
        [System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Column name is SysRef
        /// Conceptual reference name is SysRef
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        public string _ModelName
        {
            get
            {
                return GetType().Name;
            }
        }

        public string _TableName
        {
            get
            {
                return "tbBilledPropertyAttachment";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "select x.* from [dbo].[tbBilledPropertyAttachment] x";
            }
        }

        #if REPEAT // built in BilledPropertyAttachment.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", " = ");
        }
        #endif

        #if REPEAT // built in BilledPropertyAttachment.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            string s = "?";
            s = s + (EntryID < 1 ? "" : "&id=" + EntryID.ToString() + "");
            s = s + (BilledPropertyFK < 1 ? "" : (withParents ? "&BilledPropertyBilledPropertyFK=" + BilledPropertyBilledPropertyFK.ToStringUrlParameters(withParents) + "" : "&BilledPropertyFK=" + BilledPropertyFK.ToString() + ""));
            s = s + (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "");
            s = s + (FileSize.HasValue ? "&FileSize=" + FileSize.ToString() + "" : "");
            s = s + (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "");
            s = s + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "");
            s = s + (AttachmentType == null ? "" : (withParents ? "&BilledPropertyAttachmentTypeAttachmentType=" + BilledPropertyAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + AttachmentType.ToString() + ""));
            s = s + (CreatedBy.HasValue ? "&CreatedBy=" + CreatedBy.ToString() + "" : "");
            s = s + (CreatedOn.HasValue ? "&CreatedOn=" + CreatedOn.ToString() + "" : "");
            s = s + (UpdatedBy.HasValue ? "&UpdatedBy=" + UpdatedBy.ToString() + "" : "");
            s = s + (UpdatedOn.HasValue ? "&UpdatedOn=" + UpdatedOn.ToString() + "" : "");
            s = s + "&IsDeleted=" + IsDeleted.ToString();
            s = s + "&SysRowVersion=" + SysRowVersion.ToString() + "";
            s = s + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "");
            s = s + "&";
            return s;
        }

        #if REPEAT // built in BilledPropertyAttachment.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif

        private BilledProperty BilledPropertyBilledPropertyFK_Backing;
        #if REPEAT // built in BilledPropertyAttachment.cs
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BilledPropertyAttachmentBilledPropertyFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("BilledPropertyFK")]
        public virtual BilledProperty BilledPropertyBilledPropertyFK
        {
            get
            {
                return this.BilledPropertyFK < 1 ? null : this.BilledPropertyBilledPropertyFK_Backing ?? (this.BilledPropertyBilledPropertyFK_Backing = DTO.BilledProperty_X("SELECT * FROM tbBilledProperty WHERE EntryID = " + this.BilledPropertyFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        private BilledPropertyAttachmentType BilledPropertyAttachmentTypeAttachmentType_Backing;
        #if REPEAT // built in BilledPropertyAttachment.cs
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BilledPropertyAttachmentAttachmentTypes")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("AttachmentType")]
        public virtual BilledPropertyAttachmentType BilledPropertyAttachmentTypeAttachmentType
        {
            get
            {
                return !this.AttachmentType.HasValue ? null : this.BilledPropertyAttachmentTypeAttachmentType_Backing ?? (this.BilledPropertyAttachmentTypeAttachmentType_Backing = DTO.BilledPropertyAttachmentType_X("SELECT * FROM tbBilledPropertyAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault());
            }
        }
        #endif

        private static string sysDataSP = "[dbo].[spBilledPropertyAttachment]";
        public static string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        #if REPEAT // built in BilledPropertyAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + BilledPropertyAttachment.SysDataSP + " @userEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search = " + MyCode.Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BilledPropertyAttachment.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + BilledPropertyAttachment.SysDataSP + " @userEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search = " + MyCode.Utils.valNull(search) + ", @firstRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BilledPropertyAttachment.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + BilledPropertyAttachment.SysDataSP + " @userEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search = " + MyCode.Utils.valNull(search) + ", @lastRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BilledPropertyAttachment.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + BilledPropertyAttachment.SysDataSP + " @userEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search = " + MyCode.Utils.valNull(search) + ", @previousRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BilledPropertyAttachment.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + BilledPropertyAttachment.SysDataSP + " @userEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search = " + MyCode.Utils.valNull(search) + ", @nextRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
