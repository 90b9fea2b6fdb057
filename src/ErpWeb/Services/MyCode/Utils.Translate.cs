// A hidden-string accessor of the program: callers turn a coded name into text (Utils.Translate("notification") in
// BusinessLogic.Vessel-OperationalArea.cs). It is declared only so that its callers compile; the texts are not decoded or written here,
// so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	public static partial class Utils
	{
		public static string @Translate(string name) { throw global::A.OTWB.Hidden(); }
	}
}
