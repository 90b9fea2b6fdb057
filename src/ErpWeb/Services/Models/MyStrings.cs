// A hidden-string table of the program: callers take its strings by coded name or number (MyStrings.CouldNotBeDeleted, MyStrings.RecordModifiedByAnotherUser ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @MyStrings
	{
		internal static string @CouldNotBeDeleted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RecordModifiedByAnotherUser { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @YouCannotModifyStockForOtherUsers { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
