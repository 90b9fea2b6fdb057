// A hidden-string table of the program: callers take its strings by coded name or number (MyMessages.MSG0005, MyMessages.MSG0011 ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @MyMessages
	{
		internal static string @MSG0005 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG0011 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG0012 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG0013 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG0014 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
