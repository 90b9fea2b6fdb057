// Hidden strings of the program that CRUD.PaymentGatewayApi-WsElvedorAccountBalance.cs takes by bare name (its messages errNorecord, errmisMatch); that file
// reaches them with "using static". They are declared only so that their callers compile; the strings are not decoded or
// written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @PaymentGatewayApiTexts
	{
		internal static string @errNorecord { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @errmisMatch { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
