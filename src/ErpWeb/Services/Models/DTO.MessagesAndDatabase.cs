// Hidden strings of the program that CRUD.MissingItemReport.cs takes by coded name (DTO.ITEMMASTER_INVALID, DTO.USER_INVALID;
// CRUD.WsElvedorPayTrans-AssignedTask.cs: DTO.myApp, the database of its procedures). They
// are declared only so that their callers compile; the strings are not decoded or written here, so each throws when read
// (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		internal static string @ITEMMASTER_INVALID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @USER_INVALID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @myApp { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
