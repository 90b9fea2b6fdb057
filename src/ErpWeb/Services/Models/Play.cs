// A hidden-string table of the program: callers take its strings by coded name or number (Play.AF37D, Play.B33JW ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Play is internal and static, so only this assembly can reach it, and it cannot be
	/// instantiated or inherited. Every member is a five-character getter-only property written
	/// with the verbatim @ prefix, which callers omit. Because they are properties and not
	/// constants, their values are not compiled into callers, and they cannot appear in case
	/// labels, attribute arguments or optional-parameter defaults.
	/// </summary>
	internal static class @Play
	{
		/// <summary>
		/// The getter throws a new NotSupportedException on every read, and no value is ever
		/// returned or kept. A caller that reads AF37D in an expression fails at that point, and
		/// later statements do not run unless the exception is caught. In a static field
		/// initializer or a static constructor, the failure surfaces as a
		/// TypeInitializationException for the enclosing type.
		/// </summary>
		internal static string @AF37D { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @B33JW { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @B46VB { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DW0AT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @E2NQD { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @E7WGB { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ECD29 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @GON9I { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @H45JC { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @HC3YX { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @HUO06 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @KEIXN { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @KVG74 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @N3YX7 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NJ7I8 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NLG3F { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NN84T { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PAL49 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The members are listed in sorted order of their names, and that order has no effect on
		/// behaviour. PLVOQ and the members around it behave exactly like AF37D.
		/// </summary>
		internal static string @PLVOQ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QTS6G { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @R1XVG { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RFB6Q { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RFE8I { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RKFZK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RL06W { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RNIRN { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ROJGO { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SXELQ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TFUXB { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @U6Q68 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @V64Y5 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @VW62H { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @W9W82 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WG73F { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WJ28S { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @X0PA9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @XORFR { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @YBNT4 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// global:: makes System resolve from the root namespace, so a namespace or type named
		/// System under ErpWeb would not change which exception this getter throws.
		/// </summary>
		internal static string @YKPMQ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
