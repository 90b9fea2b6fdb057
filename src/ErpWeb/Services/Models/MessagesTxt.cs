// A hidden string of the program: MessagesTxt.InfoSmsPayroll, the start of the SMS text of BusinessLogic.PayrollFilingAttachment-PayrollItem.cs. No
// file shows its text. It is declared only so that its callers compile; the text is not decoded or written here, so
// it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @MessagesTxt
	{
		internal static string @InfoSmsPayroll { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
