// A hidden-string table of the program: callers take its strings by coded name or number (IN.A, IN.B ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Internal static class with no fields or static constructor. Naming IN never fails on its
	/// own; only reading one of its properties does, and every read throws again because nothing is
	/// cached.
	/// </summary>
	internal static class @IN
	{
		/// <summary>
		/// C# lookup is case-sensitive, so IN.A and IN.ai are separate members. For example, IN.a
		/// does not resolve to IN.A and fails to compile.
		/// </summary>
		internal static string @A { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ai { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @at { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @au { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @av { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @aw { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ax { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The getter is typed string but only throws, so callers never receive a value, null or
		/// empty string from IN. Any code after the read in the same expression or statement does
		/// not run.
		/// </summary>
		internal static string @B { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @bq { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @bs { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @bt { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @bu { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @bv { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @bw { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @bx { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// by is a contextual keyword only inside query expressions, and the @ prefix is not part
		/// of the name. Callers can therefore write IN.by, and the prefix on the other members has
		/// no effect.
		/// </summary>
		internal static string @by { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @bz { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @C { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ca { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @cb { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @cc { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// global::System resolves the exception type from the root namespace, so a namespace or
		/// type named System nested under ErpWeb cannot take its place.
		/// </summary>
		internal static string @cd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ce { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @cf { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @cg { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ch { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ci { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @cj { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The message is the same for every member, so the text alone does not tell IN.D from
		/// IN.E; the stack trace shows which getter was read. A caller that catches
		/// NotSupportedException or Exception around the read swallows the failure.
		/// </summary>
		internal static string @D { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @E { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @F { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @G { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @J { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Y { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Members are independent of one another and of declaration order. Adding or reordering
		/// one changes nothing for other callers, while removing one turns its callers' reads into
		/// compile errors.
		/// </summary>
		internal static string @Z { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
