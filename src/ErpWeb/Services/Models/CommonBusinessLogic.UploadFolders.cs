// Hidden strings of the program that CommonBusinessLogic takes by coded name (UPLOAD_VIRTUAL_LANDING_FOLDER_CASEINVITATION,
// UPLOAD_PHYSICAL_FOLDER_PATH: the upload folders of BusinessLogic.CaseHearingType-CaseInvitationAttachment.cs, whose text no file shows). They are declared only so
// that their callers compile; the strings are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class CommonBusinessLogic
	{
		internal static string @UPLOAD_VIRTUAL_LANDING_FOLDER_CASEINVITATION { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UPLOAD_PHYSICAL_FOLDER_PATH { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
