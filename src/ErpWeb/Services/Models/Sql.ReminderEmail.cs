// The SQL pieces and messages that CRUD.ReminderEmail.cs takes by name from Sql. Q_ReminderEmail_Where and Q_ReminderEmail_Equals,
// which it writes between ALL(...), a column and its value, are " WHERE " and "=", as their names say and as CRUD.LicensedCustomerAttachmentType-LinkBook.cs
// writes the same search out (ALL(...) + " WHERE " + SearchCol + "=" + SearchValue). The others (its SQL pieces
// Q_ReminderEmail_WithPage, U_ReminderEmail, Q_UserData_* ..., DeniedValue and its messages Msg_ReminderEmail_*) are hidden
// strings of the program, declared only so that their callers compile: they are not decoded or written here, so each
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class Sql
	{
		internal static string @DeniedValue { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Msg_ReminderEmail_Changed { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Msg_ReminderEmail_NoPermission { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Msg_ReminderEmail_NotFound { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Q_Config_ByUser { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Q_Config_ByUser_End { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Q_ReminderEmail_ByID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Q_ReminderEmail_CanEdit { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Q_ReminderEmail_CanEdit_End { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Q_ReminderEmail_Equals { get { return "="; } }
		internal static string @Q_ReminderEmail_Where { get { return " WHERE "; } }
		internal static string @Q_ReminderEmail_WithPage { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Q_Separator { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Q_UserData_BySession { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Q_UserData_PageNo { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Q_UserData_PageSize { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Q_UserData_SessionID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Q_UserData_UserEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @U_ReminderEmail { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
