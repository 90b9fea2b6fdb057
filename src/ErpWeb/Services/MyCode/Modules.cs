// A hidden-string table of the program: the table names that CRUD.WsSterlingRequery-SmsPayment.cs takes by coded name (Modules._SmsPayment__16).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	internal static class @Modules
	{
		internal static string @_SmsPayment__16 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
