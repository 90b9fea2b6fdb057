namespace ErpWeb.Services.Models
{
    /// <summary>Names of the database tables (CRUD.CourseAttachmentType.Create.cs, CRUD.CourseAttachmentType.Delete.cs, CRUD.CourseAttachmentType.UpdateCheckAndRead.cs, CRUD.CourseAttachmentType.Update.cs, CRUD.ContractAwardMilestone-ContractAwardRole.cs).</summary>
    public static class TableNames
    {
        public const string dbo_CourseAttachmentType = "[dbo].[tbCourseAttachmentType]";
        public const string dbo_users = "[dbo].[users]";
        public const string ContractAwardMilestone = "tbContractAwardMilestone";
        public const string ContractAwardRole = "tbContractAwardRole";
        /// <summary>Names of the tables whose labels BusinessLogic.EmploymentApp.cs shows.</summary>
        public const string Vacancy = "Vacancy";
        public const string Noncorporate = "Noncorporate";
        /// <summary>
        /// The reads of the users, of their access and of the course attendance that CRUD.CourseProceedings-CourseAttendance.cs follows with a
        /// condition. Hidden strings of the program: declared only so that their callers compile; they are not in this
        /// repository, so each throws when read.
        /// </summary>
        public static string Users { get { throw global::A.OTWB.Hidden(); } }
        public static string UserAccess { get { throw global::A.OTWB.Hidden(); } }
        public static string CourseAttendance { get { throw global::A.OTWB.Hidden(); } }
    }
}
