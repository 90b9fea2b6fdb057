// A hidden string of the program: the prefix of the procedure names of CRUD.ProbateAssetsMovableItemsDistribution.cs (Env.sp). It is declared only so
// that its callers compile; the string is not decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Env
	{
		internal static string @sp { get { throw global::A.OTWB.Hidden(); } }
	}
}
