namespace ErpWeb.Services.Models
{
    /// <summary>Names of the data procedures of the searches (SchoolActivity_Search.cs).</summary>
    public static class MySqlUtils
    {
        public static class SQLconn
        {
            public const string SchoolActivity_s = "SchoolActivity_s";
        }
    }
}
