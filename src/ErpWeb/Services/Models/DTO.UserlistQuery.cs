// A hidden string of the program: DTO.UserlistQuery, the start of the user-list query of CRUD.TaxNoticeAttachment.cs.
// It is declared only so that its callers compile; the string is not decoded or written here, so it throws when read
// (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		internal static string @UserlistQuery { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
