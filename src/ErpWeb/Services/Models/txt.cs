// A hidden-string table of the program: callers take its SQL pieces and messages by name (txt.AndString, txt.NullString ...
// in CRUD-Divorce.cs). It is declared only so that its callers compile; the strings are not decoded or written here, so each
// member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @txt
	{
		internal static string @AndSqlDateText { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AndSqlDateText2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AndString { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>The text of a filter argument that is not set, as the sibling CRUD classes compare it.</summary>
		internal const string @NullString = "null";
		internal static string @WrongValueIdInLogDateFrom { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WrongValueIdInLogDateTo { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
