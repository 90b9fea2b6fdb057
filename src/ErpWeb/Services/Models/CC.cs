// A hidden string of the program: CC.CourierChargesPremium, the table piece CRUD.CourierChargesPremium.cs writes between the hidden
// query start QO.CourierChargesPremium and ".[EntryID] = ". Which name or alias that hidden query gives the table is
// not shown, so neither is this piece. It is declared only so that its callers compile; the text is not decoded or
// written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @CC
	{
		internal static string @CourierChargesPremium { get { throw global::A.OTWB.Hidden(); } }
	}
}
