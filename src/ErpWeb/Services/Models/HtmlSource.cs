// A hidden-string table of the program: callers take its strings by coded name or number (HtmlSource.DESCRIPTION_CLOSING, HtmlSource.ERP_NOTIFICATION ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Static and internal, so the class cannot be instantiated and is visible only inside its own
	/// assembly. It has no fields and no static constructor, so naming the type never fails by
	/// itself; only reading a member throws.
	/// </summary>
	internal static class @HtmlSource
	{
		/// <summary>
		/// The getter is typed string but holds only a throw statement, so no value, null or empty
		/// string ever reaches a caller. Nothing is cached, so a second read of the same member
		/// throws again.
		/// </summary>
		internal static string @DESCRIPTION_CLOSING { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The message text is the same for every member, so the message alone cannot tell
		/// ERP_NOTIFICATION from DESCRIPTION_CLOSING. The stack trace shows which property getter
		/// was read.
		/// </summary>
		internal static string @ERP_NOTIFICATION { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The @ prefix marks a verbatim identifier and is not part of the name, so callers write
		/// HtmlSource.OFOB_ApplicationItemFK without it. None of these names is a C# keyword, so
		/// the prefix changes nothing here.
		/// </summary>
		internal static string @OFOB_ApplicationItemFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// global::System makes the exception type resolve from the root namespace, so a namespace
		/// or type named System nested under ErpWeb cannot redirect it to another type.
		/// </summary>
		internal static string @OFOB_ApplicationTypeFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OFOB_CreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A caller that catches NotSupportedException, or a base type such as Exception, around a
		/// read swallows this failure and goes on without the string. What a read does in practice
		/// therefore depends on the caller's handling.
		/// </summary>
		internal static string @OFOB_EMAIL_FROM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OFOB_EMAIL_SUBJECT_CREATE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OFOB_EMAIL_SUBJECT_DELETE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OFOB_EMAIL_SUBJECT_EDIT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OFOB_EntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OFOB_IsRequired { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Arguments are evaluated before a call, so in a call that passes HtmlSource.OFOB_SMS_BODY
		/// as an argument, the read throws before the called method is entered.
		/// </summary>
		internal static string @OFOB_SMS_BODY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OFOB_SMS_FROM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OFOB_SortOrder { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OFOB_SysRef { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OFOB_UpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The OFOB, PFOB and SFOB groups share suffixes such as CreatedBy, EMAIL_FROM and
		/// SMS_BODY, yet each is its own property. OFOB_CreatedBy and PFOB_CreatedBy are
		/// independent, so a new group needs its own members declared.
		/// </summary>
		internal static string @PFOB_ApplicationTypeName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PFOB_CreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PFOB_EMAIL_FROM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PFOB_EMAIL_SUBJECT_CREATE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PFOB_EMAIL_SUBJECT_DELETE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PFOB_EMAIL_SUBJECT_EDIT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PFOB_EntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// PFOB_ReportTemplate and PFOB_ViewTemplate exist only in the PFOB group. For example,
		/// HtmlSource.OFOB_ReportTemplate does not compile, because no such member is declared.
		/// </summary>
		internal static string @PFOB_ReportTemplate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PFOB_SMS_BODY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PFOB_SMS_FROM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PFOB_UpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PFOB_ViewTemplate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// SFOB has members the other groups lack, such as SFOB_ActualEnd, SFOB_IsFlexible and
		/// SFOB_RequestForRank. A caller that uses one of these suffixes with OFOB or PFOB fails at
		/// compile time rather than throwing at run time.
		/// </summary>
		internal static string @SFOB_ActualEnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_ActualStart { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_AppointmentTypeFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_CancellationNotes { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_CreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_DateCancelled { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_EMAIL_FROM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_EMAIL_SUBJECT_CREATE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_EMAIL_SUBJECT_DELETE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_EMAIL_SUBJECT_EDIT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_EntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_ExpectedEnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_ExpectedStart { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_IsFlexible { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_Purpose { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_RequestedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_RequestForName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_RequestForRank { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_SMS_BODY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_SMS_FROM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SFOB_SysRef { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The members are independent of one another and of their declaration order. Adding or
		/// reordering one affects only the callers that name it, while removing one turns its
		/// callers' reads into compile errors.
		/// </summary>
		internal static string @SFOB_UpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
