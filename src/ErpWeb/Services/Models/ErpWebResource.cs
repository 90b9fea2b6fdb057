// A hidden-string table of the program: callers take its strings by coded name or number (ErpWebResource.AlertFilterBankReconciliationDateFormat, ErpWebResource.AlertFilterSalesInvoiceNoFormat ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ErpWebResource
	{
		internal static string @AlertFilterBankReconciliationDateFormat { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AlertFilterSalesInvoiceNoFormat { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AlertFilterSalesQuotDateFormat { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ChrComma { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @False { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Zero { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
