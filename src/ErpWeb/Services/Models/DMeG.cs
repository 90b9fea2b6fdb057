// A hidden-string table of the program: callers take its strings by coded name or number (DMeG.And, DMeG.dqc ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @DMeG
	{
		internal static string @And { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @dqc { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @dqo { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @dso { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @dsoid { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
