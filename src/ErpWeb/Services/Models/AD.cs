// A hidden-string table of the program: callers take its SQL pieces by coded name (AD._C5, AD._Cl ... in CRUD.ExpectedFunding-NfcCollection.cs).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// The class is static and internal. Callers in this assembly reach its members as AD._C5 with
	/// no instance, and code outside the assembly cannot see them. The @ before each name is only
	/// C#'s verbatim-identifier mark and is not part of the name. With no fields and no static
	/// constructor there is nothing to initialize, so a failure surfaces as the getter's own
	/// exception rather than a TypeInitializationException.
	/// </summary>
	internal static class @AD
	{
		/// <summary>
		/// Every getter here has the same body: each read builds and throws a fresh
		/// NotSupportedException, and nothing is cached. There is no setter, so assigning to a
		/// member fails at compile time, while reading one fails only when that line runs. global::
		/// makes System resolve from the root namespace, so a namespace or type named System under
		/// ErpWeb cannot capture the name.
		/// </summary>
		internal static string @_C5 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_C6 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_C7 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_C8 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_C9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CA { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// In a concatenation such as AD._CB + AD._CC the operands are evaluated left to right, so
		/// the first member read throws and the rest are never touched. The stack trace names the
		/// getter (get__CB), while the message is the same for every member and identifies none.
		/// </summary>
		internal static string @_CB { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CC { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CD { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CF { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CG { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CH { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// _CI ends in a capital i, unlike _Cl further down, which ends in a small L. The two look
		/// alike in many fonts but are distinct members, as is _CL.
		/// </summary>
		internal static string @_CI { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CJ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CL { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CN { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CO { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CP { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CQ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Members are sorted by ordinal character code, capitals before small letters, which is
		/// why _Cl and _Cm come after _CQ instead of beside _CL and _CM. C# names are
		/// case-sensitive, so choosing the wrong case still compiles and reads a different member.
		/// </summary>
		internal static string @_Cl { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_Cm { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_D0 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_D1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_D2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_D3 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_D4 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_D7 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_D8 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_D9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// These are properties, not const fields, so none of them can serve as a switch case
		/// label, an attribute argument or an optional-parameter default. nameof(AD._E0) compiles
		/// without calling the getter, so it yields the name without throwing.
		/// </summary>
		internal static string @_E0 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_E1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_E2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_E3 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_E4 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_E5 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_E6 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_E7 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_ED { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_EJ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
