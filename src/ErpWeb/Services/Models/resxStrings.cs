// A hidden-string table of the program: callers take its strings by coded name or number (resxStrings.Alert, resxStrings.Amount ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// resxStrings is an internal static class whose properties are named like captions (Alert,
	/// Amount, CreatedBy); no instance exists, and each name is reached as resxStrings.Amount.
	/// </summary>
	internal static class @resxStrings
	{
		/// <summary>
		/// Each is a get-only property without a backing field: every read runs the getter, which
		/// throws NotSupportedException with one shared message, so no caption text comes back and
		/// nothing is cached between reads.
		/// </summary>
		internal static string @Alert { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Amount { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BillingFrequency { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BillingRate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CostAllocation { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// CreatedBy, DeletedBy and UpdatedBy are read separately; since every getter throws the
		/// same way, only the stack trace shows which of them was requested.
		/// </summary>
		internal static string @CreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Currency { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DeletedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Developer { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Entry { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErpSystem { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Fees { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// FeesHaeBeenOrderedByUser and TaskHaeBeenOrderedByUser must be written exactly as
		/// declared; any other spelling is a compile error, not a run-time one.
		/// </summary>
		internal static string @FeesHaeBeenOrderedByUser { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// FessInquiry is its own property, separate from Fees and JobLicenseFeesInquiry; the names
		/// share letters, but nothing here links one to another.
		/// </summary>
		internal static string @FessInquiry { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ItemCount { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Job { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// JobFK has type string like every member here, and reading it throws just as reading Job
		/// does.
		/// </summary>
		internal static string @JobFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @JobLicenseFees { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @JobLicenseFeesInquiry { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @JudicialCase { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Lawyer { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// LogAdded, LogDeleted and LogEdited follow one naming pattern, yet each getter stands
		/// alone; a caller that builds a log line from one of them fails at that read, before any
		/// text is joined.
		/// </summary>
		internal static string @LogAdded { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @LogDeleted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @LogEdited { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Notes { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// of is not a C# keyword, so the @ in front of it, as in front of every name here, leaves
		/// the identifier unchanged, and callers write resxStrings.of.
		/// </summary>
		internal static string @of { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Reference { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SmsId { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Software { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SoftwareLicenseFees { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SoftwareLicenseFeesInquiry { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// SysRef here is a string property that throws on read, while the constants named SysRef
		/// in the cs classes hold fixed text; switching a caller from one to the other trades a
		/// compile-time value for a run-time failure.
		/// </summary>
		internal static string @SysRef { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Task { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TaskHaeBeenOrderedByUser { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TaskInquiry { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TeamSize { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TransDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// UpdatedBy is the last member; as above, global::System binds the exception to the root
		/// System namespace even if a namespace called System is declared under ErpWeb.
		/// </summary>
		internal static string @UpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
