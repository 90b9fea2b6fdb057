// A hidden-string table of the program: callers take its strings by coded name or number (Localize.CourseAssignmentDetailsFK, Localize.CreatedBy ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// The class has no fields or static constructor, so touching the type alone cannot fail. Only
	/// reading one of its static get-only properties raises NotSupportedException.
	/// </summary>
	internal static class @Localize
	{
		/// <summary>
		/// CourseAssignmentDetailsFK is independent of the keya16_ and keyu_ members of the same
		/// suffix, because each has its own getter body.
		/// </summary>
		internal static string @CourseAssignmentDetailsFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CreatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IsPending { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The prefixes keya16_, keyu_ and keyv_ are part of the names as they stand. A prefixed
		/// member and an unprefixed one never share a result, because neither returns one.
		/// </summary>
		internal static string @keya16_CourseAssignmentDetailsFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @keya16_StudentFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @keyu_CourseAssignmentDetailsFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @keyu_StudentFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @keyv_CreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @keyv_CreatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @keyv_IsPending { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @keyv_QuestionBankOptionFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @keyv_SortNumber { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @keyv_SortOrder { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @keyv_StatusCode { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QuestionBankOptionFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// SampleText and Some100 behave like the rest. The digits in Some100 are part of the
		/// identifier only, and no code reads them.
		/// </summary>
		internal static string @SampleText { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Some100 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SortNumber { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SortOrder { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// StatusCode is typed string. Because the getter throws, a caller comparing it with
		/// another value fails before the comparison runs.
		/// </summary>
		internal static string @StatusCode { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
