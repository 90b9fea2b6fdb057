// A hidden-string table of the program taken by coded name in CRUD.AddressStreet.cs: Connections.SQLConn, the start of its
// queries, and Connections.SQLConnEntitisDB, written both before ".[dbo].[AddressStreet]" and as the target of
// Utils.I/K/M. No file shows their text. They are declared only so that their callers compile; the strings are not
// decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Connections
	{
		internal static string @SQLConn { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SQLConnEntitisDB { get { throw global::A.OTWB.Hidden(); } }
	}
}
