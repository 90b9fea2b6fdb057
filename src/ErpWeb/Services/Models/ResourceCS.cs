// A hidden-string table of the program: callers take its strings by coded name or number (ResourceCS.FD_DATE, ResourceCS.passedPropertyName ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ResourceCS
	{
		internal static string @FD_DATE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @passedPropertyName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @spacestr { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @symbolsAndChars { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
