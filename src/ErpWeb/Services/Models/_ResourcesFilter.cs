// A hidden-string table of the program: ScheduledReport takes the name=value texts of its URL parameters from it
// (_ResourcesFilter.ScheduledReportEntryID_QP(), with a form number for the empty and the parent forms ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @_ResourcesFilter
	{
		/// <summary>
		/// IncludeChildrenEndsWithAnd is the only member that takes no argument; its body is just a
		/// throw, so every call ends in NotSupportedException with the shared message and no string
		/// is ever returned.
		/// </summary>
		internal static string @IncludeChildrenEndsWithAnd() { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		/// <summary>
		/// The form parameter defaults to 0, so ScheduledReportCreatedBy_QP() and
		/// ScheduledReportCreatedBy_QP(0) are the same call; form is never read, so 0, 1 or -5 all
		/// lead to the same NotSupportedException.
		/// </summary>
		internal static string @ScheduledReportCreatedBy_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportCreatedOn_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		/// <summary>
		/// A caller that joins several of these texts into one query string fails at its first
		/// call, so no partial string is produced; if ScheduledReportEntryID_QP() is called first,
		/// the later members are never reached.
		/// </summary>
		internal static string @ScheduledReportEntryID_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportFileFormat_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportFrequencyFK_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportGroupRecipientFK_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportIsColumnarFormat_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportIsDeleted_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		/// <summary>
		/// Each member stands alone and shares no state with the others, so calling
		/// ScheduledReportIsEnabled_QP before or after ScheduledReportIsDeleted_QP makes no
		/// difference to either result.
		/// </summary>
		internal static string @ScheduledReportIsEnabled_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportIsStopOnError_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportLastEndDate_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportLastStartDate_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportNotes_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportReportName_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		/// <summary>
		/// global::System names the root System namespace, so the exception type resolves the same
		/// way even if a System namespace or type is declared under ErpWeb.
		/// </summary>
		internal static string @ScheduledReportReportSQL_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportRowRecipient_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportRowReportTemplate_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportSummaryRecipient_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		/// <summary>
		/// The members are sorted alphabetically by name, but the order affects nothing because no
		/// member refers to another.
		/// </summary>
		internal static string @ScheduledReportSummaryReportTemplate_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportSysRef_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportSysRowVersion_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ScheduledReportUpdatedBy_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		/// <summary>
		/// A call with a named argument, such as ScheduledReportUpdatedOn_QP(form: 2), binds to the
		/// same parameter and throws the same exception as a call with no argument.
		/// </summary>
		internal static string @ScheduledReportUpdatedOn_QP(int form = 0) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
	}
}
