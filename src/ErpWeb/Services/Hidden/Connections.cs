// A hidden-string table of the program: the query start and database name CRUD.1520.cs takes by coded name
// (Connections.SQLConn, Connections.SQLConnEntitisDB). It is declared only so that its callers compile; the strings are
// not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Connections
	{
		internal static string @SQLConn { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SQLConnEntitisDB { get { throw global::A.OTWB.Hidden(); } }
	}
}
