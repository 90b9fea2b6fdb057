// Pieces of the program's SMS set-up that no file shows: the route BusinessLogic.Sparepart-SqlChangeDeleteDetails.cs sends its SMS by
// (ExtSMSService.MobilePhone) and the address of the HTTP SMS interface BusinessLogic.InsuranceCompany.cs names
// (ConstantPrm.GetHTTPSMSAPIURI()). Declared only so that their callers compile; they are not decoded or written here,
// so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ExtSMSService
	{
		internal static string @MobilePhone { get { throw global::A.OTWB.Hidden(); } }
	}

	internal static class @ConstantPrm
	{
		internal static string @GetHTTPSMSAPIURI() { throw global::A.OTWB.Hidden(); }
	}
}
