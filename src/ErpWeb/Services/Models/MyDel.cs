// The comparison pieces that CRUD.BillGroup.cs swaps in its where list (whereClause.Replace(MyDel.Eq, MyDel.LIKE)). No
// file shows their text: hidden strings of the program, declared only so that their caller compiles; each throws
// when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @MyDel
	{
		internal static string @Eq { get { throw global::A.OTWB.Hidden(); } }
		internal static string @LIKE { get { throw global::A.OTWB.Hidden(); } }
	}
}
