// Hidden strings of the program that CRUD.LegalProceeding.cs takes from Constants by coded name: its update and delete statement
// (UP, SET), its query parts (QF, A1, B22, B28, B29, B213) and its input messages (B26, B27, B210 to B212). No file
// shows their text; declared only so that their caller compiles, each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class Constants
	{
		public static string @UP { get { throw global::A.OTWB.Hidden(); } }
		public static string @SET { get { throw global::A.OTWB.Hidden(); } }
		public static string @QF { get { throw global::A.OTWB.Hidden(); } }
		public static string @A1 { get { throw global::A.OTWB.Hidden(); } }
		public static string @B22 { get { throw global::A.OTWB.Hidden(); } }
		public static string @B26 { get { throw global::A.OTWB.Hidden(); } }
		public static string @B27 { get { throw global::A.OTWB.Hidden(); } }
		public static string @B28 { get { throw global::A.OTWB.Hidden(); } }
		public static string @B29 { get { throw global::A.OTWB.Hidden(); } }
		public static string @B210 { get { throw global::A.OTWB.Hidden(); } }
		public static string @B211 { get { throw global::A.OTWB.Hidden(); } }
		public static string @B212 { get { throw global::A.OTWB.Hidden(); } }
		public static string @B213 { get { throw global::A.OTWB.Hidden(); } }
	}
}
