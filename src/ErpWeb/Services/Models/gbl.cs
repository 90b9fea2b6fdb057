// A hidden-string table of the program: CRUD.PaymentGatewayApi-WsElvedorAccountBalance.cs takes its strings by coded name (gbl.machineName, gbl.mergedName). It is declared only
// so that its callers compile; the strings are not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @gbl
	{
		internal static string @machineName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @mergedName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
