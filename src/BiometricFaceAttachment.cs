/*
 * Maps one attachment row of a biometric face record to its database table, and builds the text
 * forms and stored-procedure command strings used with it. The entity class holds the columns with
 * validation and display attributes. It renders itself as brace-wrapped key/value text, which its
 * other string methods strip down, and it loads its two related records on demand through DTO
 * lookups keyed by its foreign-key values. Static methods compose EXEC statements for the
 * procedure named in a static, settable field, passing the session's user and session ids. A
 * companion search class holds paired start/end filters, validates each end against its start, and
 * builds its own EXEC string from whichever filters are set.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps to dbo.tbBiometricFaceAttachment. EntryID is assigned by the database, so a value below
    /// 1 marks an unsaved row and is dropped from the string forms.
    /// </summary>
    [Table("tbBiometricFaceAttachment", Schema = "dbo")]
	public class BiometricFaceAttachment
	{
		// ************************************************************************
		// Schema
		// ************************************************************************

		// Public Properties

		[Key]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public Int32 EntryID { get; set; }
		
		/// <summary>
		/// Required link to the parent face record. The ForeignKey attribute names the navigation
		/// property further down, and a value below 1 makes that property return null without a
		/// lookup.
		/// </summary>
		[Display(Name = "Biometric Face")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("BiometricFaceBiometricFaceFK")]
		public Int32 BiometricFaceFK { get; set; }
		
		[Display(Name = "Filename")]
		[Required]
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		public String Filename { get; set; }

		[Display(Name = "File Size")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? FileSize { get; set; }

		[Display(Name = "Mime Type")]
		[MaxLength(150)]
		public String MimeType { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(50)]
		public String Notes { get; set; }

		/// <summary>
		/// Has no attributes and is not written by any of the string forms below.
		/// </summary>
		public String Base64Data { get; set; }

		/// <summary>
		/// Optional. When set, it is the key used to load
		/// BiometricFaceAttachmentTypeAttachmentType.
		/// </summary>
		[Display(Name = "Attachment Type")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? AttachmentType { get; set; }
		
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? CreatedBy { get; set; }

		/// <summary>
		/// Shown as two-digit day, abbreviated month and four-digit year, in edit fields as well.
		/// </summary>
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public Boolean IsDeleted { get; set; }

		/// <summary>
		/// HiddenInput puts the row version in a hidden form field, so it comes back on post.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public Int64 SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public String SysRef { get; set; }

		// Public Readonly Properties

		public String _ModelName
		{
			get
			{
				return "BiometricFaceAttachment";
			}
		}

		public String _TableName
		{
			get
			{
				return "tbBiometricFaceAttachment";
			}
		}

		/// <summary>
		/// Returns the same bare table name as _TableName, not a query.
		/// </summary>
		public String _SelectSQL
		{
			get
			{
				return "tbBiometricFaceAttachment";
			}
		}

		// Public Methods

		public override string ToString()
		{
			// Drops braces and quotes from the no-parent form, so
			// {"EntryID":"7","Filename":"a.jpg"} becomes EntryID:7,Filename:a.jpg.
			return ToStringUrlParameters()
				.Replace("{", "")
				.Replace("}", "")
				.Replace("\"", "");
		}

		/// <summary>
		/// Defaults to including parents, whose nested braces are stripped as well. Brackets turn
		/// into apostrophes, and every apostrophe, including one inside Notes or Filename, becomes
		/// a backslash-quote.
		/// </summary>
		public String ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
				.Replace("{", "")
				.Replace("}", "")
				.Replace("[", "'")
				.Replace("]", "'")
				.Replace("'", @"\""");
		}

		/// <summary>
		/// Builds the key/value text in column order, skipping null or empty strings, unset
		/// nullables and keys below 1. IsDeleted and SysRowVersion are always written. Example:
		/// EntryID 7, BiometricFaceFK 3, Filename a.jpg, IsDeleted false, SysRowVersion 1,
		/// withParents false gives
		/// {"EntryID":"7","BiometricFaceFK":"3","Filename":"a.jpg","IsDeleted":"False","SysRowVersion":"1"}.
		/// With withParents, each set key is replaced by the parent's own rendering, which can
		/// trigger a lookup. Dates use the current culture's ToString.
		/// </summary>
		public String ToStringUrlParameters(bool withParents = false)
		{
			return ""
				+ "{"
				+ (EntryID < 1 ? "" : "\"EntryID\":\"" + EntryID.ToString() + "\"")
				+ (BiometricFaceFK < 1 ? "" : (withParents ? ",\"BiometricFaceBiometricFaceFK\":" + BiometricFaceBiometricFaceFK.ToStringUrlParameters(withParents) + "" : ",\"BiometricFaceFK\":\"" + BiometricFaceFK.ToString() + "\""))
				+ (string.IsNullOrEmpty(Filename) ? "" : ",\"Filename\":\"" + Filename + "\"")
				+ (!FileSize.HasValue ? "" : ",\"FileSize\":\"" + FileSize.ToString() + "\"")
				+ (string.IsNullOrEmpty(MimeType) ? "" : ",\"MimeType\":\"" + MimeType + "\"")
				+ (string.IsNullOrEmpty(Notes) ? "" : ",\"Notes\":\"" + Notes + "\"")
				+ (!AttachmentType.HasValue ? "" : (withParents ? ",\"BiometricFaceAttachmentTypeAttachmentType\":" + BiometricFaceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : ",\"AttachmentType\":\"" + AttachmentType.ToString() + "\""))
				+ (!CreatedBy.HasValue ? "" : ",\"CreatedBy\":\"" + CreatedBy.ToString() + "\"")
				+ (!CreatedOn.HasValue ? "" : ",\"CreatedOn\":\"" + CreatedOn.ToString() + "\"")
				+ (!UpdatedBy.HasValue ? "" : ",\"UpdatedBy\":\"" + UpdatedBy.ToString() + "\"")
				+ (!UpdatedOn.HasValue ? "" : ",\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\"")
				+ ",\"IsDeleted\":\""
				+ IsDeleted.ToString()
				+ "\""
				+ ",\"SysRowVersion\":\""
				+ SysRowVersion.ToString()
				+ "\"" + (string.IsNullOrEmpty(SysRef) ? "" : ",\"SysRef\":\"" + SysRef + "\"")
				+ "}";
		}

		/// <summary>
		/// Removes the same three characters as ToString, in a different order, so the result is
		/// identical.
		/// </summary>
		public String ToStringUrl()
		{
			return ToStringUrlParameters()
				.Replace("\"", "")
				.Replace("{", "")
				.Replace("}", "");
		}

		// Virtual Foreign Keys

		private BiometricFace biometricFaceBiometricFaceFK;

		/// <summary>
		/// Caches for the two navigation properties. Once filled, they are returned even if the key
		/// changes later.
		/// </summary>
		private BiometricFaceAttachmentType biometricFaceAttachmentTypeAttachmentType;

		/// <summary>
		/// Returns null when the key is below 1, otherwise the cached parent. Otherwise it calls
		/// BiometricFace_X with filter text such as "{EntryID:3" and caches the first match. A null
		/// result is not cached, so the lookup repeats on every read.
		/// </summary>
		[InverseProperty("BiometricFaceAttachmentBiometricFaceFKs")]
		[ForeignKey("BiometricFaceFK")]
		public virtual BiometricFace BiometricFaceBiometricFaceFK
        {
			get
			{
				return BiometricFaceFK < 1 ? null : biometricFaceBiometricFaceFK ?? (biometricFaceBiometricFaceFK = ErpWeb.Services.Models.DTO.BiometricFace_X("{EntryID:" + BiometricFaceFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Works like the parent property above, but is gated on AttachmentType having a value
		/// rather than on being at least 1.
		/// </summary>
		[ForeignKey("AttachmentType")]
		[InverseProperty("BiometricFaceAttachmentAttachmentTypes")]
		public virtual BiometricFaceAttachmentType BiometricFaceAttachmentTypeAttachmentType
		{
			get
			{
				return !AttachmentType.HasValue ? null : biometricFaceAttachmentTypeAttachmentType ?? (biometricFaceAttachmentTypeAttachmentType = ErpWeb.Services.Models.DTO.BiometricFaceAttachmentType_X("{EntryID:" + AttachmentType.ToString()).FirstOrDefault());
			}
		}

		// SP Select Buil Specific

		private static String sysDataSP = "cBiometricFaceAttachment";
		/// <summary>
		/// Static, so a value set here changes the procedure name for every later ALL and Row call
		/// in the process. The getter is private, so only this class reads it.
		/// </summary>
		public static String SysDataSP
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

		public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC [dbo]." + SysDataSP + " @00Id=N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@00Sessionid=N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@00Search=N" + Utils.valNull(search) + ",@00PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@00PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static String RowFirst(int id, String search = "")
		{
			return "EXEC [dbo]." + SysDataSP + " @00Id=N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@00Sessionid=N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@00Search=N" + Utils.valNull(search) + ",@00Id=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static String RowLast(int id, String search = "")
		{
			return "EXEC [dbo]." + SysDataSP + " @00Id=N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@00Sessionid=N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@00Search=N" + Utils.valNull(search) + ",@00Id=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static String RowPrevious(int id, String search = "")
		{
			return "EXEC [dbo]." + SysDataSP + " @00Id=N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@00Sessionid=N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@00Search=N" + Utils.valNull(search) + ",@00Id=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static String RowNext(int id, String search = "")
		{
			return "EXEC [dbo]." + SysDataSP + " @00Id=N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@00Sessionid=N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@00Search=N" + Utils.valNull(search) + ",@00Id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Static and settable, separate from the read-only instance _TableName, which stays fixed.
		/// </summary>
		public static string TableName { get; set; } = "tbBiometricFaceAttachment";
	}

	/// <summary>
	/// Excluding SysDataSP keeps model binding from setting the procedure name from request values.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class BiometricFaceAttachment_Search
	{
		// ************************************************************************
		// Schema
		// ************************************************************************

		// Public Properties

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? EntryID_1 { get; set; }

		[Display(Name = "BiometricFaceFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? BiometricFaceFK_1 { get; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		public String Filename_1 { get; set; }

		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? FileSize_1 { get; set; }

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public String MimeType_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(50)]
		public String Notes_1 { get; set; }

		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? AttachmentType_1 { get; set; }

		/// <summary>
		/// The _2 fields are upper bounds. GenericCompare asks that each be greater than or equal
		/// to its _1 partner.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public Int32? EntryID_2 { get; set; }

		[Display(Name = "BiometricFaceFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="BiometricFaceFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public Int32? BiometricFaceFK_2 { get; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		public String Filename_2 { get; set; }

		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="FileSize_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public Int32? FileSize_2 { get; set; }

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public String MimeType_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(50)]
		public String Notes_2 { get; set; }

		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="AttachmentType_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public Int32? AttachmentType_2 { get; set; }

		// Public Methods

		private String sysDataSP = "cBiometricFaceAttachment";
		/// <summary>
		/// Per instance here, unlike the static field on the entity, so changing it affects only
		/// this search object.
		/// </summary>
		public String SysDataSP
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

		public String Search()
		{
			return "EXEC [dbo]." + SysDataSP + " @00Id=N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@00Sessionid=N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
				+ (EntryID_1 == null ? "" : "--whereand:tBiometricFaceAttachment.EntryID = N'" + Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : "--whereand:tBiometricFaceAttachment.EntryID <=N'" + Utils.valNull(EntryID_2.ToString(), true))
				+ (BiometricFaceFK_1 == null ? "" : ",@00BiometricFaceFK=N'" + Utils.valNull(BiometricFaceFK_1.ToString(), true))
				+ (BiometricFaceFK_2 == null ? "" : "--whereand:tBiometricFaceAttachment.BiometricFaceFK <=N'" + Utils.valNull(BiometricFaceFK_2.ToString(), true))
				+ (Filename_1 == null ? "" : ",@00Filename=N" + Utils.valNull(Filename_1.ToString(), false))
				+ (FileSize_1 == null ? "" : ",@00FileSize=N'" + Utils.valNull(FileSize_1.ToString(), true))
				+ (FileSize_2 == null ? "" : "--whereand:tBiometricFaceAttachment.FileSize <=N'" + Utils.valNull(FileSize_2.ToString(), true))
				+ (MimeType_1 == null ? "" : ",@00MimeType=N" + Utils.valNull(MimeType_1.ToString(), false))
				+ (Notes_1 == null ? "" : ",@00Notes=N" + Utils.valNull(Notes_1.ToString(), false))
				+ (AttachmentType_1 == null ? "" : ",@00AttachmentType=N'" + Utils.valNull(AttachmentType_1.ToString(), true))
				+ (AttachmentType_2 == null ? "" : "--whereand:tBiometricFaceAttachment.AttachmentType <=N'" + Utils.valNull(AttachmentType_2.ToString(), true))
				+ "";
		}
	}
}
