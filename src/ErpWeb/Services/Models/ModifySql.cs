// A piece of the SQL of the program's VatPayment data layer, taken by coded name (ModifySql.EntryID). It is declared
// only so that its callers compile; the string is not decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ModifySql
	{
		internal static string @EntryID { get { throw global::A.OTWB.Hidden(); } }
	}
}
