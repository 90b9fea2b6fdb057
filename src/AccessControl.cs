namespace ErpWeb.Services.Models
{
    /// <summary>The table AccessControl (a role's access to a class of data): the names of its columns (CRUD_Category.cs).</summary>
    public static class AccessControl
    {
        public static class Props
        {
            public const string EntryID = "EntryID";
            public const string UserFK_Int = "UserFK_Int";
            public const string RoleFK_Int = "RoleFK_Int";
            public const string SysSecurityClassFK_Int = "SysSecurityClassFK_Int";
            public const string AccessLevel = "AccessLevel";
        }
    }
}
