// Hidden strings of the program: the messages CRUD.NoncorporatePassport-NoncorporatePassportAttachment.cs throws (MyCode.MessageBoard.ConcurrentError,
// MyCode.MessageBoard.CheckAccessError). No file shows their text. They are declared only so that their callers
// compile; the texts are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	internal static class @MessageBoard
	{
		internal static string @ConcurrentError { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CheckAccessError { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
