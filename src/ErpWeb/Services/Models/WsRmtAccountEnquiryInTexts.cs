// A hidden string of the program that CRUD.WsRmtAccountEnquiryHdr-WsRmtAccountEnquiryIn.cs takes by bare name (whereTable, the piece it writes between a column
// and its parameter and takes out of its condition again); that file reaches it with "using static". It is declared
// only so that its callers compile; the string is not decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @WsRmtAccountEnquiryInTexts
	{
		internal static string @whereTable { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
