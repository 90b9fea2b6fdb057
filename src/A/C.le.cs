// A hidden-string table of the program whose strings are taken by coded method (C.le.l(), C.le.m() ... C.le.ah() in
// CRUD.WsBraberexApi.cs: its queries and messages). Declared only so that its callers compile; the strings are not decoded or
// written here, so each member throws when called (as A.OTWB does). It stands in namespace A beside A.OTWB, because a
// type C in the callers' namespace would take the place of the alias C (= A.OTWB) of DTO.TripRatingItem-ItemSize.cs, and CRUD's methods
// C(...) hide the bare name: callers inside CRUD name it global::A.C.
namespace A
{
	internal static class C
	{
		internal static class le
		{
			internal static string @l() { throw OTWB.Hidden(); }
			internal static string @m() { throw OTWB.Hidden(); }
			internal static string @n() { throw OTWB.Hidden(); }
			internal static string @p() { throw OTWB.Hidden(); }
			internal static string @q() { throw OTWB.Hidden(); }
			internal static string @v() { throw OTWB.Hidden(); }
			internal static string @w() { throw OTWB.Hidden(); }
			internal static string @x() { throw OTWB.Hidden(); }
			internal static string @y() { throw OTWB.Hidden(); }
			internal static string @z() { throw OTWB.Hidden(); }
			internal static string @aa() { throw OTWB.Hidden(); }
			internal static string @ab() { throw OTWB.Hidden(); }
			internal static string @ac() { throw OTWB.Hidden(); }
			internal static string @ad() { throw OTWB.Hidden(); }
			internal static string @ae() { throw OTWB.Hidden(); }
			internal static string @af() { throw OTWB.Hidden(); }
			internal static string @ag() { throw OTWB.Hidden(); }
			internal static string @ah() { throw OTWB.Hidden(); }
		}
	}
}
