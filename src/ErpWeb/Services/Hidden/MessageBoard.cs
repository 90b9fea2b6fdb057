// A hidden-string table of the program: CRUD.518.cs takes its messages by coded name (MessageBoard.ConcurrentError,
// MessageBoard.CheckAccessError). It is declared only so that its callers compile; the strings are not decoded or written
// here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	internal static class @MessageBoard
	{
		internal static string @ConcurrentError { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CheckAccessError { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
