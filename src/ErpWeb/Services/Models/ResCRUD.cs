// A hidden-string table of the program: callers take its strings by coded name or number (ResCRUD.Warn_OldChangedPlsRefresh, ResCRUD.Warn_SaveNoOld ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ResCRUD
	{
		internal static string @Warn_OldChangedPlsRefresh { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Warn_SaveNoOld { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ConcurrentDBUpdate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
