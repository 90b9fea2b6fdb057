// A hidden-string table of the program: callers take its strings by coded name or number (VZ.A, VZ.AA ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Every member is a get-only static property with no backing field, so each read builds a
	/// fresh NotSupportedException and changes nothing; a retried read fails the same way.
	/// </summary>
	internal static class @VZ
	{
		/// <summary>
		/// Members are listed in ordinal order of their names (A, AA, AB … AM, then B), which has
		/// no effect on behavior, because each reference is resolved by exact name at compile time.
		/// </summary>
		internal static string @A { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AA { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AB { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AC { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AD { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// nameof(VZ.AM) yields the text AM at compile time without calling the getter, so code
		/// that needs only a member's name does not throw.
		/// </summary>
		internal static string @AM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @B { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @C { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @D { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @E { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @G { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @I { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @J { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A read placed inside a lambda, or in a branch of ?: or &amp;&amp; that is not taken,
		/// never runs the getter, so no exception occurs until that code actually executes.
		/// </summary>
		internal static string @KL { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Q { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RN { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @S { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UN { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A catch for NotSupportedException around a read catches this failure; code that reads
		/// through PropertyInfo.GetValue receives it wrapped in a TargetInvocationException
		/// instead.
		/// </summary>
		internal static string @VN { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @W { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WN { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @X { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @XN { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Y { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// These are properties, not constants, so none of them can serve as a default parameter
		/// value or be part of a const string.
		/// </summary>
		internal static string @YN { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
