// A hidden-string table of the program: callers take its strings by coded name or number (ResourcesCode.Invalid_value, ResourcesCode.NOT_EXIST_IN_DB ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ResourcesCode
	{
		internal static string @Invalid_value { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NOT_EXIST_IN_DB { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NULL_STRING { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SysRowVersion_INCORRECT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
