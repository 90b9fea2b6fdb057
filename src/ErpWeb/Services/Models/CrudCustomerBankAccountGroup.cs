namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The table that the CRUD of CustomerBankAccountGroup writes with the save helpers (Utils.I, Utils.K, Utils.M)
    /// (CRUD.BankAccountGroup-CustomerBankAccountGroup.cs).
    /// </summary>
    public static class CrudCustomerBankAccountGroup
    {
        public const string INSERT = "tbCustomerBankAccountGroup";
        public const string UPDATE = "tbCustomerBankAccountGroup";
        public const string DELETE = "tbCustomerBankAccountGroup";
    }
}
