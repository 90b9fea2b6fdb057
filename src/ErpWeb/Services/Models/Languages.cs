// A hidden-string table of the program: callers take its strings by coded name or number (Languages.Culture.MsgRecordNotFound, Languages.Culture.msgInvalidIDLoggedIn ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Languages
	{
		internal static class @Culture
		{
			internal static string @msgInvalidIDLoggedIn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @MsgRecordNotFound { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @msgRowHasBeenModifiedOrDeleted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @msgYouDonHavePermissionCreatedByOtherUser { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
