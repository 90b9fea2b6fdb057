// A hidden-string table of the program: the pieces of the query of a user's data that CRUD.ExpectedDuration.cs takes by coded name
// (Statements.Select.USER_DATA ...). Declared only so that its callers compile; the strings are not decoded or written
// here, so each member throws when read (as A.OTWB does). The class is not static: BusinessLogic.ProbateAssetsVehicles-ProbateLiabilities.cs also names
// Statements as a record type (Entities.PlotUserDataMembers.cs).
namespace ErpWeb.Services.Models
{
	public partial class @Statements
	{
		internal static class @Select
		{
			internal static string @USER_DATA { get { throw global::A.OTWB.Hidden(); } }
			internal static string @USER_DATA_SESSION { get { throw global::A.OTWB.Hidden(); } }
			internal static string @USER_DATA_FILTER { get { throw global::A.OTWB.Hidden(); } }
			internal static string @USER_DATA_PAGE_NUMBER { get { throw global::A.OTWB.Hidden(); } }
			internal static string @USER_DATA_PAGE_SIZE { get { throw global::A.OTWB.Hidden(); } }
		}
	}
}
