// A hidden-string table of the program: callers take the SQL pieces of their CRUD statements by coded name
// (Creator.BackColumn, Creator.EcuelsEntryID ...). It is declared only so that its callers compile; the strings are
// not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Creator
	{
		internal static string @AndEcuals { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BackColumn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BackColumnEcuals { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BackIsError { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BackSortName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BackValue { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcuelsEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
