namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Selects of a parent row by its EntryID, for the foreign-key properties (the caller appends the id).
    /// </summary>
    public static class _SQLFilter
    {
        public const string CourtFilingCourtFilingFK = "SELECT * FROM tbCourtFiling WHERE EntryID = ";
        public const string CourtFilingFeeCourtFilingFeeFK = "SELECT * FROM tbCourtFilingFee WHERE EntryID = ";
        public const string BankAccountBankAccountFK = "SELECT * FROM tbBankAccount WHERE EntryID = ";
        public const string CurrencyCurrencyFK = "SELECT * FROM tbCurrency WHERE EntryID = ";
        public const string CustomerPaidBy = "SELECT * FROM tbCustomer WHERE EntryID = ";
    }
}
