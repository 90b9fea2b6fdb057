// Hidden strings of the program taken by coded name from Sql (Sql.A, Sql.B1, Sql.Ck1 ... Sql.W1 in CRUD_MeetingMinutes.cs:
// its queries, list pieces, table and messages). Declared only so that their callers compile; the strings are not decoded
// or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class Sql
	{
		internal static string @A { get { throw global::A.OTWB.Hidden(); } }
		internal static string @A9 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @B { get { throw global::A.OTWB.Hidden(); } }
		internal static string @B1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @B9 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @C { get { throw global::A.OTWB.Hidden(); } }
		internal static string @C9 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Ck1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @D { get { throw global::A.OTWB.Hidden(); } }
		internal static string @D1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @D9 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Dk1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @E { get { throw global::A.OTWB.Hidden(); } }
		internal static string @E9 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @F { get { throw global::A.OTWB.Hidden(); } }
		internal static string @F9 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @G9 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @H { get { throw global::A.OTWB.Hidden(); } }
		internal static string @H9 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @I1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @I9 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Ok1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Q1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Qk1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @R { get { throw global::A.OTWB.Hidden(); } }
		internal static string @S { get { throw global::A.OTWB.Hidden(); } }
		internal static string @U { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Uk1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @W1 { get { throw global::A.OTWB.Hidden(); } }
	}
}
