// A hidden-string table of the program: callers take its strings by coded name or number (SqlKeywords.AND, SqlKeywords.SELECTCOUNT ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @SqlKeywords
	{
		internal static string @AND { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SELECTCOUNT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WHERE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
