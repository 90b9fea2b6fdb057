// A hidden-string table of the program: the SQL value that CRUD.SchoolRating.cs takes by coded name (DbFunctionName.FldFalse).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @DbFunctionName
	{
		internal static string @FldFalse { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
