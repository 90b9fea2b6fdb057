// Strings of the SQL table of the program: callers take them by coded name or number (SQL.Q, SQL.ph5298 ...).
// The punctuation named by its own name is plain; the others are hidden strings of the program, declared only so
// that their callers compile; they are not decoded or written here, so each of them throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	public static partial class SQL
	{
		public const string comma = ",";
		public const string single_quote = "'";
		public const string plus = "+";
		public const string pipe = "|";
		public const string blank = "";
		/// <summary>The messages of the row checks (CRUD.MobileApp.cs), hidden strings of the program.</summary>
		internal static class @Constants
		{
			internal static string @concurrentUpdateMissingException { get { throw global::A.OTWB.Hidden(); } }
			internal static string @concurrentUpdateMsgException { get { throw global::A.OTWB.Hidden(); } }
			internal static string @concurrentUpdateNoPrivilegeMsgException { get { throw global::A.OTWB.Hidden(); } }
		}
		internal static string @Q { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AN { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Y { get { throw global::A.OTWB.Hidden(); } }
		internal static string @opening { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SELECT_ManageAccountsFromUsersPlusSecurityAndConfig { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph2730 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph3933 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph3934 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph4655 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5298 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5299 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5300 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5301 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5302 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5303 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5304 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5305 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5306 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5307 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5308 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5309 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5310 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5311 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5312 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5313 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5314 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5315 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ph5316 { get { throw global::A.OTWB.Hidden(); } }
	}
}
