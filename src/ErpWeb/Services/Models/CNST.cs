// A hidden-string table of the program: callers take its strings by coded name or number (CNST.A9, CNST.B9 ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// CNST is a static class of get-only string properties. Being internal, it can be used only
	/// from this assembly, and its names are referenced exactly as declared, from A9 through W9.
	/// </summary>
	internal static class @CNST
	{
		/// <summary>
		/// Every member throws a new NotSupportedException with the same message on each read, so
		/// the message alone cannot tell which name was read. The stack trace shows the getter,
		/// such as get_A9.
		/// </summary>
		internal static string @A9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @B9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @C9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @D9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @E9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @F9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @G9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @H9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A read used as a method argument throws while the arguments are evaluated, before the
		/// called method starts, so that method never receives a value from this class.
		/// </summary>
		internal static string @I9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @J9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @K9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @L9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @M9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @N9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @O9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @P9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Since these are properties and not const fields, they cannot appear in case labels,
		/// attribute arguments or default parameter values.
		/// </summary>
		internal static string @Q9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @R9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @S9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @T9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @U9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The getters share no state, so reading them in any order, or from several threads at
		/// once, behaves the same way: each read throws.
		/// </summary>
		internal static string @W9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
