// A hidden-string table of the program: the messages of the row checks, taken by coded name (ValidationMessages.ITEM_NOT_FOUND ...,
// CRUD.JobApplicantAttachment.cs). It is declared only so that its callers compile; the strings are not decoded or written here, so each
// member throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	internal static class @ValidationMessages
	{
		internal static string @COLUMN_WIDTH_EXCEEDED { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @INVALID_TABLE_ENTRY_ID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ITEM_NOT_FOUND { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RECORD_ALREADY_MODIFIED { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @USER_CANNOT_EDIT_RECORD { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
