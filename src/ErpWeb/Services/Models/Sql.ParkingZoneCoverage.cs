// The SQL pieces that CRUD.ParkingZoneCoverage.cs builds its statements from (Sql.WHERE, ORDER_BY, INSERT_INTO, UPDATE, VALUES,
// OPEN_BRACKET, CLOSE_BRACKET, and Sql.t, whose items [1] and [2] it swaps in its lists). Their names are keywords, but
// the file cuts its lists after them as it cuts " AND " lists (Substring(5)), so their text is not the bare keyword and
// no file shows it: hidden strings of the program, declared only so that their caller compiles; each throws when read
// (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class Sql
	{
		internal static string @WHERE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ORDER_BY { get { throw global::A.OTWB.Hidden(); } }
		internal static string @INSERT_INTO { get { throw global::A.OTWB.Hidden(); } }
		internal static string @UPDATE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @VALUES { get { throw global::A.OTWB.Hidden(); } }
		internal static string @OPEN_BRACKET { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CLOSE_BRACKET { get { throw global::A.OTWB.Hidden(); } }
		internal static string[] @t { get { throw global::A.OTWB.Hidden(); } }
	}
}
