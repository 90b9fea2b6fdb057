// Pieces of the SQL of the program's searches, taken by coded name (ENT.IL.cmds, ENT.IL.cmdp). They are declared only
// so that their callers compile; the strings are not decoded or written here, so each member throws when read (as
// A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ENT
	{
		internal static class @IL
		{
			internal static string @cmds { get { throw global::A.OTWB.Hidden(); } }
			internal static string @cmdp { get { throw global::A.OTWB.Hidden(); } }
		}
	}
}
