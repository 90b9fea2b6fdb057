// A hidden-string table of the program: CRUD.706.cs takes its SQL pieces by coded name (Tokens.EntryID,
// Tokens.SubscriptionPaymentSP, Tokens.ValueSeparator, Tokens.CommaSeparator). It is declared only so that its callers
// compile; the strings are not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Tokens
	{
		internal static string @CommaSeparator { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SubscriptionPaymentSP { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ValueSeparator { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
