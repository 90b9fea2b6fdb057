#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Threading.Tasks;
	using ErpWeb.Services.MyCode;
	
	/// <summary>
	/// There are no comments for EmailSentAttachment in the schema.
	/// </summary>
	#if REPEAT // built in EmailSentAttachment.Mapped.cs
	[Table(@"tbEmailSentAttachment", Schema="dbo")]
	#endif
	public partial class EmailSentAttachment
	{
		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public int EntryID { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public int EmailSentFK { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public string Filename { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public int? FileSize { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public string MimeType { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public string Notes { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public int? AttachmentType { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public int? CreatedBy { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public DateTime? CreatedOn { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public int? UpdatedBy { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public DateTime? UpdatedOn { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public bool IsDeleted { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public long SysRowVersion { get; set; }
		#endif

		public string Attachment { get; set; }

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public string SysRef { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public string _ModelName { get { return "EmailSentAttachment"; } }
		#endif
	
		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public string _TableName { get { return "tbEmailSentAttachment"; } }
		#endif
	
		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public string _SelectSQL
		{ get {	return
@"SELECT * FROM dbo.tbEmailSentAttachment
WHERE (IsDeleted = 0 OR IsDeleted IS NULL) AND EntryID = @EntryID;"; } }
		#endif

		public override string ToString()
		{
			return ToStringUrlParameters().Replace(@" = [; ",@"=[")
				.Replace(@"&nbsp;",@" ")
				.Replace("</br>","");
		}
		
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(@" = [; ",@"=[")
				.Replace(@"&nbsp;",@" ")
				.Replace("\"","&#34;")
				.Replace(";","&#59;")
				.Replace("'","&#39;");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return	
				"[:EmailSentAttachment:]" +
				(EntryID < 1 ? "null</br>" : "EntryID="+EntryID.ToString()+"</br>") +
				(EmailSentFK < 1 ? "" : (withParents ? "EmailSentFK=[" + EmailSentEmailSentFK.ToStringUrlParameters(withParents) + "]</br>" : "EmailSentFK=" + EmailSentFK.ToString() + "</br>")) +
				(string.IsNullOrEmpty(Filename) ? "Filename=null</br>" : "Filename=" + Filename.ToString() + "</br>") +
				(!FileSize.HasValue ? "FileSize=null</br>" : "FileSize=" + FileSize.ToString() + "</br>") +
				(string.IsNullOrEmpty(MimeType) ? "MimeType=null</br>" : "MimeType=" + MimeType.ToString() + "</br>") +
				(string.IsNullOrEmpty(Notes) ? "Notes=null</br>" : "Notes=" + Notes.ToString() + "</br>") +
				(!AttachmentType.HasValue ? "" : (withParents ? "AttachmentType=[" + EmailSentAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "]</br>" : "AttachmentType=" + AttachmentType.ToString() + "</br>")) +
				(!CreatedBy.HasValue ? "CreatedBy=null</br>" : "CreatedBy=" + CreatedBy.ToString() + "</br>") +
				(!CreatedOn.HasValue ? "CreatedOn=null</br>" : "CreatedOn=" + CreatedOn.ToString() + "</br>") +
				(!UpdatedBy.HasValue ? "UpdatedBy=null</br>" : "UpdatedBy=" + UpdatedBy.ToString() + "</br>") +
				(!UpdatedOn.HasValue ? "UpdatedOn=null</br>" : "UpdatedOn=" + UpdatedOn.ToString() + "</br>") +
				"IsDeleted=" + IsDeleted.ToString() + 
				"</br>SysRowVersion=" + SysRowVersion.ToString() + 
				"</br>" +
				(string.IsNullOrEmpty(SysRef) ? "SysRef=null</br>" : "SysRef=" + SysRef.ToString() + "</br>") +
				"[.EmailSentAttachment.]";
		}
		
		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public string ToStringUrl() { return ToStringUrlParameters(false).Replace("[:EmailSentAttachment:]", "").Replace("[.EmailSentAttachment.]", "").Replace("</br>", ""); }
		#endif
	
		/// <summary>
		/// One-to-many relationship, FK EmailSentAttachment.EmailSentFK to EmailSent
		/// </summary>
		[ForeignKey("EmailSentFK")]
		[InverseProperty("EmailSentAttachmentEmailSentFKs")]
		public virtual EmailSent EmailSentEmailSentFK
		{
			get
			{
				return (EmailSentFK < 1 ? null : _EmailSentEmailSentFK ?? (_EmailSentEmailSentFK = DTO.EmailSent_X("SELECT * FROM tbEmailSent WHERE EntryID=" + EmailSentFK.ToString()).FirstOrDefault()));
			} 
		} private EmailSent _EmailSentEmailSentFK = null;
		
		/// <summary>
		/// One-to-many relationship, FK EmailSentAttachment.AttachmentType to EmailSentAttachmentType
		/// </summary>
		[InverseProperty("EmailSentAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual EmailSentAttachmentType EmailSentAttachmentTypeAttachmentType
		{
			get
			{
				return (AttachmentType == null ? null : _EmailSentAttachmentTypeAttachmentType ?? (_EmailSentAttachmentTypeAttachmentType = DTO.EmailSentAttachmentType_X("SELECT * FROM tbEmailSentAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault()));
			} 
		} private EmailSentAttachmentType _EmailSentAttachmentTypeAttachmentType = null;

		/// <summary>
		/// SP_Data_EmailSentAttachment_X
		/// </summary>
		/// <param name="search">
		/// search = String.Empty => pageNo, pageSize ignored (search all, all rows)
		/// search = pk.PkId ie. search=EntryID=1234 => will get that record only
		/// </param>
		/// <param name="pageNo">pageNo=1 returns the first pageSize records.</param>
		/// <param name="pageSize">pagesize=25 (of 0 ignored, returns all rows)</param>
		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
		{
			return "EXEC " + SysDataSP + "EmailSentAttachment_X " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		/// SP_Data_EmailSentAttachment_X, selects first row w.r.t. id, <paramref name="search"/>
		/// </summary>
		/// <param name="search">eg. "CountryID=5,More" else the default schema is used to set the 'search' parameters and values</param>
		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "EmailSentAttachment_X " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ", 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		/// SP_Data_EmailSentAttachment_X, selects last row w.r.t. id, <paramref name="search"/>
		/// </summary>
		/// <param name="search">eg. "CountryID=5,More" else the default schema is used to set the 'search' parameters and values</param>
		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public static string RowLast(int id, string search = "") 
		{
			return "EXEC "+ SysDataSP + "EmailSentAttachment_X " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ", 0, 0, -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		/// SP_Data_EmailSentAttachment_X, selects previous row w.r.t. id, <paramref name="search"/>
		/// </summary>
		/// <param name="search">eg. "CountryID=5,More" else the default schema is used to set the 'search' parameters and values</param>
		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "EmailSentAttachment_X " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ", 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		/// SP_Data_EmailSentAttachment_X, selects next row w.r.t. id, <paramref name="search"/>
		/// </summary>
		/// <param name="search">eg. "CountryID=5,More" else the default schema is used to set the 'search' parameters and values</param>
		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public static string RowNext(int id, string search = "") 
		{
			return "EXEC " + SysDataSP + "EmailSentAttachment_X " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ", 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		public string ExpName { get; set; }
		public string FileContent { get; set; }
		public string FileName { get; set; }
		public int Std_Id { get; set; }
		public string Std_SqlText { get; set; }
		public string Encoding { get; set; }
		public string ExpSize { get; set; }
		public string Std_Bool1 { get; set; }
		public string Std_Bool2 { get; set; }
		public string Std_Char1 { get; set; }
		public string Std_Char2 { get; set; }
		public string Std_Date1 { get; set; }
		public string Std_Date2 { get; set; }
		public string Std_Decimal1 { get; set; }
		public string Std_Decimal2 { get; set; }
		public string Std_Double1 { get; set; }
		public string Std_Double2 { get; set; }
		public string Std_Int1 { get; set; }
		public string Std_Int2 { get; set; }
		public string Std_Money1 { get; set; }
		public string Std_Money2 { get; set; }
		public string Std_Text1 { get; set; }
		public string Std_Text2 { get; set; }
		public string Std_Xml { get; set; }
	}

	/// <summary>
	/// There are no comments for EmailSentAttachment in the schema.
	/// </summary>
	public partial class EmailSentAttachment_Search
	{
		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public int? EntryID_1 { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public int? EntryID_2 { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public int? EmailSentFK_1 { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public int? EmailSentFK_2 { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public string Filename_1 { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public string Filename_2 { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public int? FileSize_1 { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public int? FileSize_2 { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public string MimeType_1 { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public string MimeType_2 { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public string Notes_1 { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public string Notes_2 { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public int? AttachmentType_1 { get; set; }
		#endif

		#if REPEAT // built in EmailSentAttachment.Mapped.cs
		public int? AttachmentType_2 { get; set; }
		#endif

		public EmailSentAttachment_Search() { }
		public string Search()
		{
			return	
				"EXEC " + SysDataSP + "EmailSentAttachment_X " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				(!EntryID_1.HasValue ? "" : @", @EntryID\[1\]=" + Utils.valNull(EntryID_1.ToString(),true)) +
				(!EntryID_2.HasValue ? "" : @", @EntryID\[2\]=" + Utils.valNull(EntryID_2.ToString(),true)) +
				(!EmailSentFK_1.HasValue ? "" : @", @EmailSentFK\[1\]=" + Utils.valNull(EmailSentFK_1.ToString(),true)) +
				(!EmailSentFK_2.HasValue ? "" : @", @EmailSentFK\[2\]=" + Utils.valNull(EmailSentFK_2.ToString(),true)) +
				(Filename_1 == null ? "" : @", @Filename\[1\]=" + Utils.valNull(Filename_1)) +
				(!FileSize_1.HasValue ? "" : @", @FileSize\[1\]=" + Utils.valNull(FileSize_1.ToString(),true)) +
				(!FileSize_2.HasValue ? "" : @", @FileSize\[2\]=" + Utils.valNull(FileSize_2.ToString(),true)) +
				(MimeType_1 == null ? "" : @", @MimeType\[1\]=" + Utils.valNull(MimeType_1)) +
				(Notes_1 == null ? "" : @", @Notes\[1\]=" + Utils.valNull(Notes_1)) +
				(!AttachmentType_1.HasValue ? "" : @", @AttachmentType\[1\]=" + Utils.valNull(AttachmentType_1.ToString(),true)) +
				(!AttachmentType_2.HasValue ? "" : @", @AttachmentType\[2\]=" + Utils.valNull(AttachmentType_2.ToString(),true));
		}
	}
	
	/// <summary>
	/// There are no comments for EmailSentAttachmentType in the schema.
	/// </summary>
	[Table(@"tbEmailSentAttachmentType", Schema="dbo")]
	public partial class EmailSentAttachmentType
	{
		public int EntryID { get; set; }

		public string EmailSentAttachmentTypeName { get; set; }

		public bool IsRequired { get; set; }

		public int? CreatedBy { get; set; }

		public DateTime? CreatedOn { get; set; }

		public int? UpdatedBy { get; set; }

		public DateTime? UpdatedOn { get; set; }

		public bool IsDeleted { get; set; }

		public long SysRowVersion { get; set; }

		public string _ModelName { get { return "EmailSentAttachmentType"; } }
	
		public string _TableName { get { return "tbEmailSentAttachmentType"; } }
	
		public string _SelectSQL
		{ get {	return
@"SELECT * FROM dbo.tbEmailSentAttachmentType
WHERE (IsDeleted = 0 OR IsDeleted IS NULL) AND EntryID = @EntryID;"; } }

		public override string ToString()
		{
			return ToStringUrlParameters().Replace(@" = [; ",@"=[")
				.Replace(@"&nbsp;",@" ")
				.Replace("</br>","");
		}
		
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(@" = [; ",@"=[")
				.Replace(@"&nbsp;",@" ")
				.Replace("\"","&#34;")
				.Replace(";","&#59;")
				.Replace("'","&#39;");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return	
				"[:EmailSentAttachmentType:]" +
				(EntryID < 1 ? "null</br>" : "EntryID="+EntryID.ToString()+"</br>") +
				(string.IsNullOrEmpty(EmailSentAttachmentTypeName) ? "EmailSentAttachmentTypeName=null</br>" : "EmailSentAttachmentTypeName=" + EmailSentAttachmentTypeName.ToString() + "</br>") +
				"IsRequired=" + IsRequired.ToString() + 
				"</br>" +
				(!CreatedBy.HasValue ? "CreatedBy=null</br>" : "CreatedBy=" + CreatedBy.ToString() + "</br>") +
				(!CreatedOn.HasValue ? "CreatedOn=null</br>" : "CreatedOn=" + CreatedOn.ToString() + "</br>") +
				(!UpdatedBy.HasValue ? "UpdatedBy=null</br>" : "UpdatedBy=" + UpdatedBy.ToString() + "</br>") +
				(!UpdatedOn.HasValue ? "UpdatedOn=null</br>" : "UpdatedOn=" + UpdatedOn.ToString() + "</br>") +
				"IsDeleted=" + IsDeleted.ToString() + 
				"</br>SysRowVersion=" + SysRowVersion.ToString() + 
				"</br>" +
				"[.EmailSentAttachmentType.]";
		}
		
		public string ToStringUrl() { return ToStringUrlParameters(false).Replace("[:EmailSentAttachmentType:]", "").Replace("[.EmailSentAttachmentType.]", "").Replace("</br>", ""); }
	
		/// <summary>
		/// One-to-many relationship, FK EmailSentAttachment.AttachmentType to EmailSentAttachmentType
		/// </summary>
		public virtual async Task<ICollection<EmailSentAttachment>> EmailSentAttachmentAttachmentTypes(string sqlFilter = "") 
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.EmailSentAttachment("SELECT * FROM [dbo].[tbEmailSentAttachment] WHERE " + sqlFilter + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : " AND ") + "AttachmentType = " + EntryID.ToString());
		}

		/// <summary>
		/// SP_Data_EmailSentAttachmentType_X
		/// </summary>
		/// <param name="search">
		/// search = String.Empty => pageNo, pageSize ignored (search all, all rows)
		/// search = pk.PkId ie. search=EntryID=1234 => will get that record only
		/// </param>
		/// <param name="pageNo">pageNo=1 returns the first pageSize records.</param>
		/// <param name="pageSize">pagesize=25 (of 0 ignored, returns all rows)</param>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
		{
			return "EXEC " + SysDataSP + "EmailSentAttachmentType_X " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// SP_Data_EmailSentAttachmentType_X, selects first row w.r.t. id, <paramref name="search"/>
		/// </summary>
		/// <param name="search">eg. "CountryID=5,More" else the default schema is used to set the 'search' parameters and values</param>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "EmailSentAttachmentType_X " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ", 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// SP_Data_EmailSentAttachmentType_X, selects last row w.r.t. id, <paramref name="search"/>
		/// </summary>
		/// <param name="search">eg. "CountryID=5,More" else the default schema is used to set the 'search' parameters and values</param>
		public static string RowLast(int id, string search = "") 
		{
			return "EXEC "+ SysDataSP + "EmailSentAttachmentType_X " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ", 0, 0, -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// SP_Data_EmailSentAttachmentType_X, selects previous row w.r.t. id, <paramref name="search"/>
		/// </summary>
		/// <param name="search">eg. "CountryID=5,More" else the default schema is used to set the 'search' parameters and values</param>
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "EmailSentAttachmentType_X " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ", 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// SP_Data_EmailSentAttachmentType_X, selects next row w.r.t. id, <paramref name="search"/>
		/// </summary>
		/// <param name="search">eg. "CountryID=5,More" else the default schema is used to set the 'search' parameters and values</param>
		public static string RowNext(int id, string search = "") 
		{
			return "EXEC " + SysDataSP + "EmailSentAttachmentType_X " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + Utils.valNull(search) + ", 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string SysDataSP { get; set; }
	}

	/// <summary>
	/// There are no comments for EmailSentAttachmentType in the schema.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class EmailSentAttachmentType_Search
	{
		public int? EntryID_1 { get; set; }

		public int? EntryID_2 { get; set; }

		public string EmailSentAttachmentTypeName_1 { get; set; }

		public string EmailSentAttachmentTypeName_2 { get; set; }

		public bool? IsRequired_1 { get; set; }

		public bool? IsRequired_2 { get; set; }

		public EmailSentAttachmentType_Search() { }
		public string Search()
		{
			return	
				"EXEC " + SysDataSP + "EmailSentAttachmentType_X " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				(!EntryID_1.HasValue ? "" : @", @EntryID\[1\]=" + Utils.valNull(EntryID_1.ToString(),true)) +
				(!EntryID_2.HasValue ? "" : @", @EntryID\[2\]=" + Utils.valNull(EntryID_2.ToString(),true)) +
				(EmailSentAttachmentTypeName_1 == null ? "" : @", @EmailSentAttachmentTypeName\[1\]=" + Utils.valNull(EmailSentAttachmentTypeName_1)) +
				(!IsRequired_1.HasValue ? "" : @", @IsRequired\[1\]=" + Utils.valNull(IsRequired_1.ToString(),true));
		}
		public string SysDataSP { get; set; }
	}
}
#pragma warning restore 1591
