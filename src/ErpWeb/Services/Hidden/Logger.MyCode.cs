// A hidden-string table of the program: CRUD.1843.cs takes its SQL pieces by coded name (MyCode.Logger.Seperator). It is
// declared only so that its callers compile; the strings are not decoded or written here, so each member throws when
// read (as A.OTWB does). (The log writer of the models is ErpWeb.Services.Models.Logger.)
namespace ErpWeb.Services.MyCode
{
	internal static class @Logger
	{
		internal static string @Seperator { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
