// A hidden-string table of the program: callers take its strings by coded name or number (myJsonUrl._, myJsonUrl.s ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @myJsonUrl
	{
		internal static string @_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @t { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @x { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
