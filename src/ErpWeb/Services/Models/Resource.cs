// A hidden-string table of the program: callers take its strings by coded name or number (Resource.False, Resource.ListSep ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Being internal, Resource is visible only inside this assembly, and as a static class it
	/// cannot be instantiated, so callers always go through Resource and a member name.
	/// </summary>
	internal static class @Resource
	{
		/// <summary>
		/// COA is a method, not a property, so callers write Resource.COA(); it throws
		/// NotSupportedException on every call, the same way the properties do.
		/// </summary>
		internal static string COA() { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		/// <summary>
		/// False is a string property, not the bool literal; the @ prefix is not needed here but
		/// still yields the name False.
		/// </summary>
		internal static string @False { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ListSep { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ObjectModified { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OtherExpense { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QLC40 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QLC51 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QLC53 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QLCSingle { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QLCSingle2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QLCSingle3 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Query throws before it looks at code, so a null, empty or unknown code gives the same
		/// NotSupportedException and never an ArgumentNullException or a lookup miss.
		/// </summary>
		internal static string @Query(string code) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @SinglequoteR { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SinglequoteWrite { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TextTooLong { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// UpdatingLockedData, VersionConflict and ObjectModified are separate getters with the
		/// same exception message, so only the stack trace tells a failed read of one from a failed
		/// read of another.
		/// </summary>
		internal static string @UpdatingLockedData { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @VersionConflict { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Zero is a string property, not the number 0; its getter throws on every read.
		/// </summary>
		internal static string @Zero { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
