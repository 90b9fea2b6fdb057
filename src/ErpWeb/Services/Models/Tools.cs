// A hidden-string table of the program: callers take its strings by number (Tools.GetKey(...)).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Tools
	{
		internal static string @GetKey(int id) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
	}
}
