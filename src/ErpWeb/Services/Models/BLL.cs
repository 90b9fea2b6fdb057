// A hidden-string table of the program: callers take its strings by number (BLL.T(15502) ...). It is declared only
// so that its callers compile; the strings are not decoded or written here, so T throws when called (as A.OTWB
// does). CacRegisteredAddress is the plain name of the table that CRUD.CacRegisteredAddress.cs saves to.
namespace ErpWeb.Services.Models
{
	internal static class @BLL
	{
		internal static string @T(int id) { throw global::A.OTWB.Hidden(); }
		internal const string CacRegisteredAddress = "tbCacRegisteredAddress";
	}
}
