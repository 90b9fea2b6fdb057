// A hidden string of the program: Forms.Users, the form that CRUD.WsPmtGateWayResponse.cs reads the Config rows of. It is declared only so that its callers
// compile; the string is not decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static partial class @Forms
	{
		internal static string @Users { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
