// A hidden-string table of the program: callers take its strings by coded name (sf.SchPayments, sf.SchedulerRptName ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @sf
	{
		internal static string @SchPayments { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchedulerCreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchedulerCreatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchedulerFrequencyFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchedulerGroupRecipientFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchedulerNotes { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchedulerRowRecipient { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchedulerRptName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchedulerSQL { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchedulerSummaryRecipient { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
