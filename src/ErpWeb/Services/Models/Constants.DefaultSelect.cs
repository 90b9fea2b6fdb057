// A hidden string of the program that CRUD.NoncorporateRelatives-NoncorporateMaritalProfile.cs takes by name (Constants.DEFAULT_SELECT, the start of its select of
// UserData). Declared only so that its callers compile; the string is not decoded or written here, so it throws when
// read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class Constants
	{
		internal static string @DEFAULT_SELECT { get { throw global::A.OTWB.Hidden(); } }
	}
}
