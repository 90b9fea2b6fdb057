// A hidden string of the program: Config.TWILIO_SMS_FROM_NUMBER, the sender number that BusinessLogic.Software-BillItemTax.cs gives
// Utils.SendSMS. No file shows it. It is declared only so that its callers compile; the text is not decoded or
// written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class Config
	{
		internal static string @TWILIO_SMS_FROM_NUMBER { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
