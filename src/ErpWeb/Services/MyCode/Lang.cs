// A hidden string of the program: MyCode.Lang.TransactionHasBeenAborted, the message CRUD.Probate.cs throws. No file
// shows its text. It is declared only so that its callers compile; the text is not decoded or written here, so it
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	internal static class @Lang
	{
		internal static string @TransactionHasBeenAborted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
