// A hidden string of the program: the database name that CRUD.VesselOwnership.cs writes before ".dbo." in its conditions
// (ErpWeb.Services.MyCode.Conn.lg_BD). Declared only so that its caller compiles; it is not decoded or written here, so
// it throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	internal static class @Conn
	{
		internal static string @lg_BD { get { throw global::A.OTWB.Hidden(); } }
	}
}
