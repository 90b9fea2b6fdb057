// A hidden text of the program: callers take the mail template by coded name (Templates.NotificationTemplate() in
// BusinessLogic.Vessel-OperationalArea.cs). It is declared only so that its callers compile; the text is not decoded or written here, so
// it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Templates
	{
		internal static string @NotificationTemplate() { throw global::A.OTWB.Hidden(); }
	}
}
