namespace ErpWeb.Services.Models
{
    /// <summary>Values named by their text: the SQL text of an empty value and the first page and page size of a read (CRUD.PaySalaryScale.cs).</summary>
    internal static class Nums
    {
        internal const string Str_null = "null";
        internal const int intDefPgIdx1 = 1;
        internal const int intDefPgSiz25 = 25;
    }
}
