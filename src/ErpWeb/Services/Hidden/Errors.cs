// A hidden-string table of the program: callers take its messages by coded name (Errors.ApiRest359716 ... in CRUD.297.cs).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Errors
	{
		internal static string @ApiRest264283 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ApiRest359716 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ApiRest425558 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
