// A hidden string of the program that CRUD.NewsLetter-NewsLetterSubscription.cs takes by coded name (Authorization.table, the table of the users'
// role rights it reads). It is declared only so that its caller compiles; the string is not decoded or written here, so
// it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Authorization
	{
		internal static string @table { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
