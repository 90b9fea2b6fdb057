// A hidden-string table of the program: callers take its strings by coded name or number (mResources.DataViolated, mResources.no_rows_found ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @mResources
	{
		internal static string @DataViolated { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @no_rows_found { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @update_record_version_mismatch { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
