// A hidden string of the program that CRUD.1595.cs takes by name (UserData.SelectAll, the column list of its select).
// Declared only so that its callers compile; the string is not decoded or written here, so it throws when read (as
// A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class UserData
	{
		internal static string @SelectAll { get { throw global::A.OTWB.Hidden(); } }
	}
}
