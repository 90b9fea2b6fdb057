// The SQL pieces that CRUD.SubscriptionPayment.cs takes by name from Tokens. EntryID is the condition on the key, " AND EntryID=" (before
// the key's value; its " AND " is cut off with Substring(5)). The others (SubscriptionPaymentSP, the save target, and
// ValueSeparator, CommaSeparator, which the condition is rewritten with) are hidden strings of the program, declared only
// so that their callers compile: they are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Tokens
	{
		internal static string @CommaSeparator { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EntryID { get { return " AND EntryID="; } }
		internal static string @SubscriptionPaymentSP { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ValueSeparator { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
