// A hidden-string table of the program: the messages that CRUD.NfcCardAttachmentType-NfcPayment.cs takes by coded name (CAModule.LoginAgain).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @CAModule
	{
		internal static string @LoginAgain { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
