// A hidden-string table of the program: the SQL pieces of the row checks of CRUD.CourierChargesPremium.cs, taken by coded name (QO.AsOfParam ...). Declared only so that its
// caller compiles; the strings are not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @QO
	{
		internal static string @AsOfParam { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CanOverride { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CanOverrideEnd { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ConfigByUser { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ConfigByUserEnd { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CourierChargesPremium { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CourierChargesPremiumFilter { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CustomerIDParam { get { throw global::A.OTWB.Hidden(); } }
		internal static string @DistanceParam { get { throw global::A.OTWB.Hidden(); } }
		internal static string @FilterEnd { get { throw global::A.OTWB.Hidden(); } }
		internal static string @UserDataPageEnd { get { throw global::A.OTWB.Hidden(); } }
		internal static string @UserDataPageStart { get { throw global::A.OTWB.Hidden(); } }
		internal static string @UserDataSession { get { throw global::A.OTWB.Hidden(); } }
		internal static string @UserDataTarget { get { throw global::A.OTWB.Hidden(); } }
		internal static string @UserDataUser { get { throw global::A.OTWB.Hidden(); } }
	}
}
