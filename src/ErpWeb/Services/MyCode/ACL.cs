// A hidden-string accessor of the program: CRUD.HotelExpense-HotelStays.cs takes the SQL of a permission check by table and action
// (ACL.PWS(Table.HotelExpense, ACL.Action.Create)). It is declared only so that its callers compile; the texts are not
// decoded or written here, so it throws when called (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	public static class @ACL
	{
		public enum Action
		{
			Create
		}

		public static string @PWS(string table, Action action) { throw global::A.OTWB.Hidden(); }
	}
}
