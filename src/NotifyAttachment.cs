/*
 * Maps a notification attachment row for Entity Framework and MVC forms, and builds the raw SQL
 * text used to read it. Attributes drive validation and form rendering. ToStringUrlParameters
 * builds a key=value string, which ToString, ToStringJson and ToStringUrl reshape by replacing
 * characters. The two navigation properties load their parent rows on first access and cache them
 * in private fields. The static builders all target the one stored procedure in SysDataSP and pass
 * the session user, session id and a search mode.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Table: <i>tbNotifyAttachment</i> and View <i>dbo.vwNotifyAttachment</i>
    /// </summary>
    [Table("tbNotifyAttachment", Schema = "dbo")]
    public class NotifyAttachment
    {
		public NotifyAttachment() {}
		

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Notify")]
        [ForeignKey("NotifyNotifyFK")]
        [Required]
        public int NotifyFK { get; set; }


        [MaxLength(250)]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [Required]
        public string Filename { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }


        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }


        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }


        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }


        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }


        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }


        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }


        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }


        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }


        /// <summary>
        /// HiddenInput renders this as a hidden form field, so the version read with the row goes
        /// back with the posted form.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }


        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
				

		/// <summary>
		/// A data helper field
		/// </summary>
        public string Base64Data { get; set; }


		#region ToString methods
		public override string ToString()
		{
			// Because every ampersand is removed, fields run together without separators, e.g.
			// "(EntryID=5NotifyFK=3Filename=a.pdf...)".
			return ToStringUrlParameters().Replace("{", "(").Replace("}", ")").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Order matters: apostrophes are escaped before pipes become apostrophes, so the
			// quotes that wrap nested parent text stay unescaped. Double quotes become two
			// backslashes plus a quote.
			return ToStringUrlParameters(withParents).Replace("{", "(").Replace("}", ")").Replace("\"", @"\\""").Replace("'", @"\'").Replace("|", "'");
		}

		/// <summary>
		/// An EntryID below 1 writes an empty value, but a NotifyFK below 1 or a missing
		/// AttachmentType drops that key entirely. Null or empty strings and other missing values
		/// write ''. With withParents, the parent's own string is embedded between pipes, passing
		/// withParents on. Dates use the current culture's DateTime.ToString, and IsDeleted prints
		/// True or False.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return
				"{"
				+ (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&")
				+ (NotifyFK < 1 ? "" :
                 withParents ? "NotifyFK=|" + NotifyNotifyFK.ToStringUrlParameters(withParents) + "|&" : "NotifyFK=" + NotifyFK.ToString() + "&")
				+ (String.IsNullOrEmpty(Filename) ? "Filename=''&" : "Filename=" + Filename + "&")
				+ (!FileSize.HasValue ? "FileSize=&" : "FileSize=" + FileSize.ToString() + "&")
				+ (String.IsNullOrEmpty(MimeType) ? "MimeType=''&" : "MimeType=" + MimeType + "&")
				+ (String.IsNullOrEmpty(Notes) ? "Notes=''&" : "Notes=" + Notes + "&")
				+ (!AttachmentType.HasValue ? "" : 
                 withParents ? "AttachmentType=|" + NotifyAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "|&" : "AttachmentType=" + AttachmentType.ToString() + "&")
				+ (!CreatedBy.HasValue ? "CreatedBy=''&" : "CreatedBy=" + CreatedBy.ToString() + "&")
				+ (!CreatedOn.HasValue ? "CreatedOn=''&" : "CreatedOn=" + CreatedOn.ToString() + "&")
				+ (!UpdatedBy.HasValue ? "UpdatedBy=''&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (!UpdatedOn.HasValue ? "UpdatedOn=''&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "IsDeleted=" + IsDeleted.ToString()
				+ "&SysRowVersion=" + SysRowVersion + "&"
				+ (String.IsNullOrEmpty(SysRef) ? "SysRef=''&" : "SysRef=" + SysRef + "&")
				+ "}";
		}
		
		public string ToStringUrl()
		{
			// Strips braces and ampersands, leaving fields joined back to back.
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
		}
		#endregion


		#region Navigation properties
		
        /// <summary>
        /// Read-only; the key is set only through NotifyFK.
        /// </summary>
        [ForeignKey("NotifyFK")]
		[InverseProperty("NotifyAttachmentNotifyFKs")]
		public virtual Notify NotifyNotifyFK
        {
            get
            {
                // Keys below 1 count as no parent and are never queried. Once loaded, the cached
                // row is returned even if NotifyFK changes later. If the query finds nothing, the
                // field stays null and each later read queries again.
                if (NotifyFK >= 1)
					return _NotifyNotifyFK ?? (_NotifyNotifyFK = DTO.Notify_X("SELECT * FROM tbNotify WHERE EntryID = " + NotifyFK).FirstOrDefault());
				else
					return null;
            }
        }
        private Notify _NotifyNotifyFK;

				
        [ForeignKey("AttachmentType")]
		[InverseProperty("NotifyAttachmentAttachmentTypes")]
		public virtual NotifyAttachmentType NotifyAttachmentTypeAttachmentType
        {
            get
            {
                // Unlike NotifyFK, any present value is queried, including zero or negatives. The
                // same caching and re-query-on-null rules apply.
                if (AttachmentType.HasValue)
					return _NotifyAttachmentTypeAttachmentType ?? (_NotifyAttachmentTypeAttachmentType = DTO.NotifyAttachmentType_X("SELECT * FROM tbNotifyAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault());
				else
					return null;
            }
        }
        private NotifyAttachmentType _NotifyAttachmentTypeAttachmentType;

		#endregion
			
		#region SP and SQL
		public string _ModelName => @"NotifyAttachment";
		/// <summary>
		/// Reads go through the view, while the [Table] mapping points at tbNotifyAttachment.
		/// </summary>
		public string _TableName => "dbo.vwNotifyAttachment";
		public string _SelectSQL => "SELECT * from " + _TableName;

		/// <summary>
		/// Static, so setting it changes the procedure for every later call from any instance. The
		/// getter is private, so other code can only replace the name.
		/// </summary>
		public static string SysDataSP { private get; set; } = "dbo.sp_NotifyAttachment_DATA";
		/// <summary>
		/// Page mode: the search text goes through Utils.valNull. Page number and size use
		/// invariant formatting, so they carry no culture group separators. Defaults are page 1 of
		/// 25 rows.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @SearchMode='Page'"
				+ ", @u='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ", @s='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ ", @SearchValue=" + Utils.valNull(search)
				+ ", @PageNo=" + (pageNo).ToString(CultureInfo.InvariantCulture)
				+ ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @SearchMode='First'"
				+ ", @u='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ", @s='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ ", @SearchValue=" + Utils.valNull(search)
				+ ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Only the mode word differs from RowFirst.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @SearchMode='Last'"
				+ ", @u='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ", @s='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ ", @SearchValue=" + Utils.valNull(search)
				+ ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Only the mode word differs from RowFirst; id is the row to step back from.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @SearchMode='Previous'"
				+ ", @u='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ", @s='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ ", @SearchValue=" + Utils.valNull(search)
				+ ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Only the mode word differs from RowFirst; id is the row to step forward from.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @SearchMode='Next'"
				+ ", @u='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ", @s='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ ", @SearchValue=" + Utils.valNull(search)
				+ ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion
    }
}
