// A hidden-string table of the program: callers take its strings by coded name (Services.AppStrings.OldDataRecord ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services
{
	internal static class AppStrings
	{
		internal static string @OldDataRecord { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserDeactiveErrorMassage { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
