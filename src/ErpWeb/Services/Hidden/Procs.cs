// A hidden-string table of the program: CRUD.1056.cs takes its strings by coded name (Procs.Constants.EMPTY,
// Procs.Constants.Comma, Procs.Constants.NA). It is declared only so that its callers compile; the strings are not
// decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Procs
	{
		internal static class @Constants
		{
			internal static string @EMPTY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Comma { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @NA { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
