// Ids of the program's screens, reports and user data types that CRUD.DiscountType-InspectionTypeFees.cs writes into its permission queries
// (Screens.DiscountType, DBReports.Screens.DiscountType, UserDataTypes.UserEntries). They are data of the program that is
// not in this repository: declared only so that their callers compile, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Screens
	{
		internal static int @DiscountType { get { throw global::A.OTWB.Hidden(); } }
	}

	internal static class @DBReports
	{
		internal static class @Screens
		{
			internal static int @DiscountType { get { throw global::A.OTWB.Hidden(); } }
		}
	}

	internal static class @UserDataTypes
	{
		internal static int @UserEntries { get { throw global::A.OTWB.Hidden(); } }
	}
}
