// Hidden strings of the program that CRUD.MaintenanceAction-MaintenanceAttachment.cs builds its statements from (Variables.MaintenanceActionView, the view
// it reads; DatabaseConnectionString, what it gives Utils.K and Utils.M as their table; CommaForSQL, StringForQuote and
// StringForSQuote, the separators and quotes of its lists). No file shows their text; declared only so that their caller
// compiles, each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Variables
	{
		internal static string @CommaForSQL { get { throw global::A.OTWB.Hidden(); } }
		internal static string @DatabaseConnectionString { get { throw global::A.OTWB.Hidden(); } }
		internal static string @MaintenanceActionView { get { throw global::A.OTWB.Hidden(); } }
		internal static string @StringForQuote { get { throw global::A.OTWB.Hidden(); } }
		internal static string @StringForSQuote { get { throw global::A.OTWB.Hidden(); } }
	}
}
