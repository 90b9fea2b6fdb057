// A hidden-string table of the program: callers take its strings by coded name or number (PKModel.A, PKModel.AA ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// PKModel is internal and static, so only code in this assembly can name it and no instance
	/// exists. Every member is a getter-only string property, so a reference compiles but produces
	/// no value until it runs. Because these are not const fields, their values are never copied
	/// into callers at compile time, and they cannot serve as case labels, attribute arguments or
	/// optional-parameter defaults.
	/// </summary>
	internal static class @PKModel
	{
		/// <summary>
		/// Reading A, like reading any member below, throws NotSupportedException at once. In a
		/// concatenation or format call, the throw happens before that expression completes, so no
		/// partial string is built. Each read creates a new exception, and no result is cached
		/// between reads.
		/// </summary>
		internal static string @A { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AA { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AB { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AC { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AD { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AF { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AG { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AH { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AI { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AJ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AL { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AN { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AO { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AP { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AQ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @B { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @C { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @D { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @E { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @G { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// GQFB is the one four-letter name among one- and two-letter names, and its getter behaves
		/// like every other getter here.
		/// </summary>
		internal static string @GQFB { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @H { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @I { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @J { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @K { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @L { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @M { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @N { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @O { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @P { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @S { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @T { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @U { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @V { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @W { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @X { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Y { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A read inside a static field initializer or a static constructor surfaces as a
		/// TypeInitializationException on the type that holds it, rather than as the
		/// NotSupportedException itself. global:: ensures that the System namespace resolved is the
		/// root one.
		/// </summary>
		internal static string @Z { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
