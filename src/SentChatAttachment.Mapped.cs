/*
 * Maps one row of tbSentChatAttachment and adds helpers around it: attributes drive validation and
 * display, two read-only properties load the parent chat and attachment type on first use and
 * cache them, and text methods and static command builders serve the rest of the program. Every
 * text form starts from ToStringUrlParameters, and every CRUD builder reads the shared SysDataSP
 * name along with the session user and session ID at the moment it is called.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services;
using System.Web.Mvc;
using System.Linq;

namespace ErpWeb.Services.Models
{
	[Table("tbSentChatAttachment", Schema = "dbo")]
	public partial class SentChatAttachment
	{
		public SentChatAttachment()
		{
		}

		public string _ModelName { get { return "SentChatAttachment"; } }
		public string _TableName { get { return "tbSentChatAttachment"; } }
		/// <summary>
		/// The query stops at the key column name, so a comparison must be appended before it is a
		/// complete statement.
		/// </summary>
		public string _SelectSQL { get { return "select * from [vSentChatAttachment] where [EntryID]"; } }


		/// <summary>
		/// Stays 0 until the database assigns an identity, and ToStringUrlParameters leaves out any
		/// value below 1.
		/// </summary>
		[Key]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		public int EntryID { get; set; } = 0;

		/// <summary>
		/// A value below 1 makes SentChatSentChatFK return null without querying.
		/// </summary>
		[Required]
		[Display(Name = "Sent Chat")]
		[ForeignKey("SentChatSentChatFK")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		public int SentChatFK { get; set; } = 0;


		[Required]
		[MaxLength(250)]
		[Display(Name = "Filename")]
		[DataType(DataType.MultilineText)]
		public string Filename { get; set; }

		[Display(Name = "File Size")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? FileSize { get; set; } = null;

		[MaxLength(150)]
		[Display(Name = "Mime Type")]
		public string MimeType { get; set; } = null;

		[MaxLength(50)]
		[Display(Name = "Notes")]
		public string Notes { get; set; } = null;

		[Display(Name = "Attachment Type")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? AttachmentType { get; set; } = null;

		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? CreatedBy { get; set; } = null;

		/// <summary>
		/// The dd-MMM-yyyy format applies only to display and editing, while ToStringUrlParameters
		/// writes the value with the default DateTime ToString.
		/// </summary>
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; } = null;

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? UpdatedBy { get; set; } = null;

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; } = null;

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; } = false;

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; } = null;
		/// <summary>
		/// Not written by ToStringUrlParameters, so none of the text forms carry the attachment
		/// content.
		/// </summary>
		public string Base64Data { get; set; }



		static string _SysDataSP = "sp_Data";
		/// <summary>
		/// The field is static, so one assignment changes the procedure name for every instance and
		/// every later CRUD call; the getter is private, so outside code can only set it.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		[InverseProperty("SentChatAttachmentSentChatFKs")]
		[ForeignKey("SentChatFK")]
		public virtual SentChat SentChatSentChatFK
		{
			get
			{
				// The first read with a positive key runs one query and stores the first row, or
				// null if there is none, in the cache field. Later reads return the cache even if
				// SentChatFK has changed since.
				return (SentChatFK < 1 ? null : (_SentChatSentChatFK ?? (_SentChatSentChatFK = DTO.SentChat_X("SELECT * FROM tbSentChat WHERE EntryID = " + SentChatFK.ToString()).FirstOrDefault())));
			}
		}
		[InverseProperty("SentChatAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual SentChatAttachmentType SentChatAttachmentTypeAttachmentType
		{
			get
			{
				// Unlike the chat lookup, this one tests only HasValue, so an AttachmentType of 0
				// still runs a query.
				return (!AttachmentType.HasValue ? null : (_SentChatAttachmentTypeAttachmentType ?? (_SentChatAttachmentTypeAttachmentType = DTO.SentChatAttachmentType_X("SELECT * FROM tbSentChatAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault())));
			}
		}

		#region UrlParameters & ToString

		public override string ToString()
		{
			return ToStringUrlParameters().ToUrlToJson().ToNewLine().Replace("&", "");
		}

		/// <summary>
		/// Includes parents by default and escapes square brackets after the JSON conversion.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).ToUrlToJson().ToNewLine().Replace("&", "").Replace("[", @"\[").Replace("]", @"\]");
		}

		/// <summary>
		/// Writes each set field as Name=value&amp; and skips zero, null or empty ones; IsDeleted
		/// and SysRowVersion always appear, and one extra &amp; closes the string. For example,
		/// with EntryID 5, SentChatFK 3, Filename a.txt and withParents false, the result is
		/// ?Id=5&amp;SentChatFK=3&amp;Filename=a.txt&amp;IsDeleted=False&amp;SysRowVersion=0&amp;&amp;.
		/// With withParents true, each parent key is replaced by that parent's own nested parameter
		/// string.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
				+ (EntryID < 1 ? "" : "Id=" + EntryID.ToString() + "&")
				+ (SentChatFK < 1 ? "" : withParents ? "SentChatSentChatFK=" + SentChatSentChatFK.ToStringUrlParameters(withParents) + "&" : "SentChatFK=" + SentChatFK.ToString() + "&")
				+ (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
				+ (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&")
				+ (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
				+ (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
				+ (!AttachmentType.HasValue ? "" : withParents ? "SentChatAttachmentTypeAttachmentType=" + SentChatAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&")
				+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
				+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "IsDeleted=" + IsDeleted.ToString() + "&"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
				+ "&"
				;
		}

		/// <summary>
		/// Removing ? and &amp; runs the pairs together; the example above becomes
		/// Id=5SentChatFK=3Filename=a.txtIsDeleted=FalseSysRowVersion=0.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("&", "");
		}

		/// <summary>
		/// These caches start empty and are filled only by the two parent getters.
		/// </summary>
		SentChat _SentChatSentChatFK; //PARENT
		SentChatAttachmentType _SentChatAttachmentTypeAttachmentType; //PARENT


		#endregion
		#region CRUD

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"exec {SysDataSP} 'SentChatAttachment_ALL',@UserFK='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}',@Search={MyCode.Utils.valNull(search)},@PageNumber={pageNo.ToString()},@PageRowsCount={pageSize.ToString()}";
		}

		public static string RowFirst(int id, string search = "")
		{
			return $"exec {SysDataSP} 'SentChatAttachment_RowFirst',@UserFK='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}',@Search={MyCode.Utils.valNull(search)},@PrimaryKey={id.ToString()}"; ;
		}

		public static string RowLast(int id, string search = "")
		{
			return $"exec {SysDataSP} 'SentChatAttachment_RowLast',@UserFK='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}',@Search={MyCode.Utils.valNull(search)},@PrimaryKey={id.ToString()}"; ;
		}

		public static string RowPrevious(int id, string search = "")
		{
			return $"exec {SysDataSP} 'SentChatAttachment_RowPrevious',@UserFK='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}',@Search={MyCode.Utils.valNull(search)},@PrimaryKey={id.ToString()}"; ;
		}

		public static string RowNext(int id, string search = "")
		{
			return $"exec {SysDataSP} 'SentChatAttachment_RowNext',@UserFK='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}',@Search={MyCode.Utils.valNull(search)},@PrimaryKey={id.ToString()}"; ;
		}

		#endregion
	}
}
