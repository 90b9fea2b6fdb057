// A hidden-string table of the program taken by coded name: H.S, H.N, H.AA ... H.CA in CRUD.RevenueBankAccount.cs (its messages, SQL
// texts and the table its rows are saved to) and H.CT, H.TT in CRUD.WsBraberexApi.cs (the values it compares its arguments and a
// looked-up cell with). Declared only so that its callers compile; the strings are not decoded or written here, so each
// member throws when read (as A.OTWB does). Callers inside CRUD name it Models.H, since CRUD's methods H(...) hide the
// bare name.
namespace ErpWeb.Services.Models
{
	public static class H
	{
		internal static string @AA { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AB { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AC { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AD { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AF { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AG { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BH { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BJ { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BL { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BM { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BN { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BO { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BP { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BQ { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BR { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BT { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BU { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BV { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BW { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BX { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BY { get { throw global::A.OTWB.Hidden(); } }
		internal static string @BZ { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CA { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CT { get { throw global::A.OTWB.Hidden(); } }
		internal static string @N { get { throw global::A.OTWB.Hidden(); } }
		internal static string @S { get { throw global::A.OTWB.Hidden(); } }
		internal static string @TT { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Y { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Z { get { throw global::A.OTWB.Hidden(); } }
	}
}
