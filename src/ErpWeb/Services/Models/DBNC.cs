// A hidden-string table of the program: callers take its strings by number (DBNC.A(52126) in CRUD.WsNibssppApi.cs).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @DBNC
	{
		internal static string @A(int id) { throw global::A.OTWB.Hidden(); }
	}
}
