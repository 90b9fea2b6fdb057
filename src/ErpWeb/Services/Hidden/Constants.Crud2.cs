// Pieces that CRUD.2185.cs takes from Constants. SqlNull() is the SQL null, "null" (as Const.SqlNull; it stands where the
// key has no text). SqlCast() is a hidden string of the program whose text no file shows, written as the value of two
// columns of its log row: declared only so that its caller compiles, it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class Constants
	{
		public static string @SqlNull() { return "null"; }
		public static string @SqlCast() { throw global::A.OTWB.Hidden(); }
	}
}
