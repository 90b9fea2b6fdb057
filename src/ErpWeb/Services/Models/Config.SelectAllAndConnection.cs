// Names that CRUD.Births.cs and CRUD.HotelRoom-HotelRoomAmenity.cs take from Config. Config.SelectAll is "*": CRUD.Births.cs writes "SELECT " +
// Config.SelectAll + " from Config ...". Config.CONNECTION_STRING_TH, the target CRUD.HotelRoom-HotelRoomAmenity.cs gives Utils.I/K/M, is a
// hidden string of the program whose text its name does not give: it is declared only so that its callers compile, is
// not decoded or written here, and throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class Config
	{
		internal static string @SelectAll { get { return "*"; } }
		internal static string @CONNECTION_STRING_TH { get { throw global::A.OTWB.Hidden(); } }
	}
}
