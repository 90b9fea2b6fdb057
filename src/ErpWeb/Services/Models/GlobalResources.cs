// A hidden-string table of the program: callers take its strings by coded name or number (GlobalResources.ErrorConcurrency, GlobalResources.ErrorRecordDoesntExist ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @GlobalResources
	{
		internal static string @ErrorConcurrency { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrorRecordDoesntExist { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrorRecordModified { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrorDataNoPermission { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrorMalformedEndDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrorMalformedEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrorMalformedStartDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
