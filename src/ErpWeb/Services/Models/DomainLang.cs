// A hidden-string table of the program: callers take its strings by coded name or number (DomainLang.CRUD.AuxFiltersCouldNotBeConvertedToInteger, DomainLang.CRUD.DateCouldNotBeConvertedToDateTime ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @DomainLang
	{
		internal static class @CRUD
		{
			internal static string @AuxFiltersCouldNotBeConvertedToInteger { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @DateCouldNotBeConvertedToDateTime { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @EditConflictError { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @MainFiltersCouldNotBeConvertedToInteger { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @NoEntryFound { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @OwnerReferencingIsRequired { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
