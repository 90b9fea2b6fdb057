// A hidden-string table of the program: CRUD.LinkBook.cs takes its messages by coded name (MyErrors.ERR0282 ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @MyErrors
	{
		internal static string @ERR0282 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ERR0283 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ERR0287 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ERR0288 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
