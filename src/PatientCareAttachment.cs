/*
 * Represents one attachment row for a patient care record, with data annotations that drive MVC
 * validation, display labels and Entity Framework table and key mapping. The entity turns its own
 * fields into ampersand-delimited key/value strings. When asked, it replaces its foreign keys with
 * the parent records' own strings, which it loads lazily through DTO queries and caches in private
 * fields. Static helpers build EXEC text for the stored procedure named in SysDataSP, always
 * passing the session user and session ids along with paging or row-navigation codes. The
 * companion search class builds the same kind of EXEC call from paired start and end criteria.
 */
using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Attachments for Patient Care
	/// </summary>
	[Table("tbPatientCareAttachment", Schema = "dbo")]
	public  class PatientCareAttachment
	{
        public PatientCareAttachment(){ }

		/// <summary>
		/// Static, so one value is shared by every instance and static helper. The getter is
		/// private, so outside code can redirect all generated EXEC strings to another procedure
		/// but cannot read the name back.
		/// </summary>
		public static string SysDataSP { private get; set; } = "wsPatientCareAttachment";

		/// <summary>
		/// Identity key assigned by the database; ToStringUrlParameters treats any value below 1 as
		/// absent and leaves it out.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		/// <summary>
		/// Required parent key; the PatientCarePatientCareFK loader skips its query and returns
		/// null when this is below 1.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Patient Care")]
		[ForeignKey("PatientCarePatientCareFK")]
		[Required]
		public  int PatientCareFK { get; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		[Required]
		[DataTypeAttribute(DataType.MultilineText)]
		public  string Filename { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "File Size")]
		public  int? FileSize { get; set; }

		[Display(Name = "Mime Type")]
		[MaxLength(150)]
		public  string MimeType { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public  string Notes { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Attachment Type")]
		public  int? AttachmentType { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public  int? CreatedBy { get; set; }

		/// <summary>
		/// The dd-MMM-yyyy format only affects display and editors; ToStringUrlParameters writes
		/// the date with the default current-culture DateTime.ToString instead.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		[DataTypeAttribute(DataType.Date)]
		public  DateTime? CreatedOn { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public  int? UpdatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		[DataTypeAttribute(DataType.Date)]
		public  DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public  bool IsDeleted { get; set; } 

		/// <summary>
		/// Written by ToStringUrlParameters unconditionally, so even a zero version shows up as
		/// SysRowVersion=0.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public  long SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public  string SysRef { get; set; }
		
		/// <summary>
		/// Has no annotations and is not written by ToStringUrlParameters, so file content never
		/// appears in any of the string forms below.
		/// </summary>
		public  string Base64Data { get; set; }

		public string _ModelName { get { return "PatientCareAttachment"; } }

		public string _TableName { get { return "tbPatientCareAttachment"; } }

		public string _SelectSQL { get { return "SELECT * FROM tbPatientCareAttachment WHERE EntryID = @EntryID"; } }


		/// <summary>
		/// Swaps single quotes for ^^^ and plus signs for ~~~, then removes every ampersand. For
		/// example, EntryID 5 with Filename "a+b" and other optional fields empty gives
		/// "EntryID=5Filename=a~~~bIsDeleted=FalseSysRowVersion=0".
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("'", "^^^").Replace("+", "~~~").Replace("&", "");
		}

		/// <summary>
		/// Defaults to withParents = true, so reading both navigation properties may run database
		/// queries. It escapes double quotes with a backslash and turns &amp;lt; and &amp;gt; back
		/// into angle brackets. Unlike ToString, it keeps the ampersands.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("'", "^^^").Replace("+", "~~~").Replace("\"", "\\\"").Replace("&lt;", "<").Replace("&gt;", ">");
		}
		/// <summary>
		/// Each present value is wrapped as "&amp;Name=value&amp;", so neighbouring fields produce
		/// "&amp;&amp;" between them. Strings are skipped when null or empty, nullable fields when
		/// null, and the two int keys when below 1. IsDeleted has no trailing ampersand. With
		/// withParents true, each foreign key is replaced by the parent's own parameter string,
		/// built recursively with the same flag.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" // Start after ?
				+ (EntryID < 1 ? "": "&EntryID=" + EntryID.ToString() + "&")
				+ (PatientCareFK < 1 ? "" : !withParents ? "&PatientCareFK=" + PatientCareFK.ToString() + "&" : PatientCarePatientCareFK.ToStringUrlParameters(withParents))
				+ (String.IsNullOrEmpty(Filename) ? "": "&Filename=" + Filename + "&")
				+ (FileSize == null ? "": "&FileSize=" + FileSize.ToString() + "&")
				+ (String.IsNullOrEmpty(MimeType) ? "": "&MimeType=" + MimeType + "&")
				+ (String.IsNullOrEmpty(Notes) ? "": "&Notes=" + Notes + "&")
				+ (AttachmentType == null ? "" : !withParents ? "&AttachmentType=" + AttachmentType.ToString() + "&" : PatientCareAttachmentTypeAttachmentType.ToStringUrlParameters(withParents))
				+ (CreatedBy == null ? "": "&CreatedBy=" + CreatedBy.ToString() + "&")
				+ (CreatedOn == null ? "": "&CreatedOn=" + CreatedOn.ToString() + "&")
				+ (UpdatedBy == null ? "": "&UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (UpdatedOn == null ? "": "&UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "&IsDeleted=" + IsDeleted.ToString()
				+ "&SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ (String.IsNullOrEmpty(SysRef) ? "": "&SysRef=" + SysRef + "&")
				+ "" // Exit Before ?
				;
		}

		/// <summary>
		/// Returns the parameter string with all ampersands removed but, unlike ToString, without
		/// the quote and plus substitutions.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&", "").Replace("&", "");
		}


		[ForeignKey("PatientCareFK")]
		[InverseProperty("PatientCareAttachmentPatientCareFKs")]
		public virtual PatientCare PatientCarePatientCareFK
		{
			get
			{
				// Returns null without querying when the key is below 1. Otherwise the first read
				// runs the query and caches the first row. If no row matches, null is cached, so
				// the ?? lets the next read query again. There is no setter, so the navigation is
				// read-only from code.
				return PatientCareFK < 1 ? null : _PatientCarePatientCareFK ?? (_PatientCarePatientCareFK = DTO.PatientCare_X("SELECT * FROM tbPatientCare WHERE EntryID = " + PatientCareFK.ToString()).FirstOrDefault());
			}
		}
		
		/// <summary>
		/// Never cleared when PatientCareFK changes, so once loaded, the old parent keeps being
		/// returned after the key is edited.
		/// </summary>
		private PatientCare _PatientCarePatientCareFK;
		
		[ForeignKey("AttachmentType")]
		[InverseProperty("PatientCareAttachmentAttachmentTypes")]
		public virtual PatientCareAttachmentType PatientCareAttachmentTypeAttachmentType
		{
			get
			{
				// Same lazy, cached load as the patient care parent, but a null AttachmentType is
				// the skip condition instead of a value below 1.
				return AttachmentType == null ? null : _PatientCareAttachmentTypeAttachmentType ?? (_PatientCareAttachmentTypeAttachmentType = DTO.PatientCareAttachmentType_X("SELECT * FROM tbPatientCareAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
			}
		}
		
		private PatientCareAttachmentType _PatientCareAttachmentTypeAttachmentType;
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @PageNo = 1, @PageSize = 0, @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @PageNo = 0, @PageSize = 0, @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @PageNo = -2, @PageSize = 0, @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @PageNo = -1, @PageSize = 0, @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// Search params for Patient Care Attachments
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public  class PatientCareAttachment_Search
	{
		public PatientCareAttachment_Search(){ }

		/// <summary>
		/// An instance property, separate from the entity's static SysDataSP, so changing one does
		/// not affect the other. The Bind Exclude on the class stops MVC model binding from setting
		/// it from posted form values.
		/// </summary>
		public string SysDataSP { private get; set; } = "wsPatientCareAttachment";

		/// <summary>
		/// The _1 fields pair with the _2 fields below; for the numeric pairs, GenericCompare on
		/// the _2 field requires it to be greater than or equal to its _1 partner.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public  int? EntryID_1 { get; set; } 

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PatientCareFK")]
		public  int? PatientCareFK_1 { get; set; } 

		[Display(Name = "Filename")]
		[MaxLength(250)]
		public  string Filename_1 { get; set; } 

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FileSize")]
		public  int? FileSize_1 { get; set; } 

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public  string MimeType_1 { get; set; } 

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public  string Notes_1 { get; set; } 

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AttachmentType")]
		public  int? AttachmentType_1 { get; set; } 


		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare( CompareToPropertyName = "EntryID_1" , OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual , ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "EntryID")]
		public  int? EntryID_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare( CompareToPropertyName = "PatientCareFK_1" , OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual , ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "PatientCareFK")]
		public  int? PatientCareFK_2 { get; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		public  string Filename_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare( CompareToPropertyName = "FileSize_1" , OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual , ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "FileSize")]
		public  int? FileSize_2 { get; set; }

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public  string MimeType_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public  string Notes_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare( CompareToPropertyName = "AttachmentType_1" , OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual , ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "AttachmentType")]
		public  int? AttachmentType_2 { get; set; }


		/// <summary>
		/// Only criteria that are not null are appended, each after a comma, so a search with
		/// nothing set sends just the two session ids. Numeric values go through Utils.valNull with
		/// true and strings without it. An empty-string Filename_1 is not null and is therefore
		/// still sent.
		/// </summary>
		public string Search()
		{
			return "EXEC " + SysDataSP + " @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ (EntryID_1 == null ? "": ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "": ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
				+ (PatientCareFK_1 == null ? "": ", @PatientCareFK_1 = " + Utils.valNull(PatientCareFK_1.ToString(), true))
				+ (PatientCareFK_2 == null ? "": ", @PatientCareFK_2 = " + Utils.valNull(PatientCareFK_2.ToString(), true))
				+ (Filename_1 == null ? "": ", @Filename_1 = " + Utils.valNull(Filename_1))
				+ (FileSize_1 == null ? "": ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true))
				+ (FileSize_2 == null ? "": ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true))
				+ (MimeType_1 == null ? "": ", @MimeType_1 = " + Utils.valNull(MimeType_1))
				+ (Notes_1 == null ? "": ", @Notes_1 = " + Utils.valNull(Notes_1))
				+ (AttachmentType_1 == null ? "": ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true))
				+ (AttachmentType_2 == null ? "": ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true))
			;
		}
	}
}
