// A hidden-string table of the program: callers take its strings by coded name or number (Msgs.Error.ExceedsMaxLength(...), Msgs.Error.NonNumeric(...) ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Msgs
	{
		internal static string @NameTooLongTryAnother { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NAV { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NIL { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NoRightToEditOthersRecord { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RecordChangedByAnotherUser { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RecordNotFound { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @XPI002 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static class @Error
		{
			internal static string @ExceedsMaxLength(string code) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
			internal static string @ExceedsMaxLength(string code, int maxLength) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
			internal static string @NonNumeric(string code) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		}
	}
}
