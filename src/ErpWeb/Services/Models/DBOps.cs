// A hidden-string table of the program: the SQL separators that CRUD.MergeRequestEmployee.cs takes by coded name (DBOps.parSep,
// DBOps.PPostF). It is declared only so that its callers compile; the strings are not decoded or written here, so each
// member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @DBOps
	{
		internal static string @parSep { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PPostF { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
