// A hidden-string table of the program: the English failure messages, taken by coded name (en_Fail.ThereIsAnError.t ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @en_Fail
	{
		internal static class @ThereIsAnError { internal static string @t { get { throw global::A.OTWB.Hidden(); } } }
		internal static class @RecordChangedSinceLoaded { internal static string @t { get { throw global::A.OTWB.Hidden(); } } }
		internal static class @NoAuthorizationRight { internal static string @t { get { throw global::A.OTWB.Hidden(); } } }
	}
}
