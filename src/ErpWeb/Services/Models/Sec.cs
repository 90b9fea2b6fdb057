// A hidden-string table of the program: callers take its strings by coded name or number (Sec.Dk.Dec(...), Sec._Ampersand ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Internal and static, with no fields and no static constructor, so loading Sec never fails;
	/// only reading one of its members throws.
	/// </summary>
	internal static class @Sec
	{
		/// <summary>
		/// _Ampersand and _AmpsersandEnconded are two separate getters; the second name is used as
		/// it stands and must be spelled that way by callers.
		/// </summary>
		internal static string @_Ampersand { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_AmpsersandEnconded { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The three _And_ members ending in _Equals are independent getters; each throws
		/// NotSupportedException on every read, with no cached value to fall back on.
		/// </summary>
		internal static string @_And_EntryID_Equals { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_And_ScheduledReportFK_Equals { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_And_UserGroupEntryID_Equals { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// _BackSlash and _BackSlashOnly are distinct members, as are _Blank and _BlankString
		/// below; reading one never evaluates its partner.
		/// </summary>
		internal static string @_BackSlash { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_BackSlashOnly { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_Blank { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_BlankString { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_DoubleQuote { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_EscapedSpaceTag { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// _Exec_Blank is its own getter and does not read _Blank; its name is kept as it stands.
		/// </summary>
		internal static string @_Exec_Blank { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_Linefeed { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The five members starting with _Param_ are independent, so a caller reading several of
		/// them fails at the first one it reaches.
		/// </summary>
		internal static string @_Param_PageNo { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_Param_PageSize { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_Param_Search { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_Param_SessionID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_Param_UserEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_Parenthesis { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_QuoteEscaped { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The _ResourcesFilter_ names keep their doubled and single underscores exactly; _X_Equals
		/// and __X_Equals would be different identifiers.
		/// </summary>
		internal static string @_ResourcesFilter__X_Equals { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_ResourcesFilter_GT_Equals { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_ResourcesFilter_ScheduledReport__LT_Equals { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_ResourcesFilter_ScheduledReport_EntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// _Return and _Linefeed are separate getters with the same exception message; the stack
		/// trace shows which one was read.
		/// </summary>
		internal static string @_Return { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_ScheduledReport { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_ScheduledReport_SysDataSP { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Being properties, none of these members can appear where C# needs a constant, such as
		/// case labels or attribute arguments.
		/// </summary>
		internal static string @_Sec_SchemaDot { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_Start { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_TwoSpace { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Dk is nested inside Sec, so callers name it Sec.Dk; it is also internal and static and
		/// holds only Dec.
		/// </summary>
		internal static class @Dk
		{
			/// <summary>
			/// Dec throws before reading code, so any argument, null or empty included, gives the
			/// same NotSupportedException and no ArgumentNullException.
			/// </summary>
			internal static string @Dec(string code) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		}
	}
}
