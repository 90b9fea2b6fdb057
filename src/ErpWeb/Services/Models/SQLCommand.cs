// A hidden-string table of the program: callers take its strings by coded name or number (SQLCommand.ChatUser, SQLCommand.Read ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Internal and static, so only code in this assembly can read SQLCommand members and no
	/// instance exists; the type has no fields, so touching it never raises
	/// TypeInitializationException.
	/// </summary>
	internal static class @SQLCommand
	{
		/// <summary>
		/// Each getter throws NotSupportedException on every read; no value is stored, so a retry
		/// after catching the exception fails the same way.
		/// </summary>
		internal static string @ChatUser { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Read is a property like the others, not a method, so SQLCommand.Read is evaluated each
		/// time it is named and throws each time.
		/// </summary>
		internal static string @Read { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// StandardColumns1 to StandardColumns8 are eight independent getters; the digits only tell
		/// the names apart, and nothing in this class links a number to another member.
		/// </summary>
		internal static string @StandardColumns1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StandardColumns2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StandardColumns3 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StandardColumns4 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StandardColumns5 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StandardColumns6 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StandardColumns7 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StandardColumns8 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// StandardFields runs from 1 to 9, one more than StandardColumns; no member here ties a
		/// Fields number to a Columns number.
		/// </summary>
		internal static string @StandardFields1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StandardFields2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StandardFields3 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StandardFields4 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StandardFields5 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StandardFields6 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StandardFields7 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StandardFields8 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StandardFields9 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// StandardHistoryFields2 is a separate getter from StandardFields2; the shared digit does
		/// not make one read the other.
		/// </summary>
		internal static string @StandardHistoryFields2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// TerminalColumns and TerminalFields each come in two numbered getters, separate from the
		/// Standard series and from each other.
		/// </summary>
		internal static string @TerminalColumns1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TerminalColumns2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TerminalFields1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TerminalFields2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// TerminalValue, TerminalValueNull and TerminalValueReplaceDoubleQuote are three separate
		/// getters; reading TerminalValue does not evaluate the other two.
		/// </summary>
		internal static string @TerminalValue { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TerminalValueNull { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TerminalValueReplaceDoubleQuote { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// UserInquiry numbering starts at 4 in this class, and UserRightsInquiry runs unnumbered,
		/// then from 2 to 5; each is its own getter.
		/// </summary>
		internal static string @UserInquiry4 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserInquiry5 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserInquiry6 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Because these are properties and not const fields, none of them can appear in attribute
		/// arguments, case labels or other constant expressions.
		/// </summary>
		internal static string @UserRightsInquiry { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserRightsInquiry2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserRightsInquiry3 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserRightsInquiry4 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Like every member above, UserRightsInquiry5 shares the one exception message, so the
		/// failing member is found through the stack trace.
		/// </summary>
		internal static string @UserRightsInquiry5 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
