// A hidden-string accessor of the program: Tag.B(n) turns a number into the program's string (BusinessLogic.HotelStays-IdentificationType.cs),
// as A.OTWB.B does. It is declared only so that its callers compile; the strings are not decoded here, so it throws
// when called.
namespace ErpWeb.Services.Models
{
	public partial class Tag
	{
		internal static string @B(int id) { throw global::A.OTWB.Hidden(); }
	}
}
