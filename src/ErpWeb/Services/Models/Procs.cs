// The strings that CRUD.EmployeeNetpay.cs takes by name from Procs.Constants. EMPTY is the empty text (its name; the lower-cased
// arguments are compared with it, as CRUD.WsPmtGateWayResponse.cs compares them with ""). Comma (cut off with Substring(5), so not the
// "," its name gives) and NA are hidden strings of the program, declared only so that their callers compile: they are
// not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Procs
	{
		internal static class @Constants
		{
			internal static string @EMPTY { get { return ""; } }
			internal static string @Comma { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @NA { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
