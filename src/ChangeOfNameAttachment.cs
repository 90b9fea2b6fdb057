using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Represents an attachment document related to a ChangeOfName request.
    /// This DTO includes file properties like filename, size, MIME type, and additional
    /// notes. It also supports document categorization using AttachmentType.
    /// </summary>
    public partial class ChangeOfNameAttachment
    {
        #region Fields
        /// <summary>
        /// Unique identifier for ChangeOfNameAttachment row.
        /// </summary>
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [Key]
        public int EntryID { get; set; } = 0;
        #endif

        /// <summary>
        /// Foreign key to the associated ChangeOfName request.
        /// </summary>
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [Display(Name = "Change Of Name")]
        public int ChangeOfNameFK { get; set; } = 0;
        #endif

        /// <summary>
        /// File name of the attachment.
        /// </summary>
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [Display(Name = "File name")]
        public string Filename { get; set; } = null;
        #endif

        /// <summary>
        /// Size of the file in bytes.
        /// </summary>
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs (as int?)
        [Display(Name = "File size")]
        public int FileSize { get; set; } = 0;
        #endif

        /// <summary>
        /// MIME type of the uploaded file (e.g., application/pdf).
        /// </summary>
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [Display(Name = "File type")]
        public string MimeType { get; set; } = null;
        #endif

        /// <summary>
        /// Additional information or notes about the attachment.
        /// </summary>
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [Display(Name = "Additional Information")]
        public string Notes { get; set; } = null;
        #endif

        /// <summary>
        /// Integer value representing the type/category of the attachment.
        /// </summary>
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs (as int?)
        [Display(Name = "Attachment type")]
        public int AttachmentType { get; set; } = 0;
        #endif

        #endregion Fields
    }
}
