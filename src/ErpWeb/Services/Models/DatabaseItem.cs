// A hidden string of the program: DatabaseItem.GetStaffIssueProgress_SPName, the start of the name (its SPname, with
// "_Update2" appended) that CRUD.StaffIssueProgress.cs gives Utils.K and Utils.M. No file shows its text. It is declared only so that
// its callers compile; the string is not decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @DatabaseItem
	{
		internal static string @GetStaffIssueProgress_SPName { get { throw global::A.OTWB.Hidden(); } }
	}
}
