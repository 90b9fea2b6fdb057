// A hidden-string table of the program: callers take its strings by coded name (global.Common.Comma,
// global.Crud.Read.Role ...). It is declared only so that its callers compile; the strings are not decoded or written
// here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// It has no static fields or static constructor, so reading a member raises the
	/// NotSupportedException straight from its getter, not wrapped in a
	/// TypeInitializationException.
	/// </summary>
	public static class @global
	{
		/// <summary>
		/// Builds a new exception on every call, so each getter throws its own instance with its
		/// own stack trace instead of sharing one object.
		/// </summary>
		private static System.NotSupportedException Hidden() { return new System.NotSupportedException("A hidden string of the program is not available."); }
		/// <summary>
		/// Its members are getters, not constants, so callers can't use them in const expressions,
		/// attribute arguments or switch case labels.
		/// </summary>
		internal static class Common
		{
			internal static string @AlNull { get { throw Hidden(); } }
			internal static string @Altogether { get { throw Hidden(); } }
			internal static string @And { get { throw Hidden(); } }
			internal static string @Comma { get { throw Hidden(); } }
			internal static string @Crlf { get { throw Hidden(); } }
			internal static string @Dash { get { throw Hidden(); } }
			internal static string @EmptyOrSpace { get { throw Hidden(); } }
			internal static string @Equal { get { throw Hidden(); } }
			internal static string @EqualTo { get { throw Hidden(); } }
			internal static string @Ft { get { throw Hidden(); } }
			internal static string @NoValue { get { throw Hidden(); } }
			internal static string @no { get { throw Hidden(); } }
			internal static string @yes { get { throw Hidden(); } }
		}
		/// <summary>
		/// Members are grouped by the nested class; Insert and Update each have an AddressBuilding,
		/// told apart only by that enclosing class.
		/// </summary>
		internal static class Crud
		{
			internal static class Insert
			{
				internal static string @AddressBuilding { get { throw Hidden(); } }
			}
			internal static class Read
			{
				internal static string @AddressBookUser { get { throw Hidden(); } }
				internal static string @AddressBookUserBySearch { get { throw Hidden(); } }
				internal static string @HistoryComment { get { throw Hidden(); } }
				internal static string @Role { get { throw Hidden(); } }
				internal static string @RoleModule { get { throw Hidden(); } }
			}
			internal static class Update
			{
				internal static string @AddressBuilding { get { throw Hidden(); } }
			}
		}
		/// <summary>
		/// These properties have no setter, so no caller can put a value in their place at run
		/// time.
		/// </summary>
		internal static class SQLItem
		{
			internal static string @Alias { get { throw Hidden(); } }
			internal static string @EntryID { get { throw Hidden(); } }
			internal static string @GroupBy { get { throw Hidden(); } }
			internal static string @SysRowVersion { get { throw Hidden(); } }
		}
	}
}
