// A hidden-string accessor of the program: CRUD.CourierEmail.EditDelete.cs takes its SQL texts by code (C("...")). It is declared only so
// that its callers compile; the codes are not decoded here and no decoder is written, so it throws when called (as
// A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		internal static string @C(string code) { throw global::A.OTWB.Hidden(); }
	}
}
