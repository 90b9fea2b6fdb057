/*
 * Maps one row of dbo.tbCourseAssignmentSubmittedAttachmentType, builds text forms of it, and
 * builds EXEC statements that page through the type table. The text forms follow the same pipeline
 * as the attachment model: ToStringUrlParameters builds the "{&...&}" text and the other ToString
 * methods only rewrite it. The type has no parent keys, so the withParents argument changes
 * nothing here. Child attachments are reached through a filter string passed to DTO, and the
 * static builders all read the shared SysDataSP.
 */
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlClient;
	using System.Linq;
	using System.Threading.Tasks;
	using ErpWeb.Services;
	using ErpWeb.Services.MyCode;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;

	[Table("tbCourseAssignmentSubmittedAttachmentType", Schema = "dbo")]
	public partial class CourseAssignmentSubmittedAttachmentType
	{
		public CourseAssignmentSubmittedAttachmentType()
		{
		}

		public string _ModelName { get { return "Course Assignment Submitted Attachment Type"; } }

		public string _TableName { get { return "tbCourseAssignmentSubmittedAttachmentType"; } }

		public string _SelectSQL { get { return "SELECT * from Table"; } }

		public override string ToString()
		{
			// Turns "{&" into "{" and deletes every other ampersand. Example:
			// "{&EntryID=3&IsRequired=True&IsDeleted=False&SysRowVersion=0&&}" becomes
			// "{EntryID=3IsRequired=TrueIsDeleted=FalseSysRowVersion=0}".
			return ToStringUrlParameters().Replace("\"", "\\'").Replace("{&", "{").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Keeps the inner ampersands, maps colons in the dates to "=", and leaves one "&"
			// before the closing brace.
			return ToStringUrlParameters(withParents).Replace("\"", "\\'").Replace("{&", "{").Replace("&}", "}")
				.Replace(":", "=").Replace("\n", "");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// EntryID is left out when below 1, and the name when null or empty. IsRequired,
			// IsDeleted and SysRowVersion are always written. withParents is accepted but not read
			// here.
			return ""
				+ "{&"
				+ (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
				+ (string.IsNullOrEmpty(CourseAssignmentSubmittedAttachmentTypeName) ? "" : "CourseAssignmentSubmittedAttachmentTypeName=" + CourseAssignmentSubmittedAttachmentTypeName + "&")
				+ "IsRequired=" + IsRequired + "&"
				+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
				+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
				+ "IsDeleted=" + IsDeleted + "&"
				+ "SysRowVersion=" + SysRowVersion + "&"
				+ "&}";
		}

		public string ToStringUrl()
		{
			// Removes the wrappers and then every ampersand, with no braces left.
			return ToStringUrlParameters().Replace("{&", "").Replace("&}", "").Replace("&", "");
		}

		/// <summary>
		/// Gets the reverse reference: Course Assignment Submitted Attachments.
		/// </summary>
		/// <value>
		/// The Course Assignment Submitted Attachments.
		/// </value>
		public virtual async Task<ICollection<CourseAssignmentSubmittedAttachment>> CourseAssignmentSubmittedAttachmentAttachmentTypes(string sqlFilter = "")
		{
			// Contains no await, so it runs synchronously and returns a completed task. The filter
			// is built as "AttachmentType=<EntryID>&<sqlFilter>". With EntryID 3 and the default
			// empty filter, that gives "AttachmentType=3&", with a trailing ampersand.
			return DTO.CourseAssignmentSubmittedAttachment_X(
					"AttachmentType=" + EntryID + "&" + sqlFilter);
		}


		/// <summary>
		/// Static and write-only for callers. Setting it changes the procedure named by every
		/// builder in this class.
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
			// Builds "EXEC @RC = <SysDataSP>
			// 'CourseAssignmentSubmittedAttachmentType',<user>,<session>,<search>,<pageNo>,<pageSize>".
			// The session value is inserted directly, without the SingleQuotesExceptNull wrapping
			// that the attachment model applies.
			return "EXEC @RC = "
				+ $"{SysDataSP} 'CourseAssignmentSubmittedAttachmentType'"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.SessionID)}"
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
			// The FirstID variant of ALL; the final argument is the row id in invariant form.
			return "EXEC @RC = "
				+ $"{SysDataSP} 'CourseAssignmentSubmittedAttachmentTypeFirstID'"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.SessionID)}"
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
				+ $"{SysDataSP} 'CourseAssignmentSubmittedAttachmentTypeLastID'"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.SessionID)}"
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
			// The PreviousID key, relative to id.
			return "EXEC @RC = "
				+ $"{SysDataSP} 'CourseAssignmentSubmittedAttachmentTypePreviousID'"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.SessionID)}"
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
			// The NextID key, relative to id.
			return "EXEC @RC = "
				+ $"{SysDataSP} 'CourseAssignmentSubmittedAttachmentTypeNextID'"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.SessionID)}"
				+ $",{MyCode.Utils.valNull(search)}"
				+ $",{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"
				;
		}
		/// <summary>
		/// Left out of the text forms when null or empty.
		/// </summary>
		public string CourseAssignmentSubmittedAttachmentTypeName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		/// <summary>
		/// Always written by ToStringUrlParameters, even when false.
		/// </summary>
		public bool IsRequired { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}

#pragma warning restore 1591
