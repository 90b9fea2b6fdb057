// Hidden strings of the program that CRUD.BankDepositBeneficiaries-PaymentChannel.cs takes by coded name (BankDepositBeneficiaries.A, BankDepositBeneficiaries.OrderRule). They are declared only
// so that their callers compile; the strings are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class BankDepositBeneficiaries
	{
		internal static string @A { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OrderRule { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
