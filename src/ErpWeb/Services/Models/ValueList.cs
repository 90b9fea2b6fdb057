// The program's value lists: BusinessLogic.AffidavitPayment-WeddingRegistrationPayment.cs names a title (Mr, Mrs ...) by its key from
// ValueList.Titles_List_ValueList. No file shows the list's texts; it is declared only so that its caller compiles,
// and it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ValueList
	{
		internal class Item
		{
			public string Key { get; set; }
			public string Value { get; set; }
		}

		internal static System.Collections.Generic.List<Item> @Titles_List_ValueList { get { throw global::A.OTWB.Hidden(); } }
	}
}
