/*
 * Builds the text of a T-SQL EXEC batch for the CourseAssignmentSubmittedAttachment table, passing
 * the session's user entry ID and session ID, then one argument per filter property that is set.
 * Search reads the properties when called, so assign filters first.
 */
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System.ComponentModel.DataAnnotations;
	using ErpWeb.Services;
	using ErpWeb.Services.MyCode;

	/// <summary>
	/// For searching in CourseAssignmentSubmittedAttachments
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CourseAssignmentSubmittedAttachment_Search
	{
		/// <summary>
		/// The Bind attribute stops model binding from setting this procedure name, and the private
		/// getter leaves Search as its only reader.
		/// </summary>
		public string SysDataSP { private get; set; } = "dbo.Table_SysData";

		public string Search()
		{
			// A null filter adds nothing, so with no filters the call carries only the table name
			// and both session values. The caller must declare @RC.
			return "EXEC @RC = "
				+ $"{SysDataSP} 'CourseAssignmentSubmittedAttachment'"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $",{MyCode.Utils.GetSessionValue(Sessions.SessionID)}"
				+ (!(EntryID_1 == null) ? $",EntryID_1|{MyCode.Utils.valNull(EntryID_1.ToString(), true)}" : "")
				+ (!(EntryID_2 == null) ? $",EntryID_2|{MyCode.Utils.valNull(EntryID_2.ToString(), true)}" : "")
				+ (!(CourseAssignmentSubmittedFK_1 == null) ? $",CourseAssignmentSubmittedFK_1|{MyCode.Utils.valNull(CourseAssignmentSubmittedFK_1.ToString(), true)}" : "")
				+ (!(CourseAssignmentSubmittedFK_2 == null) ? $",CourseAssignmentSubmittedFK_2|{MyCode.Utils.valNull(CourseAssignmentSubmittedFK_2.ToString(), true)}" : "")
				+ (!(Filename_1 == null) ? $",Filename_1|{MyCode.Utils.valNull(Filename_1)}" : "")
				+ (!(FileSize_1 == null) ? $",FileSize_1|{MyCode.Utils.valNull(FileSize_1.ToString(), true)}" : "")
				+ (!(FileSize_2 == null) ? $",FileSize_2|{MyCode.Utils.valNull(FileSize_2.ToString(), true)}" : "")
				+ (!(MimeType_1 == null) ? $",MimeType_1|{MyCode.Utils.valNull(MimeType_1)}" : "")
				+ (!(Notes_1 == null) ? $",Notes_1|{MyCode.Utils.valNull(Notes_1)}" : "")
				+ (!(AttachmentType_1 == null) ? $",AttachmentType_1|{MyCode.Utils.valNull(AttachmentType_1.ToString(), true)}" : "")
				+ (!(AttachmentType_2 == null) ? $",AttachmentType_2|{MyCode.Utils.valNull(AttachmentType_2.ToString(), true)}" : "")
				;
		}
		/// <summary>
		/// Integer filters are passed through valNull with true after ToString.
		/// </summary>
		public int? AttachmentType_1 { get; set; }
		public int? AttachmentType_2 { get; set; }
		public int? CourseAssignmentSubmittedFK_1 { get; set; }
		public int? CourseAssignmentSubmittedFK_2 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? FileSize_1 { get; set; }
		public int? FileSize_2 { get; set; }
		/// <summary>
		/// String filters are passed to valNull without that flag.
		/// </summary>
		public string Filename_1 { get; set; }
		public string MimeType_1 { get; set; }
		public string Notes_1 { get; set; }
	}
}

#pragma warning restore 1591
