namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// A filter of a child list (the SQL conditions given to a relation).
    /// </summary>
    public class Filters
    {
        public Filters(string sqlFilter)
        {
            SqlFilter = sqlFilter ?? "";
        }

        /// <summary>The SQL conditions (empty for none).</summary>
        public string SqlFilter { get; private set; }
    }
}
