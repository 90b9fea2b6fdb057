/*
 * Models attachment rows of a compliance report and a companion search form, and builds SQL text
 * for callers to run rather than running it here. The entity maps to
 * dbo.tbComplianceReportAttachment through data annotations. On first access it loads its parent
 * report and attachment type by running a SELECT through DTO helpers. It also flattens its values
 * into query-string style text that its ToString variants reshape. The static builders and the
 * search model's Search method compose exec statements for the stored procedure named by
 * SysDataSP, each starting with the current session's user and session ids.
 */
namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using ErpWeb.Services.Models;
	using ErpWeb.Services.MyCode;

	/// <summary>
	/// EntryID is the identity key the database assigns on insert. ComplianceReportFK and
	/// AttachmentType point at parent rows, which the read-only navigation properties below resolve
	/// on demand.
	/// </summary>
	[Table("tbComplianceReportAttachment", Schema="dbo")]
	public class ComplianceReportAttachment
	{
		public ComplianceReportAttachment()
		{
		}

		/// <summary>
		/// This field is static, so assigning SysDataSP changes the procedure name for every later
		/// ALL and Row* call in the process, not just for one instance.
		/// </summary>
		private static string _sysDataSP = "spcComplianceReportAttachment";
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Compliance Report")]
		[ForeignKey("ComplianceReportComplianceReportFK")]
		[Required]
		public int ComplianceReportFK { get; set; }

		/// <summary>
		/// Required and capped at 250 characters. It is edited in a multiline box even though it
		/// holds a single name.
		/// </summary>
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		[Display(Name = "Filename")]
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

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Attachment Type")]
		public int? AttachmentType { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		/// <summary>
		/// ApplyFormatInEditMode makes edit fields show the same day, abbreviated month and
		/// four-digit year format as display views.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Rendered as a hidden form field so the value posts back unchanged with the rest of the
		/// row.
		/// </summary>
		[System.Web.Mvc.HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		/// <summary>
		/// Base64Data is not among the columns in _SelectSQL and is not written by any of the
		/// string builders below.
		/// </summary>
		public string Base64Data { get; set; }
		public string _ModelName { get { return "ComplianceReportAttachment"; } }
		public string _TableName { get { return "dbo.tbComplianceReportAttachment"; } }
		/// <summary>
		/// Lists the table's columns explicitly, leaving out Base64Data, Name and Uid.
		/// </summary>
		public string _SelectSQL { get { return "select EntryID, ComplianceReportFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef from dbo.tbComplianceReportAttachment"; } }
		/// <summary>
		/// With EntryID 5, ComplianceReportFK 3, Filename a.pdf, the remaining nullables unset,
		/// IsDeleted false and SysRowVersion 0, this returns ?Id=5Compliance
		/// Report=3Filename=a.pdfIsDeleted=FalseSysRowVersion=0.
		/// </summary>
		public override string ToString() { return ToStringUrlParameters().Replace("EntryID=", "Id=").Replace("ComplianceReportFK=", "Compliance Report=").Replace("&", ""); }
		/// <summary>
		/// Unlike the other formatters, withParents defaults to true here, so a set
		/// ComplianceReportFK or AttachmentType triggers the parent lookups. The comma and colon
		/// replacements apply to the whole text, including the field values.
		/// </summary>
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("EntryID=", "Id=").Replace("ComplianceReportFK=", "Compliance Report=").Replace("<br/>", "<p>").Replace(",", "\", \"").Replace(":", "\":\""); }
		/// <summary>
		/// Fields that are null, empty or below 1 are skipped, while IsDeleted and SysRowVersion
		/// are always written. Every emitted pair ends in an ampersand. With withParents set, each
		/// linked key is replaced by the parent's own parameter string, which loads that parent
		/// through its navigation property.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) { return "?EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&" + (ComplianceReportFK < 1 ? "" : withParents ? "ComplianceReportComplianceReportFK=" + ComplianceReportComplianceReportFK.ToStringUrlParameters(withParents) + "&" : "ComplianceReportFK=" + ComplianceReportFK.ToString() + "&") + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&") + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") + (!AttachmentType.HasValue ? "" : withParents ? "ComplianceReportAttachmentTypeAttachmentType=" + ComplianceReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&") + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "";  }
		/// <summary>
		/// Strips the leading ?EntryID= marker and every ampersand. For the values traced above, it
		/// gives 5ComplianceReportFK=3Filename=a.pdfIsDeleted=FalseSysRowVersion=0.
		/// </summary>
		public string ToStringUrl() { return ToStringUrlParameters().Replace("?EntryID=", "").Replace("&&", "").Replace("&", ""); }
		[InverseProperty("ComplianceReportAttachmentComplianceReportFKs")]
		[ForeignKey("ComplianceReportFK")]
		public virtual ComplianceReport ComplianceReportComplianceReportFK
		{
			get
			{
				// This returns null for any key below 1 without querying. Otherwise it runs the
				// SELECT once and keeps the first row in the backing field. If no row comes back,
				// the field stays null and the next access queries again.
				return ComplianceReportFK < 1 ? null : ComplianceReportComplianceReportFKs ?? (ComplianceReportComplianceReportFKs = DTO.ComplianceReport_X("SELECT * FROM tbComplianceReport WHERE EntryID=" + ComplianceReportFK.ToString()).FirstOrDefault());
			}
		}
		/// <summary>
		/// Cache for the parent report. It is not cleared when ComplianceReportFK changes, so a
		/// parent loaded earlier stays in place after the key is reassigned.
		/// </summary>
		private ComplianceReport ComplianceReportComplianceReportFKs = null;
		[ForeignKey("AttachmentType")]
		[InverseProperty("ComplianceReportAttachmentAttachmentTypes")]
		public virtual ComplianceReportAttachmentType ComplianceReportAttachmentTypeAttachmentType
		{
			get
			{
				// Same lazy pattern as the report lookup, but it is keyed on AttachmentType having
				// a value rather than being positive, so 0 still issues a query.
				return !AttachmentType.HasValue ? null : ComplianceReportAttachmentTypeAttachmentTypes ?? (ComplianceReportAttachmentTypeAttachmentTypes = DTO.ComplianceReportAttachmentType_X("SELECT * FROM tbComplianceReportAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
			}
		}
		private ComplianceReportAttachmentType ComplianceReportAttachmentTypeAttachmentTypes = null;
		/// <summary>
		/// Only the class itself can read the name, through the builders below. Outside code can
		/// only replace it.
		/// </summary>
		public static string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{ return "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowFirst(int id, string search = "")
		{ return "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @UpToID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowLast(int id, string search = "")
		{ return "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @FromID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id, string search = "")
		{ return "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @ToID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowNext(int id, string search = "")
		{ return "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @FromID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		/// <summary>
		/// Name and Uid, like Base64Data, are not in _SelectSQL or the string builders.
		/// </summary>
		public string Name { get; set; }
		public int Uid { get; set; }
	}

	/// <summary>
	/// Excluding SysDataSP from MVC model binding keeps a posted form from choosing which procedure
	/// Search executes.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class ComplianceReportAttachment_Search
	{
		public ComplianceReportAttachment_Search()
		{
		}

		/// <summary>
		/// An instance field, unlike the entity's static one, so each search object can target its
		/// own procedure without affecting others.
		/// </summary>
		private string _sysDataSP = "spcComplianceReportAttachment";
		/// <summary>
		/// Each _1 field is the start bound of a range, and its matching _2 field is the end bound.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ComplianceReportFK")]
		public int? ComplianceReportFK_1 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FileSize")]
		public int? FileSize_1 { get; set; }

		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_1 { get; set; }

		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AttachmentType")]
		public int? AttachmentType_1 { get; set; }

		/// <summary>
		/// Validation rejects an end value smaller than EntryID_1. For example, start 10 with end 4
		/// fails with the message shown.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ComplianceReportFK_1")]
		[Display(Name = "ComplianceReportFK")]
		public int? ComplianceReportFK_2 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "FileSize_1")]
		[Display(Name = "FileSize")]
		public int? FileSize_2 { get; set; }

		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_2 { get; set; }

		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "AttachmentType_1")]
		[Display(Name = "AttachmentType")]
		public int? AttachmentType_2 { get; set; }
		public string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}
		public string Search() { return "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1.HasValue? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "" : "") + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "") + (ComplianceReportFK_1.HasValue ? ", @ComplianceReportFK_1=" + Utils.valNull(ComplianceReportFK_1.ToString(), true) + "" : "") + (!ComplianceReportFK_2.HasValue ? "" : ", @ComplianceReportFK_2=" + Utils.valNull(ComplianceReportFK_2.ToString(), true) + "") + (Filename_1 == null ? "" : ", @Filename_1=" + Utils.valNull(Filename_1)) + (FileSize_1.HasValue ? ", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true) + "" : "") + (FileSize_2.HasValue ? ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true) + "" : "") + (MimeType_1 == null ? "" : ", @MimeType_1=" + Utils.valNull(MimeType_1)) + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1)) + (AttachmentType_1.HasValue ? ", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true) + "" : "") + (AttachmentType_2.HasValue? ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true) + "" : "") + ""; }
	}

}
