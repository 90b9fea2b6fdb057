// A hidden-string table of the program: the SQL texts and messages that CRUD.TitleDocValidationAppnProcessing.ReadUpdateDelete.cs and CRUD.FormqAttachmentType-FormqDutyAssessment.cs take by coded name
// (Queries.UserDataBySessionUser, Queries.FormqAttachmentTypeEdit ...). It is declared only so that its callers compile;
// the strings are not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class @Queries
	{
		/// <summary>
		/// Every getter here throws NotSupportedException on each read and keeps no field, so
		/// nothing is cached, and a caller that joins these texts fails at its first read, before
		/// the joined text is complete.
		/// </summary>
		internal static string @ConfigByUserID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ConfigByUserIDEnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// All members share one exception message, so when a read fails, the stack trace, not the
		/// message, shows which member was asked for.
		/// </summary>
		internal static string @DeleteTitleDocValidationAppnProcessing { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FormRefIDFilter { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Loading the Queries type never throws, since it has no static fields and no static
		/// constructor; only reading a member raises the exception.
		/// </summary>
		internal static string @FormqAttachmentTypeByEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FormqAttachmentTypeByFormqAttachmentType { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FormqAttachmentTypeDelete { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FormqAttachmentTypeEdit { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FormqAttachmentTypeEditAccess { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FormqAttachmentTypeEditAccessEnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Because the class is partial, other parts may declare more members under Queries; a name
		/// repeated across parts stops the build.
		/// </summary>
		internal static string @FormqAttachmentTypeNameFilter { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FormqDutyAssessmentSave { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NotAuthorized { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Like every member here it is read through a property getter, so it cannot serve where C#
		/// needs a constant, such as attribute arguments or switch case labels; only const fields
		/// can.
		/// </summary>
		internal static string @ParamSeparator { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TitleDocValidationAppnProcessingByTDVAEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TitleDocValidationAppnProcessingReadWhere { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// UserDataBySessionUser and the UserData members after it are separate getters; reading
		/// one does not touch the others, so each throws on its own first use.
		/// </summary>
		internal static string @UserDataBySessionUser { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserDataEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserDataPageNum { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserDataRowsPerPage { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserDataSessionID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The @ prefix lets and, a contextual keyword in C# patterns, be the member name; callers
		/// may write Queries.and or Queries.@and, and both name this property.
		/// </summary>
		internal static string @and { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @where { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @where2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
