// A hidden-string table of the program: callers take its strings by coded name (App._A, App._Q ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @App
	{
		internal static string @_A { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DATABASE_WSGTBAPIWRAPPER { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_Q { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_Q2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_S { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_S2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_L { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_LL { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_LL2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_RR { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_QQ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_X { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
