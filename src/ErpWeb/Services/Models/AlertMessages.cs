// A hidden-string table of the program: callers take its strings by coded name or number (AlertMessages.CaseFilingAttachmentType_Created_Successfully, AlertMessages.Case_EntryId_have_a_default_size_of_250_characters_in_this_database ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @AlertMessages
	{
		internal static string @Case_EntryId_have_a_default_size_of_250_characters_in_this_database { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CaseFilingAttachmentType_Created_Successfully { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Data_has_changed_please_refresh_and_try_again { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Invalid_entry_id_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
