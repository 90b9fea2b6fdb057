// A hidden-string table of the program: callers take its strings by coded name or number (AppMessages.InvalidSearchTerm, AppMessages.NoRecordFound ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @AppMessages
	{
		internal static string @InvalidSearchTerm { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NoRecordFound { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OutofDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @YouAreNotAuthorizedToEditRecord { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
