// A hidden-string table of the program: its messages, taken by coded name (AppMsg.ErrUnexp). It is declared only so
// that its callers compile; the strings are not decoded or written here, so each member throws when read (as A.OTWB
// does).
namespace ErpWeb.Services.Models
{
	internal static class @AppMsg
	{
		internal static string @ErrUnexp { get { throw global::A.OTWB.Hidden(); } }
	}
}
