namespace ErpWeb.Services.Models
{
    /// <summary>Separators named by their text: a line break and a comma (CRUD.BillService-BillTracker.cs).</summary>
    internal static class ConstsCodes
    {
        internal const string CRLF = "\r\n";
        internal const string comma = ",";
    }
}
