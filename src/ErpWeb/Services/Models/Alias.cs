// A hidden-string table of the program: callers take its strings by coded name or number (Alias.ColActiveFG, Alias.ColConcurrencyID ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Like AD, the class is internal and static and is read as Alias.ColActiveFG without an
	/// instance. The @ before each name is the verbatim-identifier mark and drops out of the
	/// compiled name. None of these names is a C# keyword, so the mark is not needed for any of
	/// them.
	/// </summary>
	internal static class @Alias
	{
		/// <summary>
		/// Each getter builds and throws a new NotSupportedException on every read, with no setter
		/// and no cached value. Code that reads Alias.ColActiveFG compiles but fails at the moment
		/// that expression is evaluated. A caller that never reaches such a read never sees the
		/// exception.
		/// </summary>
		internal static string @ColActiveFG { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ColConcurrencyID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ColCreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ColCreatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ColDeletedFG { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A read while another exception is being handled throws a new NotSupportedException,
		/// which replaces the one being handled unless it is caught. The message is the same for
		/// every member, so only the stack trace, through a getter name such as get_ErrAreYou2,
		/// shows which member was read.
		/// </summary>
		internal static string @ErrAreYou2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrCannotMakeChanges1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrIDMaxMustBeBlank { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrIDMinMustBeBlank { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrPageSizeMustBeBlank { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrSystemDidNotFind { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrTheDocument { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrYName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrYou1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrYouCannotAuthenticate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrYY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrYYouCanNotAuthenticate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// NI sits between the Err and Param members because the list is in case-insensitive
		/// alphabetical order, not ordinal order. That is also why SComma falls between Sb and Sd.
		/// </summary>
		internal static string @NI { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParamActiveFG { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParamConcurrencyID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParamCreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParamCreatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// C# does not accept a property where it demands a constant. So none of these can be a
		/// switch case label, an attribute argument or an optional-parameter default, and they can
		/// only be read in ordinary expressions.
		/// </summary>
		internal static string @ParamDateRaised { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParamDateResolved { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParamDeletedFG { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParamExceptionNotes { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParamExceptionTypeFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParamResolutionNotes { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParamVesselOwnershipAppnFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @POneINT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Several names here look alike in many fonts but are separate members, so a slip still
		/// compiles and reads the wrong one. S0 ends in the digit zero, while So further down ends
		/// in a small o. S1 ends in the digit one, unlike Sl (small L) and SI (capital i).
		/// </summary>
		internal static string @S0 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @S1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @S2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @S3 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @S4 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @S5 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @S6 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Sa { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Sb { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// In an expression like Alias.Sa + Alias.SComma + Alias.Sb the operands are evaluated left
		/// to right, so Sa throws first and SComma and Sb are never read. string.Concat or
		/// string.Format with these arguments fails the same way before the call starts, since
		/// arguments are evaluated first.
		/// </summary>
		internal static string @SComma { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Sd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SDateRaised { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SDateResolved { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SDot { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SExceptionNotes { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SExceptionTypeFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Sf { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Sg { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Sh { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// SI and Si differ only in case and sit together because of the case-insensitive ordering.
		/// C# keeps them as two members, so a caller that writes one for the other compiles and
		/// throws from a different getter.
		/// </summary>
		internal static string @SI { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Si { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Sl { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Sm { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Sn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The class is static with no fields, so there is no state for threads to share.
		/// Concurrent reads each throw independently, and a failed read leaves nothing changed for
		/// the next one.
		/// </summary>
		internal static string @SNoLimit { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @So { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SOne { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Sp { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Sq { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Sr { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SResolutionNotes { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Ss { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @St { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Su { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Sv { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SVesselOwnershipAppnFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Sw { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// None of these can be read to test for a value. Even a null check such as Alias.SZERO ==
		/// null evaluates the getter first and throws, so guards around these reads do not avoid
		/// the exception; only not evaluating the expression does.
		/// </summary>
		internal static string @SZERO { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WhereDateRaised { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WhereExceptionTypeFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// WhereVesselOwnershipAppnFK comes after WhereExceptionTypeFK and before ZEROINT purely
		/// because of the alphabetical ordering. Position in the list has no effect on behaviour,
		/// since each member is independent.
		/// </summary>
		internal static string @WhereVesselOwnershipAppnFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// ZEROINT and SZERO are distinct members, whatever their names suggest. Go by the getter,
		/// which throws like every other one here.
		/// </summary>
		internal static string @ZEROINT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
