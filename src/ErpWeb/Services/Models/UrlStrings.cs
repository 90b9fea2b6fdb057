// A hidden-string table of the program: callers take its strings by coded name or number (UrlStrings.BankPaymentBatch, UrlStrings.CustomerByCorporate ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @UrlStrings
	{
		internal static string @BankPaymentBatch { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CustomerByCorporate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Employee { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Noncorporate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserData { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
