// The SQL pieces and messages that CRUD.DetainedSuspectAttachment.cs takes by bare name (_NullValue, __EntryID, _RecordNotFound ...); that
// file reaches them with "using static". Those whose name gives their text have it: "null", " ORDER BY ", the column
// assignments of DetainedSuspectAttachment (", Filename=", cut off with Substring(2)), the condition on its key ("
// AND EntryID=", cut off with Substring(5)) and, in the same form, the condition on Filename (_AndFilename). The
// others (the messages and the SQL texts whose name does not give them) are hidden strings of the program, declared
// only so that their callers compile: they are not decoded or written here, so each throws when read (as A.OTWB
// does).
namespace ErpWeb.Services.Models
{
	internal static class @DetainedSuspectAttachmentTexts
	{
		internal const string _NullValue = "null";
		internal const string _OrderBy = " ORDER BY ";
		internal const string __AttachmentType = ", AttachmentType=";
		internal const string __DetainedSuspectFK = ", DetainedSuspectFK=";
		internal const string __EntryID = " AND EntryID=";
		internal const string __FileSize = ", FileSize=";
		internal const string __Filename = ", Filename=";
		internal const string __IsDeleted = ", IsDeleted=";
		internal const string __MimeType = ", MimeType=";
		internal const string __Notes = ", Notes=";
		internal const string __UpdatedBy = ", UpdatedBy=";
		internal const string __UpdatedOn = ", UpdatedOn=";
		internal static string @_AndFilename { get { return " AND Filename="; } }
		internal static string @_C { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_ConfigByUserPrefix { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_ConfigByUserSuffix { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_Denied { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_DetainedSuspectAttachmentByEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_DetainedSuspectAttachmentByFKAndFilename { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_EditPermissionPrefix { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_EditPermissionSuffix { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_FilenameTooLong { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_InvalidDetainedSuspectFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_NotAuthorized { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_O { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_PageNumber { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_PageSize { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_RecordChanged { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_RecordNotFound { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_Separator { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_SortOrder { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_UserDataByUser { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_UserDataEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_UserDataSessionID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
