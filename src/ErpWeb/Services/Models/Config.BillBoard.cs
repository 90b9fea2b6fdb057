// Names that CRUD.BillBoardRate-BillBoardSize.cs takes for its BillBoard rates and sizes. Config.Actions.Null is the SQL null, "null" (it
// stands where a value has none and a lower-cased argument is compared with it). Config.USP_BillBoardRateCRUD (the start
// of its rate query) and Usp.BillBoardLocationSizeCRUD.NAME (the procedure it gives Utils.I) are hidden strings of the
// program whose text no file shows: declared only so that their caller compiles, each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class Config
	{
		public static class @Actions
		{
			public const string @Null = "null";
		}

		public static string @USP_BillBoardRateCRUD { get { throw global::A.OTWB.Hidden(); } }
	}

	internal static class @Usp
	{
		internal static class @BillBoardLocationSizeCRUD
		{
			internal static string @NAME { get { throw global::A.OTWB.Hidden(); } }
		}
	}
}
