// A hidden-string table of the program: callers take its strings by coded name or number (ErrorMessages.InsufficientGroupWideRights, ErrorMessages.InvalidEntryID ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ErrorMessages
	{
		internal static string @InsufficientGroupWideRights { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @InvalidEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @InvalidSWhere { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ModifiedSinceLastSync { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RecordAlreadyChanged { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RecordNotPresent { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
