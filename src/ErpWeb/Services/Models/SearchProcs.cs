namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The default procedures of the searches (WsSterlingAccountStmtTrans_Search.Criteria.cs).
    /// </summary>
    public static class SearchProcs
    {
        /// <summary>The search procedure of the bank statement transactions, as WsSterlingAccountStmtTrans_Search.cs names it.</summary>
        public const string MD_SearchBankStmtTrans = "sysSPEditDataJS_tbWsSterlingAccountStmtTrans";
    }
}
