// A hidden-string table of the program: callers take its strings by coded name or number (TABLES.T[...] ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @TABLES
	{
		internal static string[] @T { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
