// The SMS sender setting that BusinessLogic.Customer.cs passes to Utils.SendSMS (GlobalSetting.constantSmsParam). No file shows
// its text: a hidden string of the program, declared only so that its caller compiles; it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class GlobalSetting
	{
		internal static string @constantSmsParam { get { throw global::A.OTWB.Hidden(); } }
	}
}
