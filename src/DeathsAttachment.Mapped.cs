using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Maps to dbo.tbDeathsAttachment. _TableName and _SelectSQL repeat this name, so renaming the
	/// table means changing all three.
	/// </summary>
	[Table("tbDeathsAttachment", Schema = "dbo")]
	public partial class DeathsAttachment
	{
		// For security purposes, DO NOT make public.
		int _EntryID;

		// For security purposes, DO NOT make public.
		int _DeathsFK;

		// For security purposes, DO NOT make public.
		string _Filename;

		// For security purposes, DO NOT make public.
		int? _FileSize;

		// For security purposes, DO NOT make public.
		string _MimeType;

		// For security purposes, DO NOT make public.
		string _Notes;

		// For security purposes, DO NOT make public.
		int? _AttachmentType;

		// For security purposes, DO NOT make public.
		int? _CreatedBy;

		// For security purposes, DO NOT make public.
		DateTime? _CreatedOn;

		// For security purposes, DO NOT make public.
		int? _UpdatedBy;

		// For security purposes, DO NOT make public.
		DateTime? _UpdatedOn;

		// For security purposes, DO NOT make public.
		bool _IsDeleted;

		// For security purposes, DO NOT make public.
		long _SysRowVersion;

		// For security purposes, DO NOT make public.
		string _SysRef;

		// For security purposes, DO NOT make public.
		string _Base64Data;

		/// <summary>
		/// Holds DeathsDeathsFK once its getter has loaded it.
		/// </summary>
		Deaths _DeathsDeathsFK;

		/// <summary>
		/// Holds DeathsAttachmentTypeAttachmentType once its getter has loaded it.
		/// </summary>
		DeathsAttachmentType _DeathsAttachmentTypeAttachmentType;

		public DeathsAttachment()
		{
		}

		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		public int EntryID
		{
			get { return _EntryID; }
			set { _EntryID = value; }
		}

		[Required]
		[Display(Name = "Deaths")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("DeathsDeathsFK")]
		public int DeathsFK
		{
			get { return _DeathsFK; }
			set { _DeathsFK = value; }
		}

		[Required]
		[MaxLength(250)]
		[Display(Name = "Filename")]
		[DataType(DataType.MultilineText)]
		public string Filename
		{
			get { return _Filename; }
			set { _Filename = value; }
		}

		[Display(Name = "File Size")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize
		{
			get { return _FileSize; }
			set { _FileSize = value; }
		}

		[MaxLength(150)]
		[Display(Name = "Mime Type")]
		public string MimeType
		{
			get { return _MimeType; }
			set { _MimeType = value; }
		}

		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes
		{
			get { return _Notes; }
			set { _Notes = value; }
		}

		[Display(Name = "Attachment Type")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType
		{
			get { return _AttachmentType; }
			set { _AttachmentType = value; }
		}

		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy
		{
			get { return _CreatedBy; }
			set { _CreatedBy = value; }
		}

		[Display(Name = "Created On")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn
		{
			get { return _CreatedOn; }
			set { _CreatedOn = value; }
		}

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy
		{
			get { return _UpdatedBy; }
			set { _UpdatedBy = value; }
		}

		[Display(Name = "Updated On")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn
		{
			get { return _UpdatedOn; }
			set { _UpdatedOn = value; }
		}

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted
		{
			get { return _IsDeleted; }
			set { _IsDeleted = value; }
		}

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion
		{
			get { return _SysRowVersion; }
			set { _SysRowVersion = value; }
		}

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef
		{
			get { return _SysRef; }
			set { _SysRef = value; }
		}

		public string Base64Data
		{
			get { return _Base64Data; }
			set { _Base64Data = value; }
		}

		#if REPEAT // built in DeathsAttachment.cs
		public string _ModelName { get { return "DeathsAttachment"; } }
		public string _TableName { get { return "tbDeathsAttachment"; } }
		#endif
		public string _SelectSQL
		{
			get
			{
				// The left outer joins keep attachments whose parent or type row is missing, and
				// IsNull then reports 0 for that row version. The join aliases match the
				// navigation property names.
				return @"SELECT [tbDeathsAttachment].*,
                            IsNull(DeathsDeathsFK._SysRowVersion, 0) AS _DeathsDeathsFK_SysRowVersion, -- 1:M     
                            IsNull(DeathsAttachmentTypeAttachmentType._SysRowVersion, 0) AS _DeathsAttachmentTypeAttachmentType_SysRowVersion -- 1:M      
                          FROM [tbDeathsAttachment]
                            -- 1:M     
                          LEFT OUTER JOIN [tbDeaths] DeathsDeathsFK ON tbDeathsAttachment.[DeathsFK] = DeathsDeathsFK.[EntryID]
                            -- 1:M     
                          LEFT OUTER JOIN [tbDeathsAttachmentType] DeathsAttachmentTypeAttachmentType ON tbDeathsAttachment.[AttachmentType] = DeathsAttachmentTypeAttachmentType.[EntryID]";
			}
		}

		public override string ToString()
		{
			// Example: EntryID 5, DeathsFK 3, Filename "a.pdf", IsDeleted false and SysRowVersion
			// 7 give "EntryID=5, DeathsFK=3, Filename=a.pdf, IsDeleted=False, SysRowVersion=7, ,
			// ". A "?", "&" or "'" inside a value is changed too.
			return this.ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("'", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true here, so each call reads both parent properties and may
			// load them. Every "DeathsAttachment" in the text becomes "attach" and every "That" is
			// removed, inside values as well.
			return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("\"", "").Replace("DeathsAttachment", "attach").Replace("That", "");
		}

		/// <summary>
		/// Builds "?key=value&amp;" pairs and skips unset values. EntryID and DeathsFK count as
		/// unset below 1. IsDeleted and SysRowVersion are always written. Values are not escaped,
		/// and dates use the current culture. The result always ends in "&amp;", and ends in
		/// "&amp;&amp;" when SysRef is empty.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			string urlEntryID = EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&";
			// With withParents, this key carries the parent's own parameter string, closed by "|"
			// instead of "&". DeathsFK is at least 1 here, so the getter loads the parent rather
			// than returning null.
			string urlDeathsFK = DeathsFK < 1 ? "" : withParents ? "Deaths=" + DeathsDeathsFK.ToStringUrlParameters(withParents) + "|" : "DeathsFK=" + DeathsFK.ToString() + "&";
			string urlFilename = String.IsNullOrEmpty(Filename) ? "" : @"Filename=" + Filename + "&";
			string urlFileSize = !FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&";
			string urlMimeType = String.IsNullOrEmpty(MimeType) ? "" : @"MimeType=" + MimeType + "&";
			string urlNotes = String.IsNullOrEmpty(Notes) ? "" : @"Notes=" + Notes + "&";
			// Uses the same parent form as DeathsFK. HasValue keeps the type getter on its loading
			// path.
			string urlAttachmentType = !AttachmentType.HasValue ? "" : withParents ? "AttachmentType=" + DeathsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "|" : "AttachmentType=" + AttachmentType.ToString() + "&";
			string urlCreatedBy = !CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&";
			string urlCreatedOn = !CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&";
			string urlUpdatedBy = !UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&";
			string urlUpdatedOn = !UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&";
			string urlIsDeleted = "IsDeleted=" + IsDeleted.ToString();
			string urlSysRowVersion = "SysRowVersion=" + SysRowVersion.ToString();
			string urlSysRef = String.IsNullOrEmpty(SysRef) ? "" : @"SysRef=" + SysRef + "&";
			return "?" + urlEntryID + urlDeathsFK + urlFilename + urlFileSize + urlMimeType + urlNotes + urlAttachmentType + urlCreatedBy + urlCreatedOn + urlUpdatedBy + urlUpdatedOn + urlIsDeleted + "&" + urlSysRowVersion + "&" + urlSysRef + "&";
		}

		#if REPEAT // built in DeathsAttachment.cs
		public string ToStringUrl()
		{
			// Removes every "?" and "&", so the pairs run together, e.g. "EntryID=5DeathsFK=3".
			return this.ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("&", "");
		}
		#endif

		[ForeignKey("DeathsFK")]
		[InverseProperty("DeathsAttachmentDeathsFKs")]
		public virtual Deaths DeathsDeathsFK
		{
			get
			{
				// Loads by key on first read and reuses the result afterwards; it is not reloaded
				// if DeathsFK is set again. Only the first row of the lookup is used. Returns null
				// when DeathsFK is below 1.
				if (DeathsFK >= 1)
				{
					if (_DeathsDeathsFK == null)
						_DeathsDeathsFK = DTO.Deaths_X("SELECT * FROM tbDeaths WHERE EntryID = " + DeathsFK.ToString()).FirstOrDefault();
					return _DeathsDeathsFK;
				}
				else return null;
			}
		}

		[ForeignKey("AttachmentType")]
		[InverseProperty("DeathsAttachmentAttachmentTypes")]
		public virtual DeathsAttachmentType DeathsAttachmentTypeAttachmentType
		{
			get
			{
				// Loads lazily like DeathsDeathsFK. Returns null when AttachmentType has no value.
				if (AttachmentType.HasValue)
				{
					if (_DeathsAttachmentTypeAttachmentType == null)
						_DeathsAttachmentTypeAttachmentType = DTO.DeathsAttachmentType_X("SELECT * FROM tbDeathsAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault();
					return _DeathsAttachmentTypeAttachmentType;
				}
				else return null;
			}
		}

		// SysDataSP 
		static string _SysDataSP = "spSys";
		/// <summary>
		/// Static, so one value serves every instance and request in the process. Changing it
		/// redirects all later ALL and Row* strings. It can be set from outside but is read only
		/// inside this class.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// The given columns of dbo.tbDeathsAttachment rows matching the where clause.
		/// </summary>
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<DeathsAttachment>> Select(string columns, string where)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
			return await DTO.DeathsAttachmentAsync("SELECT " + columns + " FROM dbo.tbDeathsAttachment WHERE " + where);
		}


		/// <summary>
		/// The session user and session ID are read at call time. pageNo and pageSize use the
		/// invariant culture so they stay plain digits, e.g. "&amp;pageNo=2&amp;pageSize=25".
		/// </summary>
		#if REPEAT // built in DeathsAttachment.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return SysDataSP + @"?METHOD=SELECT_ById&Model=DeathsAttachment&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + @"&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + @"&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext share this prefix. Only the final key, which
		/// carries the anchor id, differs.
		/// </summary>
		#if REPEAT // built in DeathsAttachment.cs
		public static string RowFirst(int id, string search = "")
		{
			return SysDataSP + @"?METHOD=SELECT_ById&Model=DeathsAttachment&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + @"&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + @"&RowFirstEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in DeathsAttachment.cs
		public static string RowLast(int id, string search = "")
		{
			return SysDataSP + @"?METHOD=SELECT_ById&Model=DeathsAttachment&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + @"&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + @"&RowLastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in DeathsAttachment.cs
		public static string RowPrevious(int id, string search = "")
		{
			return SysDataSP + @"?METHOD=SELECT_ById&Model=DeathsAttachment&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + @"&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + @"&RowPreviousEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in DeathsAttachment.cs
		public static string RowNext(int id, string search = "")
		{
			return SysDataSP + @"?METHOD=SELECT_ById&Model=DeathsAttachment&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + @"&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + @"&RowNextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
	} // DeathsAttachment
} // ErpWeb
