namespace ErpWeb.Services.Models
{
    /// <summary>Names of the database tables (CRUD_C.cs, CRUD_D.cs, CRUD_E.cs, CRUD_U.cs, CRUD.961.cs).</summary>
    public static class TableNames
    {
        public const string dbo_CourseAttachmentType = "[dbo].[tbCourseAttachmentType]";
        public const string dbo_users = "[dbo].[users]";
        public const string ContractAwardMilestone = "tbContractAwardMilestone";
        public const string ContractAwardRole = "tbContractAwardRole";
        /// <summary>Names of the tables whose labels BusinessLogic.EmploymentApp.cs shows.</summary>
        public const string Vacancy = "Vacancy";
        public const string Noncorporate = "Noncorporate";
    }
}
