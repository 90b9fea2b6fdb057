// Hidden strings of the program: the SQL pieces the CRUD classes join their statements with, taken by coded name
// (Sql.whr, Sql.eq, Sql.sg ..., and the query CRUD.VehicleLicense.cs starts with, Sql.QueryEmailConfigNotOwned). Declared only so that their callers compile; the strings are not decoded or written
// here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class Sql
	{
		internal static string @And { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @eq { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @fg { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @set { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @sg { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @whr { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QueryEmailConfigNotOwned { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
