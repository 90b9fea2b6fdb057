namespace ErpWeb.Services.MyCode
{
    /// <summary>The table Role: the names of its columns (CRUD_Category.cs names it MyCode.Role.Props).</summary>
    public static class Role
    {
        public static class Props
        {
            public const string EntryID = "EntryID";
        }
    }
}
