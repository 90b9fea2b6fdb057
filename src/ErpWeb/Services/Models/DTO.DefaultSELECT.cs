// A hidden string of the program: DTO.DefaultSELECT, the base SELECT that ScheduledReport._SelectSQL gives.
// It is declared only so that its callers compile; the string is not decoded or written here, so it throws when read
// (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		internal static string @DefaultSELECT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
