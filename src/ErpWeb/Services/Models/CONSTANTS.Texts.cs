// A hidden-string table of the program: callers take its strings by coded name or number (CONSTANTS.MAIL_FINANCE_FROM, CONSTANTS.MAIL_FINANCE_NOTIFY_SUBJECT ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Every member below is a read-only static property whose getter throws NotSupportedException
	/// on each read. Nothing is stored or cached, so the failure comes at run time in the caller,
	/// never at compile time, and a caller that catches exceptions sees this one instead of a
	/// string.
	/// </summary>
	internal static class @CONSTANTS
	{
		/// <summary>
		/// MAIL_FINANCE_FROM and MAIL_FINANCE_NOTIFY_SUBJECT throw on read like every other member,
		/// so any code path that reads either one stops at that read.
		/// </summary>
		internal static string @MAIL_FINANCE_FROM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MAIL_FINANCE_NOTIFY_SUBJECT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The module members come in three sets, AFFIDAVIT, BIRTH and DEATH. Each set has a base
		/// name, CREATED, UPDATED and DELETED notify members, and a NOTIFY_FOOTER_END. All of them
		/// throw with the same message, so the message does not tell which one was read.
		/// </summary>
		internal static string @MSG_SYSTEM_MODULE_AFFIDAVIT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG_SYSTEM_MODULE_AFFIDAVIT_CREATED_NOTIFY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG_SYSTEM_MODULE_AFFIDAVIT_DELETED_NOTIFY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG_SYSTEM_MODULE_AFFIDAVIT_NOTIFY_FOOTER_END { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG_SYSTEM_MODULE_AFFIDAVIT_UPDATED_NOTIFY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG_SYSTEM_MODULE_BIRTH { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG_SYSTEM_MODULE_BIRTH_CREATED_NOTIFY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG_SYSTEM_MODULE_BIRTH_DELETED_NOTIFY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG_SYSTEM_MODULE_BIRTH_NOTIFY_FOOTER_END { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG_SYSTEM_MODULE_BIRTH_UPDATED_NOTIFY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG_SYSTEM_MODULE_DEATH { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG_SYSTEM_MODULE_DEATH_CREATED_NOTIFY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG_SYSTEM_MODULE_DEATH_DELETED_NOTIFY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG_SYSTEM_MODULE_DEATH_NOTIFY_FOOTER_END { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MSG_SYSTEM_MODULE_DEATH_UPDATED_NOTIFY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// MSG_SYSTEM_MODULE_NOTIFY_FOOTER_START is the only footer member with no module in its
		/// name, unlike the three FOOTER_END members; it throws like the rest.
		/// </summary>
		internal static string @MSG_SYSTEM_MODULE_NOTIFY_FOOTER_START { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
