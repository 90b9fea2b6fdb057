// Pieces of the SQL texts of CRUD.AuditPlanWork.cs. The separator, the null literal and the zero are plain; the others are
// hidden strings of the program (the siblings take the same pieces from A.OTWB by number). Those are declared only
// so that their callers compile; they are not decoded or written here, so each of them throws when read.
namespace ErpWeb.Services.Models
{
	internal static class @Params
	{
		internal static class @Init
		{
			internal const string Comma = ", ";
			internal const string Inull = "null";
			internal const string ZeroString = "0";
			internal static string @IBrackets { get { throw global::A.OTWB.Hidden(); } }
			internal static string @JBrackets { get { throw global::A.OTWB.Hidden(); } }
			internal static string @WHERECONFIGID { get { throw global::A.OTWB.Hidden(); } }
			internal static string @WHEREISACTIVETRUEISDELETEDFALSE { get { throw global::A.OTWB.Hidden(); } }
			internal static string @SPGETUSERDATA { get { throw global::A.OTWB.Hidden(); } }
			internal static string @Group1By { get { throw global::A.OTWB.Hidden(); } }
			internal static string @Group2By { get { throw global::A.OTWB.Hidden(); } }
			internal static string @Group3By { get { throw global::A.OTWB.Hidden(); } }
			internal static string @SPGETGROUP1 { get { throw global::A.OTWB.Hidden(); } }
			internal static string @SPGETGROUP2 { get { throw global::A.OTWB.Hidden(); } }
		}
	}
}
