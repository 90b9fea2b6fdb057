// Hidden strings of the program that CRUD.BankDepositBeneficiaries-PaymentChannel.cs takes by coded name (UserData.AND, UserData.NMY, UserData.U ...). They are declared only
// so that their callers compile; the strings are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class UserData
	{
		internal static string @AND { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NMY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @U { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @W { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @YYC { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
