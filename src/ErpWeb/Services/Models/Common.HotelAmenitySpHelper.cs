// A hidden string of the program: HotelAmenity_Search.cs starts the name of its search procedure with
// Common.HotelAmenitySpHelper.Get_HotelAmenity_SP. It is declared only so that its caller compiles; the text is not
// decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class Common
	{
		internal static class @HotelAmenitySpHelper
		{
			internal static string @Get_HotelAmenity_SP { get { throw global::A.OTWB.Hidden(); } }
		}
	}
}
