// A hidden-string table of the program: the error messages of the CourseAssignmentResult CRUD (CRUD.CourseAssignmentResult-CourseAssignmentSubmitted.cs), taken by
// coded name (KonstantError.errRecordNotFound ...). Declared only so that its caller compiles; the strings are not decoded
// or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @KonstantError
	{
		internal static string @errNoPermission { get { throw global::A.OTWB.Hidden(); } }
		internal static string @errQueryString { get { throw global::A.OTWB.Hidden(); } }
		internal static string @errQueryStringPageSize { get { throw global::A.OTWB.Hidden(); } }
		internal static string @errRecordChanged { get { throw global::A.OTWB.Hidden(); } }
		internal static string @errRecordNotFound { get { throw global::A.OTWB.Hidden(); } }
	}
}
