// A hidden-string table of the program: callers take its strings by coded name or number (Msg.ForeignKeyError, Msg.GenericInvalidRequest ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// The class is internal and static, so only code in this assembly can reach it and no instance
	/// exists. Accessing any member raises a fresh NotSupportedException each time.
	/// </summary>
	internal static class @Msg
	{
		/// <summary>
		/// Even short-named members such as comma, singleSpace and singleZero have the throwing
		/// body. An expression joining them ends with NotSupportedException at the first one it
		/// reads.
		/// </summary>
		internal static string @comma { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @eqOpenParenthesis { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @eqOpenSQParenthesis { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A catch block that reads ForeignKeyError to report a failure throws
		/// NotSupportedException from inside the handler. That new exception replaces the one being
		/// handled.
		/// </summary>
		internal static string @ForeignKeyError { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @GenericInvalidRequest { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @InvalidCaseInvitationAttachmentTypeID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @InvalidFileName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @InvalidInvitationAttachmentEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @nullValue { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @oldUpOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @singleSpace { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @singleZero { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The long member names are plain identifiers. Their length has no effect on behaviour,
		/// and each has the same throwing getter.
		/// </summary>
		internal static string @UserIsNotAllowedToUpdateTheChange { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @valUpIsDel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// YourChangesMayHaveBeenOverwritten has the identical body, so a warning built from it
		/// never reaches its recipient.
		/// </summary>
		internal static string @YourChangesMayHaveBeenOverwritten { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
