// A hidden-string table of the program: callers take its strings by coded name or number (lang.EQ, lang.amp ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @lang
	{
		internal static string @amp { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @backSlashQuote { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @dblAsterisigsEvenNumbers { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @dblAsterisigsOddNumbers { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @empty_space { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EQ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @newLineChar { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @null_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @quote_double { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
