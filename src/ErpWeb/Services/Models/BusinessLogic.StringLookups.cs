// Hidden-string lookups of the program: BusinessLogic code takes its strings by number (LookupString(int), Wrdc(int),
// TRC(int)) or by coded text (DecryptStringAES(string)). They are declared only so that their callers compile; the
// strings are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		internal static string LookupString(int id) { throw new System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string Wrdc(int id) { throw new System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string TRC(int id) { throw new System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string DecryptStringAES(string code) { throw new System.NotSupportedException("A hidden string of the program is not available."); }
	}
}
