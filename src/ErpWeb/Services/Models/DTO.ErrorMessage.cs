// A hidden-string lookup of the program: DTO.ErrorMessage_X gives the message of an error code ("40010").
// It is declared only so that its callers compile; the strings are not decoded or written here, so it throws when
// called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		internal static string ErrorMessage_X(string code) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
	}
}
