// A hidden-string table of the program: the SQL pieces of the CourseAssignmentResult CRUD (CRUD.CourseAssignmentResult-CourseAssignmentSubmitted.cs), taken by coded name (KonstantSQL.Clause_s11 ...). Declared only so that its
// caller compiles; the strings are not decoded or written here, so each member throws when read (as A.OTWB does). The punctuation named by its own name is plain.
namespace ErpWeb.Services.Models
{
	internal static class @KonstantSQL
	{
		internal static string @Clause_s11 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Clause_s15 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Clause_s16 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Clause_s17 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Clause_s18 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Config_ByUser { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Config_ByUser_End { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Create_CourseAssignmentSubmitted { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Permission_Check { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Permission_Check_End { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Read_CourseAssignmentResult_ByEntryID { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Read_CourseAssignmentResult_Paged { get { throw global::A.OTWB.Hidden(); } }
		internal static string @UserData_EntryID { get { throw global::A.OTWB.Hidden(); } }
		internal static string @UserData_PageIndex { get { throw global::A.OTWB.Hidden(); } }
		internal static string @UserData_PageSize { get { throw global::A.OTWB.Hidden(); } }
		internal static string @UserData_Session { get { throw global::A.OTWB.Hidden(); } }
		internal static string @UserData_SessionID { get { throw global::A.OTWB.Hidden(); } }
		internal const string @comma = ",";
	}
}
