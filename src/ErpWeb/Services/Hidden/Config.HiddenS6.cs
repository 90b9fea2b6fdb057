// A hidden string of the program that BusinessLogic.167.cs takes by coded name (Config.mobile, the SMS sender). It is
// declared only so that its callers compile; the string is not decoded or written here, so it throws when read (as
// A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class Config
	{
		internal static string @mobile { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
