// A hidden string of the program: STRINGS.Edit, the value that CRUD.WsPmtGateWayResponse.cs compares with the answer of the edit check. It is declared only so that its callers
// compile; the string is not decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static partial class @STRINGS
	{
		internal static string @Edit { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
