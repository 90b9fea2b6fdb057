// A hidden-string table of the program: callers take its strings by number (cs.LDB._158, cs.LDB._042, cs.AppTitle ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// The outer static class holds the single string AppTitle and the nested class LDB, so callers
	/// reach the numbered strings as cs.LDB._158; internal keeps both out of reach of other
	/// assemblies.
	/// </summary>
	internal static class @cs
	{
		/// <summary>
		/// AppTitle is a get-only property with no backing field: each read runs the getter again
		/// and throws NotSupportedException, so reading it twice throws twice and nothing is
		/// cached.
		/// </summary>
		internal static string @AppTitle { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The leading underscore is what makes names like _022 legal identifiers; gaps in the
		/// numbering, such as from _044 to _080, change nothing because each property stands alone.
		/// </summary>
		internal static class @LDB
		{
			/// <summary>
			/// If a static field initializer elsewhere reads one of these properties, the exception
			/// surfaces as TypeInitializationException when that caller's type is first used, not
			/// at the read itself.
			/// </summary>
			internal static string @_022 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_023 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_024 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_033 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_034 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_038 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_039 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_040 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_041 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// The message text is the same for every member, so only the stack trace, not the
			/// message, shows that it was _042 that was read.
			/// </summary>
			internal static string @_042 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_043 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_044 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_080 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_083 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_114 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_116 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// _158 is read like the others; its number is only part of its name, and no member
			/// looks up another by number.
			/// </summary>
			internal static string @_158 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_190 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// The properties have getters only, so an assignment such as cs.LDB._193 = x does not
			/// compile.
			/// </summary>
			internal static string @_193 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
