// A hidden string of the program: AppSettings.ErrorisOccuredOnitemNo, the message CRUD.Probate.cs throws when the stored
// Probate record is not found. No file shows its text. It is declared only so that its callers compile; the text is
// not decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @AppSettings
	{
		internal static string @ErrorisOccuredOnitemNo { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
