// A hidden-string table of the program: callers take its strings by coded name or number (Properties.Resources.ACommentsHeaderP1, Properties.Resources.ActionBy ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Properties
{
	/// <summary>
	/// As an internal static class it cannot be instantiated and is visible only inside this
	/// assembly. The @ before each name is C#'s verbatim-identifier form; none of these names is a
	/// reserved word, so callers use the plain name, as in Properties.Resources.Title.
	/// </summary>
	internal static class @Resources
	{
		/// <summary>
		/// Each getter body only throws, so a property has no backing field, no setter and no
		/// cached value, and every read, even a repeated one, raises a new NotSupportedException.
		/// </summary>
		internal static string @ACommentsHeaderP1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ActionBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ActualReliefStaff { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BoreHoleEmailSubject { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BoreHoleFollowUpLink { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BoreHoleSmSMessage { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BreakLine { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DateCompleted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DateOfJudgement { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DateReported { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DateResumed { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DateStarted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Reading this throws before any connection object can be built from its value, so code
		/// that opens a database connection with it fails at the read, not at the connection
		/// attempt.
		/// </summary>
		internal static string @DbCommon_CONNECTIONSTRING { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DeletedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Description { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DescriptionCol { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Details { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EmailCol { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EmployeeFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// This member is separate from the "EntryID" column name written as a literal in the
		/// XTable queries of Utils; reading this one throws, while those literals are unaffected.
		/// </summary>
		internal static string @EntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @File { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Header1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @InVoiceMail { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IsConfirmed { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IsConfirmedByFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @LeaveScheduleFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @LeaveScheduleProcessingActionFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @LeaveTypeFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @legal_matter_attachments { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @LegalMatterDescription { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NameCol { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewNotice { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NoLeaveScheduleInScope { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NoRecordFound { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Notes { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NoticeAndAttachments { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SetAside { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SharedStreet { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SmsGreetings { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SummaryDetailsOfCase { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SysRef { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The exception comes only when a getter runs, so compile-time uses such as
		/// nameof(Resources.Title) still work; only evaluating the property at run time throws.
		/// </summary>
		internal static string @Title { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TransactionDetails { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// NotSupportedException derives from SystemException, so a catch (Exception) around a
		/// read, like the ones in the mail helpers, handles it like any other failure.
		/// </summary>
		internal static string @TransactionNotification { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @YourAttentionPlease { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @YourNewLegalProceedingTransactionHasBeenSubmitted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
