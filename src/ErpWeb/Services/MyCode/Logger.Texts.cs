// A hidden string of the program: MyCode.Logger.Seperator, the piece CRUD.LegalProceedingDetails.cs writes before each column of its
// update and of its condition. Its callers do not agree on its length (Substring(2) of one list, Substring(5) of the
// other), so no file shows it. It is declared only so that its callers compile; the text is not decoded or written
// here, so it throws when read (as A.OTWB does). (The log writer of the models is ErpWeb.Services.Models.Logger.)
namespace ErpWeb.Services.MyCode
{
	internal static class @Logger
	{
		internal static string @Seperator { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
