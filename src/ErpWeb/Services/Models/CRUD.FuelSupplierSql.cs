// Hidden-string accessors of the program taken by coded name inside CRUD (RA(), RQ(), RA2() in CRUD.FuelSupplier-FuelSupplierOutlet.cs: what its
// key lists' separators become, and a condition its query ends with). Declared only so that their callers compile; the
// strings are not decoded or written here, so each throws when called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		internal static string @RA() { throw global::A.OTWB.Hidden(); }
		internal static string @RQ() { throw global::A.OTWB.Hidden(); }
		internal static string @RA2() { throw global::A.OTWB.Hidden(); }
	}
}
