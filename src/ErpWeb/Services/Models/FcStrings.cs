// A hidden-string accessor of the program: callers take a text from it by a coded name (fcString("DefendantCounselFiledByDefendantFK") ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @FcStrings
	{
		internal static string @fcString(string key) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
	}
}
