/*
 * Maps one row of dbo.tbCourseAssignmentSubmittedAttachment and builds text forms of it, plus the
 * EXEC statements that page through the table. ToStringUrlParameters is the one place that builds
 * the key=value text; ToString, ToStringJson and ToStringUrl only apply string replacements to its
 * output. The two navigation getters load their related rows through DTO on first access and keep
 * them in private fields. ToStringUrlParameters reads those getters when withParents is true.
 * Every static builder reads the shared SysDataSP, so setting it changes the procedure that all of
 * them name.
 */
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlClient;
	using System.Linq;
	using ErpWeb.Services;
	using ErpWeb.Services.MyCode;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;

	[Table("tbCourseAssignmentSubmittedAttachment", Schema = "dbo")]
	public partial class CourseAssignmentSubmittedAttachment
	{
		/// <summary>
		/// Holds the parent row once the getter below has loaded it. It is never cleared, so it
		/// keeps the row for whatever CourseAssignmentSubmittedFK held at the time of that first
		/// successful load.
		/// </summary>
		private CourseAssignmentSubmitted courseAssignmentSubmittedCourseAssignmentSubmittedFK;

		/// <summary>
		/// Holds the attachment type row, filled the same way from AttachmentType.
		/// </summary>
		private CourseAssignmentSubmittedAttachmentType courseAssignmentSubmittedAttachmentTypeAttachmentType;

		public CourseAssignmentSubmittedAttachment()
		{
		}

		public string _ModelName { get { return "Course Assignment Submitted Attachment"; } }

		public string _TableName { get { return "tbCourseAssignmentSubmittedAttachment"; } }

		public string _SelectSQL { get { return "SELECT * from Table"; } }

		public override string ToString()
		{
			// Replaces double quotes with backslash-apostrophe, turns the opening "{&" into "{",
			// then deletes every remaining ampersand. Example:
			// "{&EntryID=5&IsDeleted=False&SysRowVersion=0&&}" becomes
			// "{EntryID=5IsDeleted=FalseSysRowVersion=0}".
			return ToStringUrlParameters().Replace("\"", "\\'").Replace("{&", "{").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Unlike ToString, this defaults to withParents = true, so it can trigger the parent
			// lookups. It keeps the inner ampersands, turns every colon into "=" (a CreatedOn time
			// such as 12:30:00 becomes 12=30=00) and removes newlines. The trailing "&&}" becomes
			// "&}" because only one "&}" pair is replaced.
			return ToStringUrlParameters(withParents).Replace("\"", "\\'").Replace("{&", "{").Replace("&}", "}")
				.Replace(":", "=").Replace("\n", "");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each field that is included ends with "&", and the text is wrapped in "{&" and "&}".
			// EntryID and the FK are left out when below 1, nullable fields when they have no
			// value, and strings when null or empty. IsDeleted and SysRowVersion are always
			// written. With withParents, a key is replaced by the related row's own text in
			// braces, which goes through the lazy getters and can run a query.
			return ""
				+ "{&"
				+ (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
				+ (CourseAssignmentSubmittedFK < 1 ? "" : withParents ? "CourseAssignmentSubmittedFK={" + CourseAssignmentSubmittedCourseAssignmentSubmittedFK.ToStringUrlParameters(withParents) + "}&" : "CourseAssignmentSubmittedFK=" + CourseAssignmentSubmittedFK + "&")
				+ (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
				+ (!FileSize.HasValue ? "" : "FileSize=" + FileSize + "&")
				+ (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
				+ (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
				+ (!AttachmentType.HasValue ? "" : withParents ? "AttachmentType={" + CourseAssignmentSubmittedAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}&" : "AttachmentType=" + AttachmentType + "&")
				+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
				+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
				+ "IsDeleted=" + IsDeleted + "&"
				+ "SysRowVersion=" + SysRowVersion + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
				+ "&}";
		}

		public string ToStringUrl()
		{
			// Removes the wrappers and then every ampersand. Example:
			// "{&EntryID=5&IsDeleted=False&SysRowVersion=0&&}" becomes
			// "EntryID=5IsDeleted=FalseSysRowVersion=0".
			return ToStringUrlParameters().Replace("{&", "").Replace("&}", "").Replace("&", "");
		}

		/// <summary>
		/// Gets the associated Course Assignment Submitted.
		/// </summary>
		/// <value>
		/// The Course Assignment Submitted.
		/// </value>
		[InverseProperty("CourseAssignmentSubmittedAttachmentCourseAssignmentSubmittedFKs")]
		[ForeignKey("CourseAssignmentSubmittedFK")]
		public virtual CourseAssignmentSubmitted CourseAssignmentSubmittedCourseAssignmentSubmittedFK
		{
			get
			{
				// A key below 1 means there is no parent, so no query is built and null is
				// returned.
				if (CourseAssignmentSubmittedFK < 1)
					return null;

				// Loads once and stores the row in the field. If FirstOrDefault yields null, the
				// field stays null and each later access queries again. Example: an FK of 12
				// builds "SELECT * FROM tbCourseAssignmentSubmitted WHERE EntryID=12".
				return courseAssignmentSubmittedCourseAssignmentSubmittedFK ?? (
					courseAssignmentSubmittedCourseAssignmentSubmittedFK = DTO.CourseAssignmentSubmitted_X(
						"SELECT * FROM tbCourseAssignmentSubmitted WHERE EntryID=" + CourseAssignmentSubmittedFK).FirstOrDefault());
			}
		}

	/// <summary>
	/// Navigation for the optional AttachmentType key. Here a null key, not a value below 1, means
	/// there is no row.
	/// </summary>
	[InverseProperty("CourseAssignmentSubmittedAttachmentAttachmentTypes")]
	[ForeignKey("AttachmentType")]
		public virtual CourseAssignmentSubmittedAttachmentType CourseAssignmentSubmittedAttachmentTypeAttachmentType
		{
			get
			{
				if (!AttachmentType.HasValue)
					return null;

				// Same load-once pattern, keyed on the nullable AttachmentType value.
				return courseAssignmentSubmittedAttachmentTypeAttachmentType ?? (
					courseAssignmentSubmittedAttachmentTypeAttachmentType = DTO.CourseAssignmentSubmittedAttachmentType_X(
						"SELECT * FROM tbCourseAssignmentSubmittedAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault());
			}
		}

		/// <summary>
		/// Static, so one value serves every builder below. Callers can set it but cannot read it.
		/// </summary>
		public static string SysDataSP { private get; set; } = "dbo.Table_SysData";

		/// <summary>
		/// Select all entries
		/// </summary>
		/// <param name="search">The search.</param>
		/// <param name="pageNo">The current page number</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <returns></returns>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Builds the text "EXEC @RC = <SysDataSP>
			// 'CourseAssignmentSubmittedAttachment',<user>,<session>,<search>,<pageNo>,<pageSize>".
			// The batch that runs it must declare @RC, as T-SQL requires for EXEC @var. The
			// invariant culture keeps the numbers free of locale formatting.
			return "EXEC @RC = "
				+ $"{SysDataSP} 'CourseAssignmentSubmittedAttachment'"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $",{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
				+ $",{MyCode.Utils.valNull(search)}"
				+ $",{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}"
				+ $",{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}"
				;
		}

		/// <summary>
		/// Select first entry
		/// </summary>
		/// <param name="id">EntryId</param>
		/// <param name="search">Optional: Simple search</param>
		/// <returns></returns>
		public static string RowFirst(int id, string search = "")
		{
			// Same shape as ALL, but with the FirstID key and the row id as the last argument in
			// place of the paging pair.
			return "EXEC @RC = "
				+ $"{SysDataSP} 'CourseAssignmentSubmittedAttachmentFirstID'"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $",{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
				+ $",{MyCode.Utils.valNull(search)}"
				+ $",{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"
				;
		}

		/// <summary>
		/// Select last entry
		/// </summary>
		/// <param name="id">EntryId</param>
		/// <param name="search">Optional: Simple search</param>
		/// <returns></returns>
		public static string RowLast(int id, string search = "")
		{
			// Differs from RowFirst only in its LastID key.
			return "EXEC @RC = "
				+ $"{SysDataSP} 'CourseAssignmentSubmittedAttachmentLastID'"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $",{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
				+ $",{MyCode.Utils.valNull(search)}"
				+ $",{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"
				;
		}

		/// <summary>
		/// Select previous entry
		/// </summary>
		/// <param name="id">EntryId</param>
		/// <param name="search">Optional: Simple search</param>
		/// <returns></returns>
		public static string RowPrevious(int id, string search = "")
		{
			// Uses the PreviousID key; id is the row to step back from.
			return "EXEC @RC = "
				+ $"{SysDataSP} 'CourseAssignmentSubmittedAttachmentPreviousID'"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $",{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
				+ $",{MyCode.Utils.valNull(search)}"
				+ $",{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"
				;
		}

		/// <summary>
		/// Select nesxt entry
		/// </summary>
		/// <param name="id">EntryId</param>
		/// <param name="search">Optional: Simple search</param>
		/// <returns></returns>
		public static string RowNext(int id, string search = "")
		{
			// Uses the NextID key; id is the row to step forward from.
			return "EXEC @RC = "
				+ $"{SysDataSP} 'CourseAssignmentSubmittedAttachmentNextID'"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $",{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
				+ $",{MyCode.Utils.valNull(search)}"
				+ $",{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"
				;
		}
		/// <summary>
		/// When null, the type navigation returns null and the field is left out of the text forms.
		/// </summary>
		public int? AttachmentType { get; set; }
		/// <summary>
		/// Not nullable; any value below 1 is treated as no parent.
		/// </summary>
		public int CourseAssignmentSubmittedFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// Values below 1 are treated as unset and left out of the text forms.
		/// </summary>
		public int EntryID { get; set; }
		public int? FileSize { get; set; }
		public string Filename { get; set; }
		/// <summary>
		/// Always written by ToStringUrlParameters, even when false.
		/// </summary>
		public bool IsDeleted { get; set; }
		public string MimeType { get; set; }
		public string Notes { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always written, even when 0.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}

#pragma warning restore 1591
