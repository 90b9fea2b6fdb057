/*
 * Maps attachment rows that belong to a NoncorporateIdentification, with validation and display
 * attributes on each column. One serialiser, ToStringUrlParameters, builds a ";Name=value&" string
 * that ToString, ToStringJson and ToStringUrl reshape by stripping or replacing its separators.
 * The two navigation properties load their related row on first read and cache it in private
 * fields. The static methods build EXEC command text for paging and row-by-row navigation, using
 * the procedure-name prefix held in the shared SysDataSP.
 */
using System.Linq;
using System;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.ViewModels;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbNoncorporateIdentificationAttachment", Schema = "dbo")]
    public partial class NoncorporateIdentificationAttachment
    {
        public NoncorporateIdentificationAttachment() { }

        /// <summary>
        /// Database-generated identity; while it is below 1, as on a new unsaved row, the
        /// serialiser leaves out the EntryID pair.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

		/// <summary>
		/// Required link to the owning identification; a value below 1 makes the navigation
		/// property return null without querying.
		/// </summary>
		[Display(Name = "Noncorporate Identification")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("NoncorporateIdentificationNoncorporateIdentificationFK")]
		[Required]
		public int NoncorporateIdentificationFK { get; set; }
		[Required]
		[Display(Name = "Filename"), MaxLength(250), DataType(DataType.MultilineText)]
		public string Filename { get; set; }
		[Display(Name = "File Size"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize { get; set; }
		[Display(Name = "Mime Type"), MaxLength(150)]
		public string MimeType { get; set; }
		[Display(Name = "Notes"), MaxLength(50)]
		public string Notes { get; set; }
		/// <summary>
		/// Nullable, so a null value makes the attachment-type navigation return null and drops the
		/// pair from the serialised text.
		/// </summary>
		[Display(Name = "Attachment Type")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// IsDeleted and SysRowVersion are written by the serialiser on every call, even when false
		/// or 0.
		/// </summary>
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }
		[HiddenInput()]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }
		[Display(Name = "Sys Ref"), MaxLength(150)]
		public string SysRef { get; set; }
		/// <summary>
		/// Not listed in _SelectSQL and never written by the serialiser, so the file content does
		/// not travel with those strings.
		/// </summary>
		public string Base64Data { get; set; }

		public string _ModelName { get { return "NoncorporateIdentificationAttachment"; } }
		public string _TableName { get { return "tbNoncorporateIdentificationAttachment"; } }
		/// <summary>
		/// string.Format with no arguments returns the literal as is; the column list is the mapped
		/// fields minus Base64Data.
		/// </summary>
		public string _SelectSQL { get { return string.Format("SELECT [EntryID],[NoncorporateIdentificationFK],[Filename],[FileSize],[MimeType],[Notes],[AttachmentType],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] FROM [tbNoncorporateIdentificationAttachment]"); } }

		public override string ToString()
		{
			// Drops commas, semicolons and ampersands, so the pairs run together: EntryID 5, FK 2,
			// IsDeleted false and SysRowVersion 0 give
			// EntryID=5NoncorporateIdentificationFK=2IsDeleted=FalseSysRowVersion=0. Commas inside
			// values such as Notes are removed too.
			return this.ToStringUrlParameters().Replace(",", @"").Replace(";", @"").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Defaults to withParents = true, so related rows are loaded and nested. Replacing =
			// with ":" and & with "," turns ;EntryID=5&IsDeleted=False& into
			// EntryID":"5","IsDeleted":"False"," with no braces added around it.
			return this.ToStringUrlParameters(withParents).Replace(",", @"").Replace(";", @"").Replace("=", @""":""").Replace("&", @""",""");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Starts with ";" and appends Name=value& for each field that is set; a link below 1,
			// a null or empty string and a null nullable are all omitted. With withParents, the
			// two link ids are replaced by the related object's own serialised text, which
			// triggers its lazy load. Dates use DateTime.ToString, so their text follows the
			// current culture.
			return $";" +
				$"{(this.EntryID < 1 ? @"" : $"EntryID="+ EntryID.ToString() + @"&")}"+
				$"{(this.NoncorporateIdentificationFK < 1 ? $"" : withParents  ? $"NoncorporateIdentificationNoncorporateIdentificationFK=" + this.NoncorporateIdentificationNoncorporateIdentificationFK.ToStringUrlParameters(withParents) + @"&" : $"NoncorporateIdentificationFK=" + NoncorporateIdentificationFK.ToString() + @"&")}{(string.IsNullOrEmpty(this.Filename) ? @"" : @"Filename=" + this.Filename + "&")}{(!this.FileSize.HasValue ? @"" : @"FileSize=" + FileSize.ToString() + @"&")}{(string.IsNullOrEmpty(this.MimeType) ? @"" : @"MimeType=" + this.MimeType + "&")}{(string.IsNullOrEmpty(this.Notes) ? @"" : @"Notes=" + this.Notes + "&")}{(!this.AttachmentType.HasValue ? "" : withParents ? @"NoncorporateIdentificationAttachmentTypeAttachmentType=" + this.NoncorporateIdentificationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + @"&" : @"AttachmentType=" + AttachmentType.ToString() + @"&")}{(!this.CreatedBy.HasValue ? @"" : @"CreatedBy=" + CreatedBy.ToString() + @"&")}{(!this.CreatedOn.HasValue ? @"" : @"CreatedOn=" + CreatedOn.ToString() + @"&")}{(!this.UpdatedBy.HasValue ? @"" : @"UpdatedBy=" + UpdatedBy.ToString() + @"&")}{(!this.UpdatedOn.HasValue ? @"" : @"UpdatedOn=" + UpdatedOn.ToString() + @"&")}"+
				$"IsDeleted="+ IsDeleted.ToString()+@"&"+
				$"SysRowVersion="+ SysRowVersion.ToString()+@"&"+
				$"{(string.IsNullOrEmpty(this.SysRef) ? @"" : @"SysRef=" + this.SysRef + "&")}"+
				$"";
		}

		public string ToStringUrl()
		{
			// Removing ;, & and = leaves names and values run together, for example
			// EntryID5IsDeletedFalseSysRowVersion0.
			return this.ToStringUrlParameters().Replace(";", @"").Replace("&", @"").Replace("=", @"");
		}

		[InverseProperty("NoncorporateIdentificationAttachmentNoncorporateIdentificationFKs")]
		[ForeignKey("NoncorporateIdentificationFK")]
		public virtual NoncorporateIdentification NoncorporateIdentificationNoncorporateIdentificationFK
		{
			get
			{
				if (NoncorporateIdentificationFK < 1)
					return null;
				// Once a row has been loaded it stays cached even if NoncorporateIdentificationFK
				// later changes. When the query finds no row, null is stored, so the next read
				// queries again.
				return _NoncorporateIdentificationNoncorporateIdentificationFK ?? (_NoncorporateIdentificationNoncorporateIdentificationFK = DTO.NoncorporateIdentification_X("SELECT * FROM tbNoncorporateIdentification WHERE EntryID=" + NoncorporateIdentificationFK.ToString()).FirstOrDefault());
			}
		}
		[ForeignKey("AttachmentType")]
		[InverseProperty("NoncorporateIdentificationAttachmentAttachmentTypes")]
		public virtual NoncorporateIdentificationAttachmentType NoncorporateIdentificationAttachmentTypeAttachmentType
		{
			get
			{
				if (!AttachmentType.HasValue)
					return null;
				// Same caching as the identification link: the first read keyed by AttachmentType
				// is kept, and a missing row leaves the cache empty for a retry.
				return _NoncorporateIdentificationAttachmentTypeAttachmentType ?? (_NoncorporateIdentificationAttachmentTypeAttachmentType = DTO.NoncorporateIdentificationAttachmentType_X("SELECT * FROM tbNoncorporateIdentificationAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Backing caches for the two navigation properties; they are filled only by the getters
		/// above.
		/// </summary>
		private NoncorporateIdentification _NoncorporateIdentificationNoncorporateIdentificationFK;

		private NoncorporateIdentificationAttachmentType _NoncorporateIdentificationAttachmentTypeAttachmentType;

		/// <summary>
		/// Static, so one value is shared by every instance and every command builder; the empty
		/// default yields EXEC NoncorporateIdentificationAttachment_select, while a value such as
		/// dbo. is prepended directly to the procedure name.
		/// </summary>
		static string _sysDataSP = @"";
		public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Sends the user and session ids, the search text through valNull and the paging
			// values in invariant culture, for example pageNo 2 and pageSize 25 give
			// &pageNo=2&pageSize=25.
			return $"EXEC {SysDataSP}NoncorporateIdentificationAttachment_select @&EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&UserSessionID="+ Utils.GetSessionValue(Sessions.SessionID) + "&search=" + Utils.valNull(search) + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The four Row methods match ALL except that they drop paging and end with one navigation
		/// key, here rowFirstEntryID, carrying the given id.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return $"EXEC {SysDataSP}NoncorporateIdentificationAttachment_select @&EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&UserSessionID="+ Utils.GetSessionValue(Sessions.SessionID) + "&search=" + Utils.valNull(search) + "&rowFirstEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return $"EXEC {SysDataSP}NoncorporateIdentificationAttachment_select @&EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&UserSessionID="+ Utils.GetSessionValue(Sessions.SessionID) + "&search=" + Utils.valNull(search) + "&rowLastEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Uses rowPreviousEntryID in place of rowFirstEntryID and keeps the same session and
		/// search arguments.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return $"EXEC {SysDataSP}NoncorporateIdentificationAttachment_select @&EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&UserSessionID="+ Utils.GetSessionValue(Sessions.SessionID) + "&search=" + Utils.valNull(search) + "&rowPreviousEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Uses rowNextEntryID; RowLast above uses rowLastEntryID in the same way.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return $"EXEC {SysDataSP}NoncorporateIdentificationAttachment_select @&EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&UserSessionID="+ Utils.GetSessionValue(Sessions.SessionID) + "&search=" + Utils.valNull(search) + "&rowNextEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
	}

}
