// The host's mail texts: BusinessLogic.VesselOwnershipAppn-VesselRegister.cs starts its subjects with HostConstants.EMSSubject. No file shows the
// text; it is declared only so that its caller compiles, and it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @HostConstants
	{
		internal static string @EMSSubject { get { throw global::A.OTWB.Hidden(); } }
	}
}
