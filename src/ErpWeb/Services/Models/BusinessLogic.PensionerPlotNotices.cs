// Hidden pieces of BusinessLogic code: the captions, folders, mail and SMS texts and formats
// that BusinessLogic.Pensioner-Plot.cs builds its pensioner, verification and plot notices from (_PV_...). No file shows their
// text; they are declared only so that their callers compile, and each throws when read (as A.OTWB does). Where the
// callers show the text it has that value: the URL pieces of the attachment links (scheme "://" authority "/", the
// path's backslashes flipped to slashes, UrlEncode's '+' replaced by the escaped space "%20", as BusinessLogic.Contract-CorporateIdentification.cs
// writes them), the empty copy and blind-copy lists, the int format "D" and the year-month-day date format.
namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		internal const string _PV_SYS_URL = "://";
		/// <summary>
		/// Separates the segments of a link's path. The backslashes of a stored file path are
		/// replaced with it, so "Files\Plot\a.pdf" becomes "Files/Plot/a.pdf".
		/// </summary>
		internal const string _PV_SYS_DIRECTORYBREAK = "/";
		/// <summary>
		/// The C# literal "\\" is one backslash character, not two. Passing it to Replace with the
		/// "/" above flips every separator of a Windows path.
		/// </summary>
		internal const string _PV_SYS_URL_BACK = "\\";
		/// <summary>
		/// HttpUtility.UrlEncode writes a space as '+', so "my file.pdf" is encoded as
		/// "my+file.pdf". In the path part of a URL, '+' means a literal plus sign rather than a
		/// space.
		/// </summary>
		internal const string _PV_SYS_SPC = "+";
		/// <summary>
		/// Replaces each '+' from UrlEncode, so "my+file.pdf" becomes "my%20file.pdf", which reads
		/// as a space in a path. A file name that really contains '+' is encoded by UrlEncode as
		/// "%2B", so it is not affected by this swap.
		/// </summary>
		internal const string _PV_SYS_ESCAPE_SPC = "%20";
		/// <summary>
		/// Because this is a const rather than string.Empty, it can also be used where a
		/// compile-time constant is required, such as a default parameter value.
		/// </summary>
		internal const string _PV_SYS_EMPTY = "";
		/// <summary>
		/// The standard "D" format writes an integer as plain decimal digits with no group
		/// separators, and a leading minus only for negatives: 12345 gives "12345" and -7 gives
		/// "-7". "D" with no precision adds no zero padding.
		/// </summary>
		internal const string _PV_D_FORMAT = "D";
		/// <summary>
		/// Uppercase MM is the month and lowercase mm would be minutes, so the month always has two
		/// digits: March is written as "03". The dashes are literal characters, but the calendar
		/// still comes from whatever culture is passed to ToString.
		/// </summary>
		internal const string _PV_Y_M_D_FORMAT = "yyyy-MM-dd";
		internal static string @_PV_ADMIN_EMAIL { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_ADMIN_SMS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_COUNT_FORMAT { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_FILE_ATTACH_FOLDER { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_FILE_ATTACH_IMG1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_FILE_ATTACH_IMG2 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_FILE_ATTACH_IMG3 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_FILE_ATTACH_LINEBREAK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_NOTES { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PENSIONER_AGENCY_FK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PENSIONER_BANK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PENSIONER_DATE_STOPPED { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PENSIONER_GROUP { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PENSIONER_NONCORPORATE_FK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PENSIONER_PIN { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PENSIONER_RETIRE_DATE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PENSIONER_VERIFICATION_PENSIONER_FK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PENSIONER_VERIFICATION_VERIFIED_FK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PENSIONER_VERIFICATION_VERIFIED_KEY { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PENSIONER_VERIFICATION_VERIFIED_MODE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PENSIONER_VERIFICATION_VERIFIED_OK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PENSIONER_VERIFICATION_VERIFIED_ON { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PENSIONER_VERIFICATION_VERIFIED_ROLE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PLOT_ATTACH_FOLDER { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PLOT_CATFK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PLOT_COLLV_FK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PLOT_FILENO { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PLOT_MATTERS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PLOT_MDAFK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PLOT_NCKORP_FK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PLOT_SIZE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_PLOT_STATUSFK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_SYS_Break { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_SYS_CreatedBy { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_SYS_DeletedBy { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_SYS_EntryID { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_SYS_REF { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_SYS_Result { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_SYS_UpdatedBy { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_TABLE_NAME { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_VERIFICATION_TABLE_NAME { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_VERIF_ATTACH_FOLDER { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_WORKFLOW_ALERT { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_WORKFLOW_DOCUMENT { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_WORKFLOW_DOCUMENT_SMS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_WORKFLOW_MATTERS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @_PV_WORKFLOW_MATTERS_SMS { get { throw global::A.OTWB.Hidden(); } }
	}
}
