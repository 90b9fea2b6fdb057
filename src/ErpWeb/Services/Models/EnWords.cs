// A hidden-string table of the program: callers take its strings by coded name or number (EnWords.Error_User_has_no_authority_to_change_data, EnWords.Please_Reenter_Your_SingIn ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @EnWords
	{
		internal static string @Error_User_has_no_authority_to_change_data { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Please_Reenter_Your_SingIn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RowWasEdittedByAnotherUser { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
