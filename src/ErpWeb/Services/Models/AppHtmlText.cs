// A hidden-string table of the program: callers take its strings by coded name or number (AppHtmlText.CrimeAttachMessageTitleName, AppHtmlText.CrimeSmsMessageTitleName ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Every member is a get-only static property, not a static field, so a read that throws fails
	/// only that one expression. A throwing static field initializer would instead surface as
	/// TypeInitializationException and leave the whole class unusable for the rest of the process.
	/// The class holds no state, so the same read throws the same way every time.
	/// </summary>
	internal static class @AppHtmlText
	{
		/// <summary>
		/// Reading any member throws NotSupportedException with one shared message, so the stack
		/// trace, not the message, tells which member was read.
		/// nameof(AppHtmlText.CrimeAttachMessageTitleName) reads nothing and does not throw.
		/// </summary>
		internal static string @CrimeAttachMessageTitleName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CrimeSmsMessageTitleName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MessageTitleName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCrimeAttachmentHeader { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCrimeEvidenceHeader { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCrimeEvidenceMessageTitleName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCrimeEvidenceSmsMessageTitleName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCrimeHeader { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCrimeMessageTitleName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCrimeSmsMessageTitleName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewRecordHeader { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SmsMessageTitleName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// TableRow, like the rest, has no setter, so no caller can put a string here at run time.
		/// </summary>
		internal static string @TableRow { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
