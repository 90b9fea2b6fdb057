// A hidden-string table of the program: callers take its messages by coded name (Errors.ApiRest359716 ... in CRUD.CoursePrerequisite.cs, Errors.DataConflict ... in CrudCourseProceedings.cs, Errors.ErrSysRowVersion ... in CRUD.BillType-BilledCustomer.cs).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Errors
	{
		internal static string @ApiRest264283 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ApiRest359716 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ApiRest425558 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DataConflict { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrInvalidInput { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrNoUpdatePermission { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ErrSysRowVersion { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @InvalidCurrentRowVersion { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
