// A hidden-string table of the program: names and messages that CRUD.Invoice.cs takes by coded name or code
// (MyAppGlobalSetting.vInvoice, MyAppGlobalSetting.GOBS("invoiceocep")). It is declared only so that its callers
// compile; the strings are not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @MyAppGlobalSetting
	{
		internal static string @vInvoice { get { throw global::A.OTWB.Hidden(); } }
		internal static string @vInvoiceAdvancePayment { get { throw global::A.OTWB.Hidden(); } }
		internal static string @GOBS(string code) { throw global::A.OTWB.Hidden(); }
	}
}
