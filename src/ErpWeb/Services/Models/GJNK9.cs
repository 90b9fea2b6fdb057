// A hidden-string table of the program: callers take its strings by coded name (GJNK9.aQDymYJCFA, GJNK9.iT945NmMVE ...
// in BusinessLogic.CallType-ClassAssignmentResult.cs). It is declared only so that its callers compile; the strings are not decoded or written here,
// so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// All 21 members have the same shape: an internal get-only static property whose body throws
	/// NotSupportedException. None can be assigned, none returns a value, and the class holds no
	/// field that could be set to change that.
	/// </summary>
	internal static class @GJNK9
	{
		/// <summary>
		/// Members are listed in ordinal order, with capitals before lower case, which is why
		/// aII1TfBqB5 follows Z9miI3wRw4. The order has no effect on behavior.
		/// </summary>
		internal static string @ALFypbDzbM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BENcItLXsg { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Ew31KaKJNC { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Msre4PvR3n { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NYuKyyK3Fh { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OyBBP3XvrA { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ROOm9xB1vT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Se5kCWZdRM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SfErA4ATRo { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TqiDj506ox { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TynCYIfGXj { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UcMWdDRFav { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Z9miI3wRw4 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @aII1TfBqB5 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Reading aQDymYJCFA throws like every other member. A caller gets past the read only by
		/// catching NotSupportedException or one of its base types, such as SystemException or
		/// Exception.
		/// </summary>
		internal static string @aQDymYJCFA { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @cJqSINM5CY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @hY56bpDqex { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Because these are properties and not const fields, none of them can appear as a switch
		/// case label, an attribute argument or a parameter default, all of which need compile-time
		/// constants.
		/// </summary>
		internal static string @iT945NmMVE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @kO50g1l2Wx { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @uH5Mej0FHK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// nameof applied to any member here, such as nameof(GJNK9.v97CzHjwYQ), is worked out at
		/// compile time without calling the getter, so it yields the member name and does not
		/// throw.
		/// </summary>
		internal static string @v97CzHjwYQ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
