// Hidden pieces of the program that InvoiceRequestProcessingAction.Models.cs builds its quotes query from: the column
// list of UsersExtended (UsersExtended.ALLFields) and the access condition UserAccess.GetWhereStr(select, join,
// condition, WhereMode.WhereAnd, level) adds to it. No file shows their text; declared only so that their caller
// compiles, each throws when read or called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @UsersExtended
	{
		internal static string @ALLFields { get { throw global::A.OTWB.Hidden(); } }
	}

	internal static class @UserAccess
	{
		internal enum @WhereMode
		{
			@WhereAnd
		}

		internal static string @GetWhereStr(string select, string join, string condition, WhereMode mode, int level) { throw global::A.OTWB.Hidden(); }
	}
}
