// A hidden-string table of the program: the messages of the checks that CRUD.TaxNoticeAttachment.cs takes by coded name
// (GeneralValidation.RowNotFound ...). It is declared only so that its callers compile; the strings are not decoded or
// written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @GeneralValidation
	{
		internal static string @DifferentCreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DifferentSysRowVersion { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @InvalidOrderByLen { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @InvalidPhrase { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RowNotFound { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
