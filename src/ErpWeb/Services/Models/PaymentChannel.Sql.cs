// Hidden strings of the program that CRUD.BankDepositBeneficiaries-PaymentChannel.cs takes by coded name (PaymentChannel.B, PaymentChannel.D, PaymentChannel.E ...). They are declared only
// so that their callers compile; the strings are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class PaymentChannel
	{
		internal static string @B { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @D { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @E { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @F { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @I { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @K { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @L { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @W { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
