// Hidden-string tables of the program: the SQL pieces and messages of CRUD.CacCompanyLienDiscount.cs, taken by coded name
// (MainWeb.ExpertBackEnd, GetWeb.DBOptimisticConcurrencyException ...). They are declared only so that their callers
// compile; the strings are not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @GetWeb
	{
		internal static string @DBOptimisticConcurrencyException { get { throw global::A.OTWB.Hidden(); } }
	}
	internal static class @MainWeb
	{
		internal static string @DBErrorFKColumn { get { throw global::A.OTWB.Hidden(); } }
		internal static string @DBErrorUserCreated { get { throw global::A.OTWB.Hidden(); } }
		internal static string @DBErrors { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ExpertBackEnd { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ExpertBackEndEnd { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ExpertBackEndRHS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ExpertBackEndRHSRHS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ExpertBackEndRHSRHSRHS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ExpertBackEndRHSRHSRHSRHS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ExpertEndOfCommand { get { throw global::A.OTWB.Hidden(); } }
	}
}
