// A hidden-string table of the program: callers take its strings by coded name or number (Header.TEXT1, Header.TEXT10 ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Holds TEXT1 through TEXT52 with no number missing: 52 get-only static properties that all
	/// throw NotSupportedException with one shared message when read. The type keeps no fields, so
	/// nothing in it can change at run time.
	/// </summary>
	internal static class @Header
	{
		/// <summary>
		/// Members are listed in plain string order, where TEXT10 to TEXT19 come between TEXT1 and
		/// TEXT2. Declaration order has no effect, so a new member can go anywhere in the class.
		/// </summary>
		internal static string @TEXT1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The number in each name is fixed at compile time. There is no indexer or array over
		/// these members, so each caller names one property directly.
		/// </summary>
		internal static string @TEXT10 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT11 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT12 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT13 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT14 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT15 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT16 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT17 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT18 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT19 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Reading TEXT2 throws just as TEXT1 does. A caller that reads several of these in one
		/// expression fails at the first one evaluated, which in C# is the leftmost.
		/// </summary>
		internal static string @TEXT2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT20 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT21 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT22 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT23 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A static property getter runs on every access and returns nothing cached, so a caller
		/// that first stores the value in a field still hits the throw at that assignment.
		/// </summary>
		internal static string @TEXT24 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT25 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT26 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT27 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT28 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT29 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// As properties rather than const fields, these members cannot be case labels, attribute
		/// arguments or optional-parameter defaults, since all of those need compile-time
		/// constants.
		/// </summary>
		internal static string @TEXT3 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Members of an internal class are visible only within this assembly, so any code that
		/// reads them is built together with this class.
		/// </summary>
		internal static string @TEXT30 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT31 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT32 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT33 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT34 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT35 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT36 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT37 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT38 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT39 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// nameof(Header.TEXT4) is worked out at compile time and does not call the getter, so it
		/// yields "TEXT4" without throwing.
		/// </summary>
		internal static string @TEXT4 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT40 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT41 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT42 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT43 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT44 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT45 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT46 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT47 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT48 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT49 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A try block around a read of TEXT5 catches the failure with a handler for
		/// NotSupportedException, SystemException or Exception. No other exception type comes from
		/// these getter bodies.
		/// </summary>
		internal static string @TEXT5 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// TEXT50 to TEXT52 follow TEXT5 because, in string order, a name that is a prefix of
		/// another sorts before it.
		/// </summary>
		internal static string @TEXT50 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT51 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT52 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// TEXT6 to TEXT9 close the list. They come last in string order even though 9 is far below
		/// 52 as a number.
		/// </summary>
		internal static string @TEXT6 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT7 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TEXT8 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The exception type is written with global::System, so its lookup starts at the root
		/// namespace and cannot pick up a same-named type from ErpWeb or its subnamespaces.
		/// </summary>
		internal static string @TEXT9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
