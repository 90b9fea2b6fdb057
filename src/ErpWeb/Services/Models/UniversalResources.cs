// A hidden-string table of the program: callers take its strings by coded name or number (UniversalResources.BAD_REQUEST, UniversalResources.DATA_EDITED_BY_OTHER ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @UniversalResources
	{
		internal static string @BAD_REQUEST { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DATA_EDITED_BY_OTHER { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ENTITY_DELETED { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
