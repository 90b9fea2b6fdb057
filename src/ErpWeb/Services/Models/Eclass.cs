// Pieces of the SQL of the program's company checks, taken by coded name (Eclass.Common.ERP_EIGEN_COMPANY_ID ...).
// They are declared only so that their callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Eclass
	{
		internal static class @Common
		{
			internal static string @ERP_EIGEN_COMPANY_ID { get { throw global::A.OTWB.Hidden(); } }
			internal static string @EIGEN_COMPANY_SQL_USER_BRANCH_COUNTRY { get { throw global::A.OTWB.Hidden(); } }
		}
	}
}
