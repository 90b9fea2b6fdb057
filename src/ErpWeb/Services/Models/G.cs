// A hidden-string table of the program: the SQL pieces that CRUD.CaseInvitationAttachment.cs and CRUD.CaseInvitationAttachmentType.cs take by coded name (G.GET,
// G.SelectUser1, G.CommaCreatedBy ...). It is declared only so that its callers compile; the strings are not decoded or
// written here, so each member throws when read (as A.OTWB does); the punctuation named by its own name is plain.
namespace ErpWeb.Services.Models
{
	// Nested in CRUD, its only callers, so that it does not hide the `using G = ...` aliases of other files.
	partial class CRUD {
	internal static class @G
	{
		internal static string @AndCaseInvitationAttachmentTypeName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AndEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AndFileName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AndIsActive { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AndIsDeleted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CommaCaseInvitationAttachmentTypeName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CommaCreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CommaCreatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CommaIsDeleted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CommaIsRequired { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CommaUpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CommaUpdatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @GET { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SelectCaseInvitationAttachmentByTypeID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SelectUser1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SetCreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SetCreatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WhereEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WhereSessionID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal const string comma = ",";
		internal const string space = " ";
		internal static string @zeroFields { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
	}
}
