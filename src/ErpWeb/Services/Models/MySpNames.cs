namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The stored procedures of the searches, named after them (NfcCard_Search.cs).
    /// </summary>
    public static class MySpNames
    {
        public const string NfcCard_SEARCH = "NfcCard_SEARCH";
    }
}
