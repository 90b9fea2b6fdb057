// Hidden-string tables of the program: the SQL pieces of CRUD.EmployeeQuerySanction-SchoolCourseCurricula.cs and CRUD.SubscriptionService.cs, taken by coded name
// (AppFlags.Comma, AppFilters.SessionID, AppTables.UserDataEmpJob ...), like AppMessages beside them. They are declared only
// so that their callers compile; the strings are not decoded or written here, so each member throws when read (as
// A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Each getter throws the exception object returned by global::A.OTWB.Hidden(), so the type and
	/// text of what is thrown are set by that call, not here. The global:: prefix keeps A from
	/// binding to any A declared in ErpWeb.Services.Models or its enclosing namespaces.
	/// </summary>
	internal static class @AppFields
	{
		internal static string @CreatedBy { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CreatedOn { get { throw global::A.OTWB.Hidden(); } }
		internal static string @IsActive { get { throw global::A.OTWB.Hidden(); } }
		internal static string @IsDeleted { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SchoolCourseFK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Subject { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SysRowVersion { get { throw global::A.OTWB.Hidden(); } }
	}
	/// <summary>
	/// AppFilters.IsActive and AppFilters.IsDeleted are separate members from the AppFields ones of
	/// the same names. Code that mixes them up still compiles, since every member is a string.
	/// </summary>
	internal static class @AppFilters
	{
		internal static string @And { get { throw global::A.OTWB.Hidden(); } }
		internal static string @EntryID { get { throw global::A.OTWB.Hidden(); } }
		internal static string @IsActive { get { throw global::A.OTWB.Hidden(); } }
		internal static string @IsDeleted { get { throw global::A.OTWB.Hidden(); } }
		internal static string @IsEmployeeSubordinate { get { throw global::A.OTWB.Hidden(); } }
		internal static string @RecordEntryIDFK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @RecordName { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SchoolCourseFK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SessionID { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Subject { get { throw global::A.OTWB.Hidden(); } }
	}
	/// <summary>
	/// Members such as Comma and CloseBracket throw like the rest. A SQL text built by joining them
	/// with + fails at the first piece read, and no partial statement is produced.
	/// </summary>
	internal static class @AppFlags
	{
		internal static string @CloseBracket { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Comma { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Equals1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @EqualsNull { get { throw global::A.OTWB.Hidden(); } }
		internal static string @IsNull { get { throw global::A.OTWB.Hidden(); } }
		internal static string @One { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// zero keeps its lowercase first letter, so AppFlags.Zero does not compile; names are
		/// matched exactly.
		/// </summary>
		internal static string @zero { get { throw global::A.OTWB.Hidden(); } }
	}
	internal static class @AppParameters
	{
		internal static string @Value3 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Value4 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Value5 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Value6 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Value7 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @auth_editSchoolCourseFK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @auth_editSubject { get { throw global::A.OTWB.Hidden(); } }
		internal static string @original_EntryID { get { throw global::A.OTWB.Hidden(); } }
	}
	internal static class @AppProcedures
	{
		/// <summary>
		/// The members of AppProcedures and AppTables throw on read exactly like the others, while
		/// a nameof of them compiles and does not throw.
		/// </summary>
		internal static string @CreateNewSchoolCourseCurricula_DbProc { get { throw global::A.OTWB.Hidden(); } }
		internal static string @IsAuthorizedToEdit_DbProc { get { throw global::A.OTWB.Hidden(); } }
	}
	internal static class @AppTables
	{
		internal static string @EmployeeQuerySanction { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SubscriptionService { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// Static classes cannot be instantiated or derived from, so these names are only ever
		/// reached in the form AppTables.UserDataEmpJob.
		/// </summary>
		internal static string @UserDataEmpJob { get { throw global::A.OTWB.Hidden(); } }
	}
}
