// Hidden pieces of Common that BusinessLogic.CacCompany-CacShareholder.cs reads: the mail and SMS notification
// prefixes, the folder of the database images and the web script folder, and the filter that reads all records of a
// list. No file shows their text; they are declared only so that their caller compiles, and each throws when read
// (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class Common
	{
		internal static string @WebMailNotification { get { throw global::A.OTWB.Hidden(); } }
		internal static string @WebSMS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @DataBaseImagesFile { get { throw global::A.OTWB.Hidden(); } }
		internal static string @WebScriptPath { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AllRecords { get { throw global::A.OTWB.Hidden(); } }
	}
}
