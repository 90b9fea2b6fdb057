// A hidden-string table of the program: callers take its strings by coded name or number (SqlCommandTexts.Common.AND_PrepaidParking_EQUAL, SqlCommandTexts.Common.Commas_String ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Internal and static, with three nested static classes and no fields, so the type loads
	/// without error and callers reach members through SqlCommandTexts.Common, Custom or UI.
	/// </summary>
	internal static class @SqlCommandTexts
	{
		/// <summary>
		/// Common is a nested class, not a namespace, so callers write SqlCommandTexts.Common in
		/// full or import it with a using static directive.
		/// </summary>
		internal static class @Common
		{
			/// <summary>
			/// Each getter throws NotSupportedException on every read and stores nothing, so
			/// catching the exception and reading again fails the same way.
			/// </summary>
			internal static string @AND_PrepaidParking_EQUAL { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Commas_String { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Common_No_Access_Granted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// Invalid_EntryID, Invalid_PrepaidParking, No_Record and Stale_Record are separate
			/// getters that share one exception message; the stack trace names the member that was
			/// read.
			/// </summary>
			internal static string @Invalid_EntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Invalid_PrepaidParking { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @No_Record { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Stale_Record { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Values_String { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// The four WHERE_ members are independent; reading WHERE_ENTRYID does not evaluate
			/// WHERE_PrepaidParking or the project ones.
			/// </summary>
			internal static string @WHERE_ENTRYID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @WHERE_MyProjectFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @WHERE_PrepaidParking { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @WHERE_ProjectFK_Equal { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
		/// <summary>
		/// Custom sits beside Common and UI; a name may repeat across the nested classes without
		/// clashing, since each is qualified by its class.
		/// </summary>
		internal static class @Custom
		{
			internal static string @Allowed_Project { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Allowed_Project2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// Is_Admin through Is_Admin4 and Is_Consulting through Is_Consulting3 are string
			/// properties, not bool values; the digits only tell the getters apart.
			/// </summary>
			internal static string @Is_Admin { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Is_Admin2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Is_Admin3 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Is_Admin4 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Is_Consulting { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Is_Consulting2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Is_Consulting3 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// Custom.SessionID is a different member from Queries.UserDataSessionID and
			/// Sec._Param_SessionID; each throws on its own read.
			/// </summary>
			internal static string @SessionID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
		/// <summary>
		/// UI holds the Set_ members and the Update_Record header and footer getters; being
		/// properties, none of them can serve as a constant expression.
		/// </summary>
		internal static class @UI
		{
			/// <summary>
			/// Set_BillDetailsFK through Set_UpdatedOn are six independent getters; a caller
			/// joining several fails at the first one it reads, before any joined text exists.
			/// </summary>
			internal static string @Set_BillDetailsFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Set_IsDeleted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Set_PrepaidParkingFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Set_RechargeAmount { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Set_UpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Set_UpdatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// Update_Record_Footer_UI is declared before Update_Record_Header_UI, but declaration
			/// order has no effect on static properties; each is read only when named.
			/// </summary>
			internal static string @Update_Record_Footer_UI { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Update_Record_Header_UI { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
