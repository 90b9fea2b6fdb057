// A hidden string of the program: the procedure name CRUD.651.cs takes by coded name
// (DatabaseItem.GetStaffIssueProgress_SPName). It is declared only so that its callers compile; the string is not
// decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @DatabaseItem
	{
		internal static string @GetStaffIssueProgress_SPName { get { throw global::A.OTWB.Hidden(); } }
	}
}
