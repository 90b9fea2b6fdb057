// A hidden-string table of the program: callers take its strings by coded name or number (ZZ.AddressType, ZZ.BB ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Fifty get-only static properties with no fields. Each read builds and throws a new
	/// NotSupportedException with the same message, so the message never tells which member failed,
	/// while the stack trace names the getter, as in get_TownName.
	/// </summary>
	internal static class @ZZ
	{
		/// <summary>
		/// Members are in ordinal name order, so AddressType comes before BB, and the longer names
		/// IO, LGA and TownName sit where their first letters place them; the order has no effect
		/// at run time.
		/// </summary>
		internal static string @AddressType { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A read inside a static field initializer of another type makes that type's
		/// initialization fail: the caller sees a TypeInitializationException with the
		/// NotSupportedException inside, and that type stays unusable for the rest of the process.
		/// </summary>
		internal static string @BB { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BU { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BV { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BW { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BX { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The two-letter names are not consecutive (BY is followed by CP), so they cannot be
		/// produced by stepping through letters; each is an independent property, found only by its
		/// exact name.
		/// </summary>
		internal static string @CP { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CQ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CR { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CS { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CU { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CV { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CW { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// In string interpolation or concatenation the getter runs while the string is being
		/// built, so the exception is raised before any partial text exists.
		/// </summary>
		internal static string @CX { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CZ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DA { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DB { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DC { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DD { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// These members are properties, not const fields, so they cannot appear in a switch case
		/// label, an attribute argument or a default parameter value, because those places need
		/// compile-time constants.
		/// </summary>
		internal static string @DF { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DI { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DQ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DR { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DS { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A try/catch around a single read isolates that member, and reads of other members are
		/// unaffected, since the class keeps no state that one failure could change.
		/// </summary>
		internal static string @ED { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EF { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EG { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EH { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EI { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EJ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ER { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ET { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Reading through PropertyInfo.GetValue runs the same getter, and the
		/// NotSupportedException arrives as the InnerException of a TargetInvocationException.
		/// </summary>
		internal static string @FM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FW { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FX { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FZ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @GA { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// internal limits access to code in the same assembly, or in friend assemblies that it
		/// names; anywhere else the members cannot be referenced at all.
		/// </summary>
		internal static string @GX { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @GY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IO { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// LGA is the only three-letter code among the short names; like the others, it is matched
		/// by exact, case-sensitive spelling.
		/// </summary>
		internal static string @LGA { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// TownName reads as a plain word, as AddressType does, yet its getter is the same as the
		/// rest: no value is stored and every read throws.
		/// </summary>
		internal static string @TownName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
