// A hidden-string table of the program: the table piece CRUD.66.cs takes by coded name (CC.CourierChargesPremium,
// between QO.CourierChargesPremium and ".[EntryID] = "). It is declared only so that its caller compiles; the string is
// not decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @CC
	{
		internal static string @CourierChargesPremium { get { throw global::A.OTWB.Hidden(); } }
	}
}
