// A hidden-string table of the program: callers take its strings by coded name (l.PIC, l.QUOTES_DOT_COMMA_QUOTES).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @l
	{
		internal static string @PIC { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QUOTES_DOT_COMMA_QUOTES { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
