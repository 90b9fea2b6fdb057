// A hidden-string accessor of the program: CRUD.ParkingReservation-BroadcastMessages.cs and CRUD.MobileApp-UserDeviceApp.cs take their SQL texts by number (Tr(25)). It is
// declared only so that its callers compile; the strings are not decoded here and no decoder is written, so it throws
// when called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		internal static string @Tr(int code) { throw global::A.OTWB.Hidden(); }
	}
}
