// A hidden-string accessor of the program: callers turn a number into a string (BTSLockedDataModel.EncDec.LOne(n) in
// WsGlobalPayApi_Search.Criteria.cs). It is declared only so that its callers compile; the strings are not decoded or
// written here, so it throws when called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @BTSLockedDataModel
	{
		internal static class @EncDec
		{
			internal static string @LOne(long code) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		}
	}
}
