// A hidden-string table of the program: callers take its strings by coded name or number (ExceptionMessage.EditPermissionMessage, ExceptionMessage.IssuedTypeEditPermissionMessage ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ExceptionMessage
	{
		internal static string @EditPermissionMessage { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IssuedTypeEditPermissionMessage { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SysRowVersionChangeMessage { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TooManyCharacters { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
