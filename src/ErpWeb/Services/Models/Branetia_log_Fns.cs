namespace ErpWeb.Services.Models
{
    /// <summary>Names of the stored procedures of the log searches (WsElvedorTransactionRequery_Search.Criteria.cs).</summary>
    public static class Branetia_log_Fns
    {
        public const string sElvedorTransactionRequery_SearchSP = "sElvedorTransactionRequery_SearchSP";
    }
}
