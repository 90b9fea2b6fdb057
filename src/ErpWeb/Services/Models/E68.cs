// A hidden-string table of the program: callers take its strings by coded name or number (E68.aa, E68.ab ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @E68
	{
		internal static string @aa { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ab { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ac { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ad { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ae { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @af { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @n { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @o { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @t { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @u { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @v { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @y { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @z { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
