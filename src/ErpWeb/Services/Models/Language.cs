// A hidden-string table of the program: callers take its strings by coded name or number (Language.EN, Language.Instance.EmailSMS.End ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Language
	{
		internal static string @EN { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RECORD_IN_USE_CHK_CENTRAL_REFS { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RECORD_MODIFIED_SINCE_LOAD { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParameterError { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WhereTooLongError { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UPDATE_FAILED { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static class @Instance
		{
			internal static class @EmailSMS
			{
				internal static string @End { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				internal static string @SMSEnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
				internal static string @Start { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			}
		}
	}
}
