namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Separators of the command texts the CRUD classes build: Delimiter between items, DelimiterValue between a
    /// parameter and its value, DelimiterPipe around a procedure's parameter list.
    /// </summary>
    public static class Core
    {
        public const string Delimiter = ",";
        public const string DelimiterValue = "=";
        public const string DelimiterPipe = "|";
    }
}
