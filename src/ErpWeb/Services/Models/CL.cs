// A hidden-string table of the program: callers take its strings by coded name or number (CL.B(...) ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @CL
	{
		internal static string @B(int id) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
	}
}
