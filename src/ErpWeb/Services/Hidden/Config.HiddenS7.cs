// Hidden strings of the program that CRUD.1595.cs and CRUD.312.cs take by name (Config.SelectAll, the column list of
// a select; Config.CONNECTION_STRING_TH, the target of Utils.I/K/M). Declared only so that their callers compile; the
// strings are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class Config
	{
		internal static string @SelectAll { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CONNECTION_STRING_TH { get { throw global::A.OTWB.Hidden(); } }
	}
}
