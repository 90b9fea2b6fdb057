// The SQL pieces and message that CRUD.BillGroup.cs builds its BillGroup reads from (BillGroup.First() + search text +
// Last() + id + NumberEnd(); ALL(...) + WhereInner() + column + EqualTo() + value; ExceptionSearchText()). No file
// shows their text: hidden strings of the program, declared only so that their caller compiles; each throws when
// called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class BillGroup
	{
		internal static string First() { throw global::A.OTWB.Hidden(); }
		internal static string Last() { throw global::A.OTWB.Hidden(); }
		internal static string NumberEnd() { throw global::A.OTWB.Hidden(); }
		internal static string WhereInner() { throw global::A.OTWB.Hidden(); }
		internal static string EqualTo() { throw global::A.OTWB.Hidden(); }
		internal static string ExceptionSearchText() { throw global::A.OTWB.Hidden(); }
	}
}
