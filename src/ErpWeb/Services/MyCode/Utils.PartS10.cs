namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>The ", " between the items of a SQL list (CRUD.1619.cs: cut off with Substring(2), turned into " AND " in its conditions).</summary>
        public const string DBcomma = ", ";
    }
}
