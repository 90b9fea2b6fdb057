// A hidden-string table of the program: the DTO loaders take their column names from it by number
// (Globals.Globals.d_i_t[34] ...), and CRUD.TaxAuditComplaintType.cs the user name of the super administrator (Globals.Globals.SuperAdmin).
// It is declared only so that its callers compile; the strings are not decoded or written here, so reading it throws
// (as A.OTWB does).
namespace Globals
{
	public static partial class Globals
	{
		internal static string @SuperAdmin { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string[] @d_i_t { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
