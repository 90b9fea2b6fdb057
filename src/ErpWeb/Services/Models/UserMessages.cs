// A hidden-string table of the program: callers take its strings by coded name or number (UserMessages.NothingToUpdate, UserMessages.RecChangedWhileYouWereEditing ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @UserMessages
	{
		internal static string @NothingToUpdate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RecChangedWhileYouWereEditing { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
