// A hidden-string table of the program: CRUD.PaymentGatewayApi-WsElvedorAccountBalance.cs takes its strings by coded name (Names.AccountBalance, Names.Post). It is declared only
// so that its callers compile; the strings are not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Names
	{
		internal static string @AccountBalance { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Post { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
