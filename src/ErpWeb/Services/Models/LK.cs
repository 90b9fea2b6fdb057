// A hidden-string table of the program: callers take its strings by coded name or number (LK.A_CaseSuspect, LK.CaseSuspect ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Being static and internal, the class is reachable only inside its own assembly and cannot be
	/// instantiated. Only member access raises the exception; naming the type in typeof does not.
	/// </summary>
	internal static class @LK
	{
		/// <summary>
		/// Names such as _10_10_ are valid identifiers because they begin with an underscore. A
		/// name may not begin with a digit, so the underscore has to stay if such a member is
		/// renamed.
		/// </summary>
		internal static string @_10_10_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_18_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_21_10_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_21_11_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_25_10_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @a__ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A_CaseSuspect and CaseSuspect are separate properties with identical bodies, so neither
		/// can serve as a fallback for the other.
		/// </summary>
		internal static string @A_CaseSuspect { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CaseSuspect { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Edit { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EQ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The getter throws NotSupportedException itself. Code that reads an Err_ member to build
		/// the message of another exception therefore raises NotSupportedException instead of the
		/// intended one.
		/// </summary>
		internal static string @Err_CaseSuspectNotFound { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Err_CaseSuspectNotUptodate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Err_InvalidCaseSuspect { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Err_InvalidDateStarted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Err_InvalidJudicialCaseFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The f_ members have bodies identical to the rest. Nothing in the class ties them to a
		/// field, so no choice of member changes the result.
		/// </summary>
		internal static string @f_DateStarted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @f_DateStopped { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @f_JudicialCaseFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @f_Notes { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @f_SuspectFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @f_UpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @f_UpdatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// OrderBy and PageNumber are properties, not methods, and have no setter. Assigning to
		/// them does not compile, and reading them throws.
		/// </summary>
		internal static string @OrderBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PageNumber { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @pk_EntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s1_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s2_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// As with every member here, the exception is thrown inside the getter, so a stack trace
		/// names get_s_IsDeleted as its source.
		/// </summary>
		internal static string @s_IsDeleted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
