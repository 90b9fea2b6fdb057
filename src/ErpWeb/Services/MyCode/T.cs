// A hidden-string table of the program: callers take its strings by coded name (MyCode.T.NoData,
// MyCode.T.YouCannotEditThisRequest). It is declared only so that its callers compile; the strings are not decoded or
// written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	internal static class @T
	{
		internal static string @NoData { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @YouCannotEditThisRequest { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
