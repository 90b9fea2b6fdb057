// A hidden-string table of the program: callers take its strings by coded name or number (_String.BackSlash, _String.Plus ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @_String
	{
		internal static string @BackSlash { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Plus { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Schema { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Slash { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Space { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
