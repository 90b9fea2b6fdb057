// The project's session texts: BusinessLogic.ProcessingFeeBill-ProcessingFeePayroll.cs puts ProjectSession.CompanyAlias into its transfer alert's
// subject. No file shows the alias; it is declared only so that its caller compiles, and it throws when read (as
// A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ProjectSession
	{
		internal static string @CompanyAlias { get { throw global::A.OTWB.Hidden(); } }
	}
}
