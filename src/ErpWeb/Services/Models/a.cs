// A hidden-string table of the program: callers take its strings by code (a.u("25b4") ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so it
// throws when called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @a
	{
		internal static string @u(string code) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
	}
}
