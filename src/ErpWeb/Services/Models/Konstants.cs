// A hidden-string table of the program: callers take its strings by coded name or number (Konstants.CMA, Konstants.COMMA_SPACE ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Like every member of the class, the getters are get-only, so a caller can neither assign a
	/// value nor obtain one. The exception type is always NotSupportedException with the same
	/// message.
	/// </summary>
	internal static class @Konstants
	{
		/// <summary>
		/// No member here yields text, so a string assembled from several of these fails at the
		/// first member it reads. A partial string is never produced.
		/// </summary>
		internal static string @CMA { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @COMMA_SPACE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CONSTANT_FALSE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CONSTANT_NULL { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// This long name is an ordinary identifier. None of the names in this class is a C#
		/// keyword, so leaving off the @ at a call site reaches the same member.
		/// </summary>
		internal static string @CONSTANT_WHERE_STANDARD_LIST_FILTER_NO_WHERE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EQU { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ERR_GETTTING_ONE_CourseAttachment { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ERR_UPDATE_BASED_ON_OBSOLETE_RECORD { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FROM_USERS { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SecurityError { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SEL_STAR { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// SQLFLD is the only method in the class. Its field argument is never read, so it throws
		/// the same NotSupportedException for any argument, null or empty included.
		/// </summary>
		internal static string @SQLFLD(string field) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @SQL_ACTIVE_USER_FILTER { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SQL_ACTIVE_USER_FILTER_END { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SQL_SELECT_TOP_1_EXISTENCERECORD_FROM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SQL_SELECT_TOP_1_EXISTENCERECORD_FROM_REST { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// wh and WHERE are distinct members because C# names are case-sensitive. Neither falls
		/// back on the other, and both end in the same exception.
		/// </summary>
		internal static string @wh { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WHERE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
