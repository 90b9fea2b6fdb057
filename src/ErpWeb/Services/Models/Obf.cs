// A hidden-string table of the program: callers take its strings by number (Obf.ObfuscatedString(int)). It is declared
// only so that its callers compile; the strings are not decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class Obf
	{
		internal static string ObfuscatedString(int id) { throw new System.NotSupportedException("A hidden string of the program is not available."); }
	}
}
