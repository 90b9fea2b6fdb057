// A hidden string of the program: Config.mobile, the sender number that BusinessLogic.PlotOwnerShipChangeProcessing-ProbateExpenses.cs gives Utils.SendSMS. No
// file shows it. It is declared only so that its callers compile; the text is not decoded or written here, so it
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class Config
	{
		internal static string @mobile { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
