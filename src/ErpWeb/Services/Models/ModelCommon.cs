// Folder roots of the program's tenant files: BusinessLogic.CourseAttendanceAttachmentType-CourseRegistration.cs maps ModelCommon.TenantFilesPath + client + id
// and ModelCommon.TenantPath to server folders. No file or setting shows the folders; they are declared only so that
// their caller compiles, and each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ModelCommon
	{
		internal static string @TenantFilesPath { get { throw global::A.OTWB.Hidden(); } }
		internal static string @TenantPath { get { throw global::A.OTWB.Hidden(); } }
	}
}
