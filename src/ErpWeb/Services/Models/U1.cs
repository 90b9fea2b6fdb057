// A hidden-string table of the program: callers take its strings by coded name (U1.CrLf4, U1.oro() ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @U1
	{
		internal static string @CrLf4 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @oro() { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
	}
}
