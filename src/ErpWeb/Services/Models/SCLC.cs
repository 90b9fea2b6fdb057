// A hidden-string table of the program: callers take its SQL pieces by coded name (SCLC.LAPC_ALL_SEARCH, SCLC.COLUMN_CLAUSE ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @SCLC
	{
		internal static string @ALL_DL_APPN_PROCESSING_EXCEPTION { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @COLUMN_CLAUSE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @LAPC_ALL_SEARCH { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @VALUE_CLAUSE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
