// Hidden strings of the program that CRUD.AddressState.cs takes from BusinessLogic by coded name (BusinessLogic.i0 ... iF: the column
// lists, assignments and separators of its statements). Declared only so that their callers compile; the strings are
// not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		internal static string @i0 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @i1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @i2 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @i3 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @i4 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @i5 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @i6 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @i7 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @i8 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @i9 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @iA { get { throw global::A.OTWB.Hidden(); } }
		internal static string @iB { get { throw global::A.OTWB.Hidden(); } }
		internal static string @iC { get { throw global::A.OTWB.Hidden(); } }
		internal static string @iD { get { throw global::A.OTWB.Hidden(); } }
		internal static string @iE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @iF { get { throw global::A.OTWB.Hidden(); } }
	}
}
