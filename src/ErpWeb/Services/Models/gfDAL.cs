// A hidden-string table of the program: the SQL pieces of CRUD.TitleDocValidationAppnAttachmentType.cs by name (gfDAL.UserData(), gfDAL.ByEntryID ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member throws
// when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @gfDAL
	{
		internal static string @UserData() { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ByEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ByFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserAllow { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserByCredentials { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserCheckLimit1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserCheckLimit2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserCheckLimit3 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
